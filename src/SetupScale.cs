/*
 * Resizes a GUITexture's transform scale so that art laid out for one aspect ratio fits the device
 * screen, and rescales it when the device rotates. Awake calls scaleTheTextureWithScreen once,
 * when both an editor aspect ratio and a scaling mode are set, then stores the resulting scale and
 * the expected editor orientation. Outside the editor, Update compares Screen.orientation with the
 * stored orientation and applies 4:3 factors to x and y when switching between landscape and
 * portrait. In both enums, NAN means "not set".
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
[RequireComponent(typeof(GUITexture))]
public class SetupScale : MonoBehaviour
{
    public AspectRatioExtended aspectRatioTypeInEditorMode = AspectRatioExtended.NAN;
    private AspectRatioExtended aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;
    public ScaleModeExtended scalingMode = ScaleModeExtended.ScaleToFit;
    public ScreenOrientation editorModeScreenOrientation = ScreenOrientation.LandscapeRight;
    private Vector3 initialScale;
    private ScreenOrientation currentOrientation;
    public virtual void Awake()
    {
        // With no editor aspect ratio set, nothing is scaled and an error is logged. A NAN
        // scalingMode skips scaling without any message.
        if (aspectRatioTypeInEditorMode != AspectRatioExtended.NAN)
        {
            if (scalingMode != ScaleModeExtended.NAN)
            {
                scaleTheTextureWithScreen();
            }
        }
        else
        {
            Debug.LogError("Current Aspect Ratio should be set to use scaling!");
        }
        // Captured after scaleTheTextureWithScreen, so orientation changes work from the
        // aspect-corrected size rather than the authored one.
        initialScale = transform.localScale;
        // Starting from the editor orientation means that on a device held differently, the first
        // Update applies the matching rescale.
        currentOrientation = editorModeScreenOrientation;
    }
    
    public virtual void Update()
    {
        // Skipped in the editor, so the orientation rescale only takes effect on a device.
        if (currentOrientation != Screen.orientation && !Application.isEditor)
        {
            currentOrientation = Screen.orientation;
            // For a landscape-authored layout, portrait multiplies x by 4/3 and y by 3/4, and any
            // other orientation restores initialScale. For example, an initial scale of (0.3, 0.6)
            // becomes (0.4, 0.45) in portrait.
            if (editorModeScreenOrientation == ScreenOrientation.LandscapeRight || editorModeScreenOrientation == ScreenOrientation.LandscapeLeft)
            {
                if (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
                {
                    Vector3 scale = transform.localScale;
                    scale.x = initialScale.x * 1.3333334f;
                    transform.localScale = scale;
                    scale = transform.localScale;
                    scale.y = initialScale.y * 3f / 4f;
                    transform.localScale = scale;
                }
                else
                {
                    Vector3 scale = transform.localScale;
                    scale.x = initialScale.x;
                    transform.localScale = scale;
                    scale = transform.localScale;
                    scale.y = initialScale.y;
                    transform.localScale = scale;
                }
            }
            else if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
            {
                // For any other authored orientation, landscape multiplies x by 3/4 and y by 4/3,
                // and every other orientation restores initialScale.
                Vector3 scale = transform.localScale;
                scale.x = initialScale.x * 3f / 4f;
                transform.localScale = scale;
                scale = transform.localScale;
                scale.y = initialScale.y * 1.3333334f;
                transform.localScale = scale;
            }
            else
            {
                Vector3 scale = transform.localScale;
                scale.x = initialScale.x;
                transform.localScale = scale;
                scale = transform.localScale;
                scale.y = initialScale.y;
                transform.localScale = scale;
            }
        }
    }
    
    public virtual void scaleTheTextureWithScreen()
    {
        float idealAspectRatio;
        // Always the long side over the short side, so both 480x320 and 320x480 give 1.5.
        float currentDeviceAspectRatio = Screen.width <= Screen.height ? Screen.height * 1f / Screen.width : Screen.width * 1f / Screen.height;
        // This is the authored x-to-y scale ratio. It is read before any change, so the formulas
        // below use the original proportions.
        float ratioX = transform.localScale.x / transform.localScale.y;
        switch(aspectRatioTypeInEditorMode)
        {
            case AspectRatioExtended.iPhone:
                idealAspectRatio = 1.5f;
                break;
            
            case AspectRatioExtended.iPad:
                idealAspectRatio = 1.3333334f;
                break;
            
            default:
                idealAspectRatio = -1;
                break;
            
        }
        // Uses exact float equality, so only screens whose ratio comes out at exactly 1.5 or
        // 1.3333334 are recognised. Any other screen, such as 16:9 at about 1.78, becomes NAN and
        // is left unscaled.
        if (currentDeviceAspectRatio == 1.5f)
        {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPhone;
        }
        else if (currentDeviceAspectRatio == 1.3333334f)
        {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPad;
        }
        else
        {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;
        }
        // Scaling happens only between two different recognised ratios: iPhone art on an iPad
        // screen, or iPad art on an iPhone screen.
        if (aspectRatioTypeInEditorMode != aspectRatioTypeInCurrentDevice && aspectRatioTypeInEditorMode != AspectRatioExtended.NAN && aspectRatioTypeInCurrentDevice != AspectRatioExtended.NAN)
        {
            // Both branches apply identical formulas, so the result is the same whichever way this
            // comparison goes.
            if (idealAspectRatio > currentDeviceAspectRatio)
            {
                switch(scalingMode)
                {
                    case ScaleModeExtended.ScaleToFit:
                        Vector3 fitScale = transform.localScale;
                        // ScaleToFit sets y from x. For iPhone art (1.5) on an iPad (1.3333334)
                        // with a scale of (0.6, 0.4), ratioX is 1.5, so y becomes 0.6 × 1.3333334
                        // / 2.25 ≈ 0.356 and x stays the same.
                        fitScale.y = transform.localScale.x * currentDeviceAspectRatio / (idealAspectRatio * ratioX);
                        transform.localScale = fitScale;
                        break;
                    
                    case ScaleModeExtended.ScaleToFill:
                        Vector3 fillScale = transform.localScale;
                        // ScaleToFill sets x from y instead. With the same example, x becomes 0.4
                        // × 2.25 / 1.3333334 = 0.675 and y stays the same.
                        fillScale.x = transform.localScale.y * (idealAspectRatio * ratioX) / currentDeviceAspectRatio;
                        transform.localScale = fillScale;
                        break;
                    
                    default:
                        break;
                    
                }
            }
            else
            {
                switch(scalingMode)
                {
                    case ScaleModeExtended.ScaleToFit:
                        Vector3 fitScale = transform.localScale;
                        fitScale.y = transform.localScale.x * currentDeviceAspectRatio / (idealAspectRatio * ratioX);
                        transform.localScale = fitScale;
                        break;
                    
                    case ScaleModeExtended.ScaleToFill:
                        Vector3 fillScale = transform.localScale;
                        fillScale.x = transform.localScale.y * (idealAspectRatio * ratioX) / currentDeviceAspectRatio;
                        transform.localScale = fillScale;
                        break;
                    
                    default:
                        break;
                    
                }
            }
        }
    }
    public virtual void Main()
    {
    }
}
