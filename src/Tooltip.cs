/*
 * Hover tooltip for a structure, chosen by the struttura key. Update rebuilds the message every
 * frame from the live levels and resources in ResourceSettings, so the text follows upgrades and
 * stock changes. When the mouse is over the collider, the matching icon objects are toggled and
 * the last built message goes to the TooltipManager singleton. Leaving the collider hides it. A
 * key matching no branch leaves message as set in the inspector, and leaves the icons untouched.
 */
using UnityEngine;

public class Tooltip : MonoBehaviour
{
    public string message;
    public string struttura;
    public GameObject acqua;
    public GameObject lievito;
    public GameObject zenzero;
    public GameObject mortAcqua;
    public GameObject mortLievito;
    public GameObject mortZenzero;
    public GameObject Birra;

    /// <summary>
    /// The branches test exact string equality, so the key must match in case. Numbers use the
    /// default float formatting.
    /// </summary>
    private void Update()
    {
        if (struttura == "acqua")
        {
            message = "    Water Production: " + ScriptableObjectManager.resourceSettings.waterSettings.CurrentTickProduction().ToString() + "/s" +"\n" +
                                "Click = + " + ScriptableObjectManager.resourceSettings.waterSettings.CurrentClickProduction().ToString();
        }
        if (struttura == "lievito")
        {
            message = "    Yeast Production: " + ScriptableObjectManager.resourceSettings.yeastSettings.CurrentTickProduction().ToString() + "/s" + "\n" +
                                "Click = + " + ScriptableObjectManager.resourceSettings.yeastSettings.CurrentClickProduction().ToString();
        }
        if (struttura == "zenzero")
        {
            message = "    Ginger Production: " + ScriptableObjectManager.resourceSettings.gingerSettings.CurrentTickProduction().ToString() + "/s" + "\n" +
                                "Click = + " + ScriptableObjectManager.resourceSettings.gingerSettings.CurrentClickProduction().ToString();
        }
        // The mortar summary shows each capped resource as current over maximum, then beer per
        // click. It reads the resource objects, so ResourceSettings.Reset must already have run.
        if(struttura == "mortaio")
        {
            message = "    Water: " + ScriptableObjectManager.resourceSettings.Water.CurrentValue.ToString() + "/" + ScriptableObjectManager.resourceSettings.waterSettings.CurrentMaxValue().ToString() + "\n\n"
                + "    Ginger: " + ScriptableObjectManager.resourceSettings.Ginger.CurrentValue.ToString() + "/" + ScriptableObjectManager.resourceSettings.gingerSettings.CurrentMaxValue().ToString() + "\n\n"
                + "    Yeast: " + ScriptableObjectManager.resourceSettings.Yeast.CurrentValue.ToString() + "/" + ScriptableObjectManager.resourceSettings.yeastSettings.CurrentMaxValue().ToString() + "\n\n"
                + "    Beer per Click: " + ScriptableObjectManager.resourceSettings.beerSettings.CurrentClickProduction().ToString();
        }
    }

    /// <summary>
    /// Unity calls this every frame the pointer is over this object's collider. The three
    /// production keys show only their own icon, while the mortar shows the three ingredient icons
    /// and beer together.
    /// </summary>
    private void OnMouseOver()
    {
        if(struttura == "acqua")
        {
            acqua.SetActive(true);
            lievito.SetActive(false);
            zenzero.SetActive(false);
            mortAcqua.SetActive(false);
            mortLievito.SetActive(false);
            mortZenzero.SetActive(false);
            Birra.SetActive(false);
        }
        else if(struttura == "lievito")
        {
            acqua.SetActive(false);
            lievito.SetActive(true);
            zenzero.SetActive(false);
            mortAcqua.SetActive(false);
            mortLievito.SetActive(false);
            mortZenzero.SetActive(false);
            Birra.SetActive(false);
        }
        else if (struttura == "zenzero")
        {
            acqua.SetActive(false);
            lievito.SetActive(false);
            zenzero.SetActive(true);
            mortAcqua.SetActive(false);
            mortLievito.SetActive(false);
            mortZenzero.SetActive(false);
            Birra.SetActive(false);
        }
        else if (struttura == "mortaio")
        {
            acqua.SetActive(false);
            lievito.SetActive(false);
            zenzero.SetActive(false);
            mortAcqua.SetActive(true);
            mortLievito.SetActive(true);
            mortZenzero.SetActive(true);
            Birra.SetActive(true);
        }
        TooltipManager._instance.SetAndShowToolTip(message);
    }

    /// <summary>
    /// Hides the shared tooltip panel for every key.
    /// </summary>
    private void OnMouseExit()
    {
        TooltipManager._instance.HideToolTip();
    }
}
