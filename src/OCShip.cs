/*
 * Records each piece's local pose in Awake and restores it whenever the ship is enabled or
 * disabled, so moved pieces come back to their recorded layout. Detach unparents the pieces and
 * Attach parents them back to this transform. HowMany is the loop index and is reset to 0 after
 * every loop. OriginPOS and OriginROT must be at least as long as Pieces.
 */
using UnityEngine;

[System.Serializable]
public class OCShip : MonoBehaviour
{
    public Transform[] Pieces;
    public Vector3[] OriginPOS;
    public Quaternion[] OriginROT;
    public int HowMany;

    public virtual void Awake()
    {
        foreach (Transform OCPART in Pieces)
        {
            OriginPOS[HowMany] = Pieces[HowMany].localPosition;
            OriginROT[HowMany] = Pieces[HowMany].localRotation;
            HowMany++;
        }
        HowMany = 0;
    }

    public virtual void OnEnable()
    {
        foreach (Transform OCPART in Pieces)
        {
            Pieces[HowMany].localRotation = OriginROT[HowMany];
            Pieces[HowMany].localPosition = OriginPOS[HowMany];
            HowMany++;
        }
        HowMany = 0;
    }

    public virtual void Detach()
    {
        foreach (Transform OCPART in Pieces)
        {
            Pieces[HowMany].transform.parent = null;
            HowMany++;
        }
        HowMany = 0;
    }

    public virtual void Attach()
    {
        foreach (Transform OCPART in Pieces)
        {
            Pieces[HowMany].transform.parent = transform;
            HowMany++;
        }
        HowMany = 0;
    }

    public virtual void OnDisable()
    {
        foreach (Transform OCPART in Pieces)
        {
            Pieces[HowMany].localRotation = OriginROT[HowMany];
            Pieces[HowMany].localPosition = OriginPOS[HowMany];
            // Puts each piece's rigidbody to sleep so it does not keep moving from its restored
            // pose.
            Pieces[HowMany].rigidbody.Sleep();
            HowMany++;
        }
        HowMany = 0;
    }
}
