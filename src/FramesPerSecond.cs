/*
 * Measures the frame rate and shows it as a GUI label. Update sums the per-frame rates over
 * updateInterval seconds and then publishes their average. OnGUI reads this transform's local
 * position and scale as fractions of the screen to place the label rectangle.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class FramesPerSecond : MonoBehaviour
{
    public float updateInterval = 0.5f;
    private float accum = 0;
    private int frames = 0;
    private float timeleft;
    private float framePerSecond;
    private Transform currentTransform;
    public GUISkin skinSmallScreen;
    public GUISkin skinBigScreen;
    private bool isBigScreen;
    public virtual void Start()
    {
        currentTransform = transform;
        timeleft = updateInterval;
        isBigScreen = Screen.width <= 500 ? false : true;
    }
    
    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's instantaneous rate, scaled by timeScale. For example, a deltaTime of
        // 0.02 with a timeScale of 1 adds 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeleft <= 0)
        {
            // This is the mean of the per-frame rates, not frames divided by elapsed time. For
            // example, 25 frames with an accum of 1250 give 50.
            framePerSecond = accum / frames;
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = !isBigScreen ? skinSmallScreen : skinBigScreen;
        // A localPosition of (0.1, 0.9) puts the label at 10% of the width and 90% of the height,
        // measured from the top. F2 shows two decimal places.
        GUI.Label(new Rect(Screen.width * currentTransform.localPosition.x, Screen.height * currentTransform.localPosition.y, Screen.width * currentTransform.localScale.x, Screen.height * currentTransform.localScale.y), string.Format("{0:F2}", framePerSecond), GUI.skin.GetStyle("Debug"));
    }
    public virtual void Main()
    {
    }
}
