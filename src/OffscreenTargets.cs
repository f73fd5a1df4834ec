/*
 * Gathers the active objects that carry any of a fixed set of tags and hands the array to the
 * IndicatorPanel on the same object, then asks it to rebuild its list. Start must run first so
 * that the panel reference is set.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class OffscreenTargets : MonoBehaviour
{
    public GameObject[] gameObjectsWithMyTags;
    public IndicatorPanel IndicatorPanelCMD;

    public OffscreenTargets()
    {
    }

    public new virtual void Start()
    {
        IndicatorPanelCMD = (IndicatorPanel) GetComponent(typeof(IndicatorPanel));
    }

    public virtual void FindOffscreenTargets()
    {
        string[] gameObjectWithMyTags = new string[]{"NavPoint", "Enemy", "WingManRight", "WingManLeft", "EnemyStructure", "ElysianTransport", "ElysianShuttle", "Ring"};
        gameObjectsWithMyTags = FindGameObjectsWithTags(gameObjectWithMyTags);
        IndicatorPanelCMD.gameObjectsWithMyTags = gameObjectsWithMyTags;
        IndicatorPanelCMD.rebuildList();
    }

    public virtual void FindOffscreenNavs()
    {
        // Same as FindOffscreenTargets but without the Enemy and EnemyStructure tags.
        string[] gameObjectWithMyTags = new string[]{"NavPoint", "WingManRight", "WingManLeft", "ElysianTransport", "ElysianShuttle", "Ring"};
        gameObjectsWithMyTags = FindGameObjectsWithTags(gameObjectWithMyTags);
        IndicatorPanelCMD.gameObjectsWithMyTags = gameObjectsWithMyTags;
        IndicatorPanelCMD.rebuildList();
    }

    public virtual GameObject[] FindGameObjectsWithTags(string[] tags)
    {
        // Results are appended in tag order, so objects come out grouped by tag; an empty tag
        // array yields an empty GameObject array.
        Array returnObjects = new Array();
        foreach (string tag in tags)
        {
            returnObjects = returnObjects.Concat(GameObject.FindGameObjectsWithTag(tag));
        }
        return ((GameObject[]) returnObjects.ToBuiltin(typeof(GameObject)));
    }
}
