/*
 * Draws a game-over panel with a yellow title and two buttons. Try Again plays the click and loads
 * the main menu scene. Quit Game plays the click and quits the application.
 */
using UnityEngine;
[System.Serializable]
public class scriptGameOver2 : MonoBehaviour {
    public Font font;
    public AudioClip Click;
    public Texture btnTexture;
    public void Start () {			
    }
    public void OnGUI () {
        GUI.skin.font = font;
        // The -250 and -150 offsets are half of the 500 by 300 box, which centers the box; the
        // group's own size only sets its clipping area.
        GUI.BeginGroup(new Rect(Screen.width / 2 - 250 , Screen.height / 2 - 150 , Screen.width / 1.5f , Screen.height / 1.5f));
        GUI.Box(new Rect(0, 0, 500 , 300 ), string.Empty);
        GUI.color = Color.yellow;
        GUI.Label(new Rect(160, 50, 300, 50), "GAME OVER");
        GUI.color = Color.white;
        if (GUI.Button(new Rect(100, 125, 300, 55), "Try Again?")) {
            AudioSource.PlayClipAtPoint(Click , transform.position );
            Application.LoadLevel("AlphaSquadronMainMenu");
        }
        if (GUI.Button(new Rect(100, 200, 300, 55), "Quit Game")) {
            AudioSource.PlayClipAtPoint(Click , transform.position );
            Application.Quit();
        }
        GUI.EndGroup();
    }

    public void Main(){}
}
