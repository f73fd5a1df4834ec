/*
 * A serializable value type that carries the same mesh and placement fields that BTD.SetData
 * assigns onto a BTD component.
 */
using System;
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public struct BTDstruct
{
    public int[] tris;
    public Vector3[] verts;
    public Color[] cols;
    public int idxStart;
    public Vector2[] uvs;
    public Transform parent;
    public Vector3 position;
    public Quaternion rotation;
}
