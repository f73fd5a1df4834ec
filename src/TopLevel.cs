/*
 * Stores an originalObjectsID and a Transform named parentS, both as public serialized fields.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class TopLevel : MonoBehaviour
{
    public int originalObjectsID;
    public Transform parentS;
}
