/*
 * Runs the scene from console input until ReadLine returns null. Every line first advances one
 * frame and is then handled as one of three commands. "menu LABEL" runs the ResourceSettings
 * method that carries that ContextMenu label. "wait SECONDS" runs further frames. "OBJECT MESSAGE"
 * sends the message to the active object with that name. The state is printed after every line,
 * including lines that failed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: runs the game scene on typed lines and prints what a player sees after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameScene scene = new GameScene();
        scene.Start();
        Print(scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            scene.Frame();
            // Only the first space splits, so "menu fill resources" gives "menu" and "fill
            // resources"; a line with a single word gives one part and gets the usage text.
            string[] words = line.Trim().Split(' ', 2);
            if (words.Length < 2)
            {
                Console.WriteLine("type OBJECT MESSAGE, menu LABEL or wait SECONDS");
            }
            else if (words[0] == "menu")
            {
                // Only non-public instance methods are searched, and Invoke passes no arguments,
                // so the labelled method must be private or protected and take no parameters.
                MethodInfo item = typeof(ResourceSettings).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .FirstOrDefault(method => method.GetCustomAttribute<ContextMenu>()?.menuItem == words[1]);
                if (item == null)
                    Console.WriteLine("unknown menu item: " + words[1]);
                else
                    item.Invoke(scene.resourceSettings, null);
            }
            else if (words[0] == "wait" && float.TryParse(words[1], CultureInfo.InvariantCulture, out float seconds))
            {
                // Math.Round rounds halves to even, so "wait 0.25" gives 2.5 and runs 2 frames;
                // zero or a negative time runs none. An unparsable number falls through and is
                // treated as an object name.
                for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
                    scene.Frame();
            }
            else if (GameObject.Find(words[0]) == null)
            {
                Console.WriteLine("unknown object: " + words[0]);
            }
            else if (!GameObject.Find(words[0]).SendMessage(words[1]))
            {
                Console.WriteLine("unknown message: " + words[1]);
            }
            else if (words[1] == "OnMouseOver" || words[1] == "OnMouseExit")
            {
                // The mouse stays over the object until it leaves it.
                scene.hovered = words[1] == "OnMouseOver" ? GameObject.Find(words[0]) : null;
            }
            Print(scene);
        }
    }

    private static void Print(GameScene scene)
    {
        Console.WriteLine(string.Join(" | ", scene.counters.Select(counter => counter.label.text + " " + counter.value.text)));
        if (scene.tooltip.activeSelf)
        {
            Console.WriteLine("tooltip:" + scene.tooltipText.text);
            Console.WriteLine("icons: " + string.Join(", ", scene.icons.Where(icon => icon.activeSelf).Select(icon => icon.name)));
        }
        MinigameStateData stateData = scene.minigameSettings.stateData;
        // StructureManager.Instance is set by the Awake of the latest scene, so with one scene it
        // is this scene's manager.
        Console.WriteLine(StructureManager.Instance.mortar.IsMinigameRunning
            ? FormattableString.Invariant($"brewing: bar {stateData.CurrentProgressBarLevel}, multiplier {stateData.CurrentMultiplier:0.##}")
            : "no brew");
        Vector2 offset = scene.background.mainTextureOffset;
        Console.WriteLine(FormattableString.Invariant($"background offset: ({offset.x:0.##}, {offset.y:0.##})"));
    }
}
