/*
 * A ScriptableObject asset that stores a material together with two boolean options, combineBump
 * and bakeColorsToVertex.
 */
using System;
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class BTShader : ScriptableObject
{
    public Material mat;
    public bool combineBump;
    public bool bakeColorsToVertex;
}
