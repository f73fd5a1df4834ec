/*
 * Turns a GUITexture into a touch button that tracks one finger at a time and forwards touch
 * events by method name, through SendMessage, to scriptControllerGUI. TouchControl runs every
 * Update. It claims the first finger that begins on the texture, then reports held presses,
 * releases inside, and drags or releases outside for that finger only, and swaps to imageOver
 * while pressed. Reset frees the finger and restores the normal image, unless SetSelected has
 * pinned the button as selected.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class GUIButtonForTouch : MonoBehaviour
{
    public MonoBehaviour scriptControllerGUI;
    public string functionTouchDown;
    public string functionTouchDownContinue;
    public string functionTouchUpInside;
    public string functionTouchUpOutside;
    private Texture imageNormal;
    public Texture imageOver;
    public bool isOverImage;
    /// <summary>
    /// -1 means no finger owns the button; any other value is the fingerId that started the current
    /// press.
    /// </summary>
    private int lastFingerId = -1;
    private GUITexture guiTextureCurrent;
    private bool isSelected;
    private Touch touch;
    private Vector2 touchPositionFinger;
    private bool isHitOnGui;
    private bool hasTouchOnGui;
    /// <summary>
    /// True once Reset has already run. It starts true, so frames with no touches do nothing until
    /// a touch has been seen.
    /// </summary>
    private bool isResetPreviously = true;
    public virtual void Start()
    {
        guiTextureCurrent = guiTexture;
        // The texture present at Start is the one Reset restores later; changing the texture
        // afterwards does not change what Reset shows.
        imageNormal = guiTextureCurrent.texture;
    }
    
    public virtual void Update()
    {
        TouchControl();
    }
    
    /// <summary>
    /// Besides the calls in TouchControl, Unity also calls a method named Reset in the editor when
    /// the component is added or reset.
    /// </summary>
    public virtual void Reset()
    {
        lastFingerId = -1;
        // A selected button keeps imageOver on screen, but its finger is still released.
        if (imageNormal && !isSelected)
        {
            guiTexture.texture = imageNormal;
            isOverImage = false;
        }
    }
    
    public virtual void SetSelected(bool selected)
    {
        // While selected, Reset leaves imageOver in place, so selection overrides the touch
        // visuals until SetSelected(false) is called.
        isSelected = selected;
        if (selected)
        {
            if (imageOver)
            {
                guiTexture.texture = imageOver;
                isOverImage = true;
            }
        }
        else
        {
            if (imageNormal)
            {
                guiTexture.texture = imageNormal;
                isOverImage = false;
            }
        }
    }
    
    public virtual void TouchControl()
    {
        int t = Input.touchCount;
        if (t > 0)
        {
            isResetPreviously = false;
            hasTouchOnGui = false;
            {
                for (int i = 0; i < t; i++)
                {
                    touch = Input.GetTouch(i);
                    touchPositionFinger = touch.position;
                    isHitOnGui = guiTextureCurrent.HitTest(touchPositionFinger);
                    // A touch claims the button only if it begins on the texture while no finger
                    // is tracked. A second finger that begins on the texture during a press
                    // matches no branch and is ignored.
                    if (isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId == -1)
                    {
                        lastFingerId = touch.fingerId;
                        hasTouchOnGui = true;
                        if (imageOver)
                        {
                            guiTexture.texture = imageOver;
                            isOverImage = true;
                        }
                        // Down and DownContinue messages are sent only when the method name is
                        // non-empty and scriptControllerGUI's GameObject is active.
                        if (!string.IsNullOrEmpty(functionTouchDown) && scriptControllerGUI.active)
                        {
                            scriptControllerGUI.SendMessage(functionTouchDown);
                        }
                    }
                    else if (isHitOnGui && (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) && lastFingerId == touch.fingerId)
                    {
                        // Sent on every frame that the tracked finger stays on the texture,
                        // including while it moves.
                        hasTouchOnGui = true;
                        if (!string.IsNullOrEmpty(functionTouchDownContinue) && scriptControllerGUI.active)
                        {
                            scriptControllerGUI.SendMessage(functionTouchDownContinue);
                        }
                    }
                    else if (!isHitOnGui && (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) && lastFingerId == touch.fingerId)
                    {
                        // Dragging off the texture ends the press at once. Sliding back on does
                        // not resume it, because lastFingerId is now -1 and the first branch needs
                        // a Began phase.
                        Reset();
                        isResetPreviously = true;
                        if (!string.IsNullOrEmpty(functionTouchUpOutside))
                        {
                            scriptControllerGUI.SendMessage(functionTouchUpOutside);
                        }
                    }
                    else if (isHitOnGui && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && lastFingerId == touch.fingerId)
                    {
                        // Lifting the finger over the texture is the only path that sends
                        // functionTouchUpInside.
                        Reset();
                        isResetPreviously = true;
                        if (!string.IsNullOrEmpty(functionTouchUpInside))
                        {
                            scriptControllerGUI.SendMessage(functionTouchUpInside);
                        }
                    }
                    else if (!isHitOnGui && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && lastFingerId == touch.fingerId)
                    {
                        Reset();
                        isResetPreviously = true;
                        if (!string.IsNullOrEmpty(functionTouchUpOutside))
                        {
                            scriptControllerGUI.SendMessage(functionTouchUpOutside);
                        }
                    }
                }
            }
            if (!hasTouchOnGui && !isResetPreviously)
            {
                Reset();
                isResetPreviously = true;
            }
        }
        else
        {
            if (!isResetPreviously)
            {
                // With no touches, Reset runs once on the first touch-free frame and is then
                // skipped until touches return.
                Reset();
                isResetPreviously = true;
            }
        }
    }
    public virtual void Main()
    {
    }
}
