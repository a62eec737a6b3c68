/*
 * Builds the game scene in the static GameObject.SceneObjects list and lets it run. The two
 * settings assets are read from JSON files in a Settings folder under the app's base directory by
 * the field initializers, which run before the constructor body; a missing file makes construction
 * throw. The constructor creates every object inactive, adds components whose fields are filled by
 * reflection from name and value pairs, and then activates all objects so that each Awake sees its
 * fields already set. Call Start once after construction. Each Frame call then advances time by
 * 0.1 s. A new GameScene clears the objects of the previous one.
 */
using System;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game scene: loads the settings assets, builds the scene's objects
/// with their serialized fields, then wakes them, starts them and runs their frames.
/// </summary>
public class GameScene
{
    public readonly ResourceSettings resourceSettings = LoadAsset<ResourceSettings>("ResourceSettings.json");
    public readonly MinigameSettings minigameSettings = LoadAsset<MinigameSettings>("MinigameSettings.json");
    public readonly GameObject tooltip;
    public readonly TMP_Text tooltipText = new TMP_Text();
    public readonly GameObject[] icons = new GameObject[7];
    public readonly TextUI[] counters = new TextUI[4];
    public readonly Material background = new Material();
    public GameObject hovered;

    public GameScene()
    {
        // A new scene replaces the objects of the last one.
        GameObject.SceneObjects.Clear();
        // The state data is assigned before any Awake runs, because the Mortar and Program.Print
        // both read it through minigameSettings.
        minigameSettings.stateData = ScriptableObject.CreateInstance<MinigameStateData>();

        GameObject managers = Create("Managers");
        Add<ScriptableObjectManager>(managers, "resourceSettingsAsset", resourceSettings, "minigameSettings", minigameSettings);
        Add<UIManager>(managers);
        Add<SoundManager>(managers, "audioSource", new AudioSource());
        // Kept so that its mortar field can be set further down, once the Mortar exists.
        StructureManager structureManager = Add<StructureManager>(managers);
        tooltip = Create("Tooltip");
        Add<TooltipManager>(tooltip, "textComponent", tooltipText);

        // These names do two jobs: they name the icon objects (icons[0] is "acqua icon", icons[3]
        // is "mortAcqua icon"), and they are also the Tooltip field names set below, so their
        // order must stay in step with both.
        string[] iconFields = { "acqua", "lievito", "zenzero", "mortAcqua", "mortLievito", "mortZenzero", "Birra" };
        for (int i = 0; i < icons.Length; i++)
            icons[i] = Create(iconFields[i] + " icon");

        foreach (string struttura in new[] { "acqua", "lievito", "zenzero", "mortaio" })
        {
            GameObject structure = Create(struttura);
            // Each of the four structures gets its own Tooltip, but all four share the same seven
            // icon objects.
            Tooltip structureTooltip = Add<Tooltip>(structure, "struttura", struttura);
            for (int i = 0; i < icons.Length; i++)
                Set(structureTooltip, iconFields[i], icons[i]);
            Add<StructureSounds>(structure, "clickSound", Clip(struttura + " click"), "upgradeSound", Clip(struttura + " upgrade"));
        }
        // SceneObjects is searched directly because every object is still inactive, and
        // GameObject.Find returns only active objects.
        GameObject mortaio = GameObject.SceneObjects.Find(gameObject => gameObject.name == "mortaio");
        MinigameSounds minigameSounds = Add<MinigameSounds>(mortaio, "minigameStartSound", Clip("brew start"), "disabledClickSound", Clip("brew disabled"));
        structureManager.mortar = Add<Mortar>(mortaio, "minigameSettings", minigameSettings, "minigameSounds", minigameSounds);

        // Print shows the counters in this order, and the tests read counters[0] as yeast and
        // counters[3] as beer.
        counters[0] = Counter<YeastText>("Yeast");
        counters[1] = Counter<WaterText>("Water");
        counters[2] = Counter<GingerText>("Ginger");
        counters[3] = Counter<BeerText>("Beer");

        GameObject menu = Create("Menu");
        Add<SceneLoader>(menu);
        Add<ButtonSounds>(menu, "disabledSound", Clip("button disabled"));
        // The material is kept in a field so that Program can print its mainTextureOffset.
        Add<ILPIANO>(Create("Background"), "speed", 0.1f, "materio", background);

        // Unity wakes a scene's scripts once all their fields are filled.
        GameObject.SceneObjects.ForEach(gameObject => gameObject.SetActive(true));
    }

    public void Start()
    {
        // Start reaches objects in creation order, whether they are active or not, so the Managers
        // object gets Start before the structures and the counters.
        GameObject.SceneObjects.ForEach(gameObject => gameObject.SendMessage("Start"));
    }

    /// <summary>
    /// One frame of 0.1 s: Update on every active object, then OnMouseOver on the hovered one.
    /// </summary>
    public void Frame()
    {
        // With a fixed 0.1 s step, ten calls make one second; Program's wait command relies on
        // this.
        Time.deltaTime = 0.1f;
        foreach (GameObject gameObject in GameObject.SceneObjects)
        {
            if (gameObject.activeSelf)
                gameObject.SendMessage("Update");
        }
        // The hovered object gets OnMouseOver on every frame, after all the Update calls.
        hovered?.SendMessage("OnMouseOver");
    }

    private static void Set(object component, string field, object value)
    {
        // If no field has the given name, GetField returns null and the call throws
        // NullReferenceException; a value of the wrong type makes SetValue throw.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }

    private static T LoadAsset<T>(string file) where T : ScriptableObject, new()
    {
        T asset = ScriptableObject.CreateInstance<T>();
        // Only the fields named in the JSON change; every other field keeps the value the asset's
        // constructor gave it.
        JsonUtility.FromJsonOverwrite(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Settings", file)), asset);
        return asset;
    }

    /// <summary>
    /// Objects stay inactive while they are built, so Awake comes after their fields are set.
    /// </summary>
    private static GameObject Create(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    private static T Add<T>(GameObject gameObject, params object[] fieldsAndValues) where T : MonoBehaviour, new()
    {
        T component = gameObject.AddComponent<T>();
        // The arguments go in pairs of field name then value; an odd count throws
        // IndexOutOfRangeException on the last name.
        for (int i = 0; i < fieldsAndValues.Length; i += 2)
            Set(component, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        return component;
    }

    private static AudioClip Clip(string name)
    {
        // A clip is identified only by its name, which the AudioSource stub prints as "sound:
        // name".
        return new AudioClip { name = name };
    }

    private static TextUI Counter<T>(string label) where T : MonoBehaviour, new()
    {
        GameObject counter = Create(label + " counter");
        Add<T>(counter);
        // Each counter object carries the resource script T and a TextUI; the tests read the
        // TextUI's value text as the number shown.
        return Add<TextUI>(counter, "label", new TMP_Text { text = label }, "value", new TMP_Text());
    }
}
