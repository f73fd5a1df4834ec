/*
 * Tracks shields, hull and structure. ApplyDamage drains them in that order, and each frame their
 * ratios are written to the radar manager's bar materials. Start must fetch FX_3DRadar_RID before
 * Update runs, because both methods use it.
 */
using System;
using UnityEngine;

[Serializable]
public class Health1 : MonoBehaviour
{
    private FX_3DRadar_RID FXRID;
    private float MaxShields;
    public float CurShields;
    private float MaxHull;
    public float CurHull;
    private float MaxStruct;
    public float CurStruct;

    public Health1()
    {
        MaxShields = 1000f;
        CurShields = 1000f;
        MaxHull = 1000f;
        CurHull = 1000f;
        MaxStruct = 1000f;
        CurStruct = 1000f;
    }

    public virtual void Start()
    {
        FXRID = (FX_3DRadar_RID)gameObject.GetComponent(typeof(FX_3DRadar_RID));
    }

    public virtual void Update()
    {
        UpdateStatusBars();
    }

    public virtual void ApplyDamage(float damage)
    {
        if (!(CurShields <= 0f))
        {
            // Damage beyond the shields spills into the hull. For example, shields 100 and damage
            // 300 leave shields at 0 and take 200 from the hull.
            if (CurShields - damage < 0f)
            {
                CurHull -= damage - CurShields;
                CurShields = 0f;
            }
            else
            {
                CurShields -= damage;
            }
        }
        else if (!(CurHull <= 0f))
        {
            if (CurHull - damage < 0f)
            {
                // Damage past the hull goes to structure, but damage to structure is not carried
                // any further.
                CurStruct -= damage - CurHull;
                CurHull = 0f;
            }
            else
            {
                CurHull -= damage;
            }
        }
        else if (!(CurStruct <= 0f))
        {
            CurStruct -= damage;
        }
        else
        {
            // Reached only when a hit arrives after all three values are already at or below zero.
            FXRID.DestroyThis();
        }
        UpdateStatusBars();
    }

    public virtual void UpdateStatusBars()
    {
        float shields;
        shields = default(float);
        float hull;
        hull = default(float);
        float structure;
        structure = default(float);
        // For the player, bars 0 to 2 show structure, hull and shields. For the player's target,
        // only bar 3 is filled, with structure. Ratios run from 0 to 1 while values stay in range,
        // e.g. 250/1000 = 0.25.
        if (FXRID.IsPlayer)
        {
            shields = CurShields / MaxShields;
            hull = CurHull / MaxHull;
            structure = CurStruct / MaxStruct;
            FX_3DRadar_Mgr.BarMaterial[0].SetFloat("_Progress", structure);
            FX_3DRadar_Mgr.BarMaterial[1].SetFloat("_Progress", hull);
            FX_3DRadar_Mgr.BarMaterial[2].SetFloat("_Progress", shields);
        }
        else if (FXRID.IsPlayerTarget)
        {
            shields = CurShields / MaxShields;
            hull = CurHull / MaxHull;
            structure = CurStruct / MaxStruct;
            FX_3DRadar_Mgr.BarMaterial[3].SetFloat("_Progress", structure);
        }
    }
}
