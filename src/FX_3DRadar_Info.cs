/*
 * Holds one serialized ThisParent Transform reference and has no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class FX_3DRadar_Info : MonoBehaviour
{
    public Transform ThisParent;

    public FX_3DRadar_Info()
    {
    }
}
