/*
 * Draws a centered text field limited to five characters on every GUI pass, and saves its text to
 * PlayerPrefs under "NAME".
 */
using UnityEngine;
using System;
[Serializable]
public class scriptEnterName : MonoBehaviour {

    [System.NonSerialized]
    public static String entName = String.Empty;
    public void OnGUI(){
        entName = GUI.TextField(new Rect(Screen.width / 2 - 90 , Screen.height / 2 - 120 , 200 , 45 ), entName, 5);
        PlayerPrefs.SetString("NAME", entName);
    }

    public void Main(){}
}
