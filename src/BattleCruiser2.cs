/*
 * At Start, finds the _GameMgr object and passes its MyNAV transforms to that manager's CreateNAV.
 */
using System;
using UnityEngine;

[Serializable]
public class BattleCruiser2 : MonoBehaviour
{
    public Transform[] MyNAV;

    public BattleCruiser2()
    {
    }

    public virtual void Start()
    {
        SendNAV();
    }

    public virtual void SendNAV()
    {
        ((FX_3DRadar_Mgr)GameObject.Find("_GameMgr").GetComponent(typeof(FX_3DRadar_Mgr))).CreateNAV(MyNAV);
    }
}
