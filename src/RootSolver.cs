/*
 * A MonoBehaviour with no behaviour; its only method, Main, is empty.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class RootSolver : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
