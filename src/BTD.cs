/*
 * Holds one chunk of mesh data (triangles, vertices, colors, UVs and a start index) plus a parent
 * transform, position and rotation. SetData assigns each of these from a BTDstruct, so the array
 * fields end up referring to the same arrays as the struct.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class BTD : MonoBehaviour
{
    public virtual void Awake()
    {
    }
    
    public virtual void SetData(BTDstruct btd)
    {
        tris = btd.tris;
        verts = btd.verts;
        cols = btd.cols;
        idxStart = btd.idxStart;
        uvs = btd.uvs;
        parent = btd.parent;
        position = btd.position;
        rotation = btd.rotation;
    }
    
    public virtual void GoToParent()
    {
    }
    public int[] tris;
    public Vector3[] verts;
    public Color[] cols;
    public int idxStart;
    public Vector2[] uvs;
    public Transform parent;
    public Vector3 position;
    public Quaternion rotation;
    public BTDstruct BTDdata;
    public virtual void Main()
    {
    }
}
