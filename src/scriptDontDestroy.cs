/*
 * Keeps this game object alive across scene loads by marking it in Awake.
 */
using UnityEngine;
[System.Serializable]
public class scriptDontDestroy : MonoBehaviour {
    public void Awake(){
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Main(){}
}
