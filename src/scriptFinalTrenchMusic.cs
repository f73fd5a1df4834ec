/*
 * Adds no behaviour; the component carries only an empty Main method.
 */
using UnityEngine;
[System.Serializable]
public class scriptFinalTrenchMusic : MonoBehaviour {
    public void Main(){}
}
