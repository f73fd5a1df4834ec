/*
 * Marks a mission waypoint: a distance label tracks it on screen, and when the player's proximity
 * collider touches it, a coroutine runs a configurable chain of mission-manager actions and then
 * deactivates it. The indicator lives only while the object is enabled: OnEnable creates it,
 * OnDisable destroys it and LateUpdate feeds its label. The integer fields pick the cutscene,
 * hyperspace group, squadron and structure to trigger, and values outside the handled cases
 * trigger nothing. Tripped keeps the chain from starting twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[System.Serializable]
public class NavPointScript : MonoBehaviour
{
    public GameObject NextNavPoint;
    public MissionManager MissionManager;
    public GameObject MyIndicator;
    public int SquadronToActivate = 0;
    public int StructureToActivate = 0;
    public int HyperspaceGroup = 0;
    public int EnemyHyperspaceGroup = 0;
    public bool NavComplete = false;
    public bool DeactivateWingmen = false;
    public int CutScene = 0;
    public float CutSceneTime = 0;
    Vector3 Dist;
    public int DistSQR;
    Transform Player;
    Transform Xform;
    public GameObject IndicatorClone;
    UILabel DistanceIndicator;
    public bool Tripped = false;

    /// <summary>
    /// Unity runs Start after the first OnEnable, so both Player and DistanceIndicator are set
    /// before LateUpdate first uses them.
    /// </summary>
    public virtual void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Xform = transform;
    }

    public virtual void OnEnable()
    {
        HUDIndicatorOn();
    }

    public virtual void OnDisable()
    {
        HUDIndicatorOff();
    }

    public virtual void LateUpdate()
    {
        Dist = Player.position - Xform.position;
        DistSQR = (int)Dist.sqrMagnitude;
        // The label shows squared distance divided by 64, truncated: a player 80 units away gives
        // 6400 / 64 = "100 FT".
        DistSQR /= 64;
        DistanceIndicator.text = RuntimeServices.op_Addition(DistSQR.ToString(), " FT");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Tripped is set as the first step of NavTripped, so further contacts while the chain runs
        // are ignored.
        if (!(Time.timeScale <= 0) && other.gameObject.tag == "PlayerProximity" && !Tripped)
        {
            StartCoroutine(NavTripped());
        }
    }

    public virtual void HUDIndicatorOff()
    {
        Destroy(IndicatorClone);
    }

    public IEnumerator NavTripped()
    {
        // The indicator is only hidden here and is destroyed later by OnDisable. The jump of 10000
        // to 19999 units along x (integer Random.Range excludes the max), with y and z zeroed,
        // moves the object away from the player's trigger.
        Tripped = true;
        tag = "Untagged";
        IndicatorClone.SetActive(false);
        Xform.position = new Vector3(Xform.position.x + Random.Range(10000, 20000), 0, 0);
        if (CutScene > 0)
        {
            // Cutscene 1 is a plain call that does not hold up the chain, while the chain waits
            // for cutscene 2 to finish.
            if (CutScene == 1)
            {
                MissionManager.PlayCutscene1();
            }
            else if (CutScene == 2)
            {
                yield return StartCoroutine(MissionManager.PlayCutscene2());
            }
        }
        // These two empty yields delay the rest of the chain by two frames.
        yield return null;
        yield return null;
        if (NavComplete)
        {
            yield return StartCoroutine(MissionManager.NavPointCleared());
            yield return null;
        }
        if (DeactivateWingmen)
        {
            MissionManager.DeActivateWingmen();
        }
        // The enemy group is checked only when HyperspaceGroup is not 1, so setting both fields to
        // 1 runs just HyperspaceGroup1.
        if (HyperspaceGroup == 1)
        {
            MissionManager.HyperspaceGroup1();
        }
        else if (EnemyHyperspaceGroup == 1)
        {
            MissionManager.EnemyHyperspaceGroup1();
        }
        // Every squadron coroutine, and every structure coroutine except structure 1, is started
        // on this object and awaited. The deactivation at the end therefore waits for it to
        // finish.
        if (SquadronToActivate == 1)
        {
            yield return StartCoroutine(MissionManager.ActivateSquadron1());
        }
        else if (SquadronToActivate == 2)
        {
            yield return StartCoroutine(MissionManager.ActivateSquadron2());
        }
        else if (SquadronToActivate == 3)
        {
            yield return StartCoroutine(MissionManager.ActivateSquadron3());
        }
        else if (SquadronToActivate == 4)
        {
            yield return StartCoroutine(MissionManager.ActivateSquadron4());
        }
        if (StructureToActivate == 1)
        {
            // Structure 1 is started without waiting, unlike structures 2 to 6, so it runs on the
            // mission manager and outlives this object's deactivation below.
            MissionManager.StartCoroutine(MissionManager.ActivateStructure1());
        }
        else if (StructureToActivate == 2)
        {
            yield return StartCoroutine(MissionManager.ActivateStructure2());
        }
        else if (StructureToActivate == 3)
        {
            yield return StartCoroutine(MissionManager.ActivateStructure3());
        }
        else if (StructureToActivate == 4)
        {
            yield return StartCoroutine(MissionManager.ActivateStructure4());
        }
        else if (StructureToActivate == 5)
        {
            yield return StartCoroutine(MissionManager.ActivateStructure5());
        }
        else if (StructureToActivate == 6)
        {
            yield return StartCoroutine(MissionManager.ActivateStructure6());
        }
        // Deactivating fires OnDisable, which destroys the indicator.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Called from OnEnable, so each re-enable spawns a fresh indicator and rebinds
    /// DistanceIndicator to that indicator's label.
    /// </summary>
    public virtual void HUDIndicatorOn()
    {
        IndicatorClone = ((GameObject)(Instantiate(MyIndicator, new Vector3(0, 0, 0), Quaternion.identity)));
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).target = gameObject.transform;
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).gameCamera = Camera.main;
        GameObject UICamera = GameObject.FindGameObjectWithTag("UI Camera");
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).uiCamera = ((Camera)(UICamera.GetComponent(typeof(Camera))));
        DistanceIndicator = ((UILabel)(IndicatorClone.GetComponentInChildren(typeof(UILabel))));
    }
}
