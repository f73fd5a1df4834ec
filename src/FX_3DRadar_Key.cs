/*
 * Holds the radar key bindings as serialized fields, so the Inspector can override the defaults
 * the constructor assigns. Those defaults match the help text that DemoCNT draws on screen.
 */
using System;
using UnityEngine;

[Serializable]
public class FX_3DRadar_Key : MonoBehaviour
{
    public KeyCode TargetNext;
    public KeyCode TargetPrev;
    public KeyCode TargetClosest;
    public KeyCode TargetNextH;
    public KeyCode TargetPrevH;
    public KeyCode TargetClosestH;
    public KeyCode TargetNextS;
    public KeyCode TargetPrevS;
    public KeyCode ClearTarget;
    public KeyCode ClearSubC;
    public KeyCode TargetList;
    public KeyCode FilterHostile;
    public KeyCode Switch3D2D;
    public KeyCode ToggleIndicators;

    public FX_3DRadar_Key()
    {
        TargetNext = KeyCode.T;
        TargetPrev = KeyCode.Y;
        TargetClosest = KeyCode.U;
        // The H fields are the hostile-only variants, bound to R, F and E.
        TargetNextH = KeyCode.R;
        TargetPrevH = KeyCode.F;
        TargetClosestH = KeyCode.E;
        // The S fields step through subcomponent targets.
        TargetNextS = KeyCode.M;
        TargetPrevS = KeyCode.N;
        ClearTarget = KeyCode.C;
        ClearSubC = KeyCode.B;
        TargetList = KeyCode.L;
        FilterHostile = KeyCode.H;
        Switch3D2D = KeyCode.Z;
        ToggleIndicators = KeyCode.X;
    }
}
