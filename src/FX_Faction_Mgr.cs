/*
 * The radar's faction manager. FX_3DRadar_Mgr fetches it from its own object in Awake and keeps
 * it in FXFM; no script reads any faction data from it yet, so it holds none.
 */
using UnityEngine;

[System.Serializable]
public class FX_Faction_Mgr : MonoBehaviour
{
}
