/*
 * Shows an on-screen distance label that follows this object, and when the player enters its
 * trigger, hands off to the mission manager and retires itself. Start finds the player, spawns the
 * indicator from MyIndicator and binds its follow component to this object and both cameras.
 * LateUpdate rewrites the label each frame. OnTriggerEnter destroys the indicator, moves the
 * object far along x and deactivates it.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class NavPoint2Script : MonoBehaviour
{
    public GameObject NextNavPoint;
    public MissionManager MissionManager;
    public GameObject MyIndicator;
    Vector3 Dist;
    int DistSQR;
    Transform Player;
    Transform Xform;
    GameObject IndicatorClone;
    UILabel DistanceIndicator;

    public virtual void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Xform = transform;
        IndicatorClone = ((GameObject)(Instantiate(MyIndicator, new Vector3(0, 0, 0), Quaternion.identity)));
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).target = gameObject.transform;
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).gameCamera = Camera.main;
        GameObject UICamera = GameObject.FindGameObjectWithTag("UI Camera");
        ((UIFollowTarget)(IndicatorClone.GetComponent(typeof(UIFollowTarget)))).uiCamera = ((Camera)(UICamera.GetComponent(typeof(Camera))));
        DistanceIndicator = ((UILabel)(IndicatorClone.GetComponentInChildren(typeof(UILabel))));
    }

    public virtual void LateUpdate()
    {
        Dist = Player.position - Xform.position;
        // The label shows squared distance divided by 8, truncated: a player 40 units away gives
        // 1600 / 8 = "200 FT".
        DistSQR = (int)Dist.sqrMagnitude;
        DistSQR /= 8;
        DistanceIndicator.text = RuntimeServices.op_Addition(DistSQR.ToString(), " FT");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // A time scale of zero or less blocks the trigger, so nothing fires while time is stopped.
        if (!(Time.timeScale <= 0) && other.gameObject.tag == "Player")
        {
            tag = "Untagged";
            MissionManager.StartCoroutine(MissionManager.ActivateSquadron2());
            Destroy(IndicatorClone);
            Xform.position = new Vector3(Xform.position.x + Random.Range(10000, 20000), 0, 0);
            gameObject.SetActive(false);
        }
    }
}
