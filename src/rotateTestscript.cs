/*
 * Turns the object 90 degrees about its local z axis, eased over several frames, when it is
 * clicked or the E key is held.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rotateTestscript : MonoBehaviour
{
    public bool rotating;
    public float speed;
    public float t;

    public rotateTestscript()
    {
        speed = 1;
    }

    public virtual void Update()
    {
        // Starts a new rotation while E is held, once the previous one has finished, like
        // OnMouseDown.
        if (Input.GetKey("e") && rotating == false)
        {
            StartCoroutine(rotatePipe());
        }
    }

    public virtual void OnMouseDown()
    {
        if (rotating == false)
        {
            StartCoroutine(rotatePipe());
        }
    }

    /// <summary>
    /// Applies the full 90-degree turn to capture the target rotation, then lerps from the saved
    /// rotation toward it. t grows by 10 × deltaTime × speed, so at speed 1 the turn takes about
    /// 0.1 s. The final assignment snaps exactly to the target.
    /// </summary>
    public virtual IEnumerator rotatePipe()
    {
        rotating = true;
        var oldRotation = transform.rotation;
        transform.Rotate(0, 0, 90);
        var newRotation = transform.rotation;
        t = 0;
        while (t <= 1.0f)
        {
            transform.rotation = Quaternion.Lerp(oldRotation, newRotation, t);
            yield return null;
            t += 10 * Time.deltaTime * speed;
        }
        rotating = false;
        transform.rotation = newRotation;
    }

    public virtual void Main() {}
}
