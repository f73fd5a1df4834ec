/*
 * Steers its object toward target on each physics step while pushing it away from anything close
 * in front. Three rays of length 1 are cast forward: one from the center and one offset 0.125 to
 * each side. Each ray that hits adds 20 times the hit surface normal to the unit direction toward
 * the target. The body then turns part of the way toward that sum and moves forward at a fixed 2
 * units per second.
 */
using UnityEngine;

[System.Serializable]
public class ObstacleAvoidance : MonoBehaviour
{
    public float speed;
    public Vector3 target;
    Vector3 dir;
    Vector3 dirFull;

    public ObstacleAvoidance()
    {
        speed = 10;
        target = new Vector3(0,0,0);
    }

    public new virtual void FixedUpdate()
    {
        // This is unit length, so one hit outweighs the target pull 20 to 1; a wall facing
        // straight back gives forward minus 20 times forward, and the craft turns around.
        dir = (target - transform.position).normalized;
        RaycastHit hit = new RaycastHit();
        // Center
        if (Physics.Raycast(transform.position, transform.forward, out hit, 1))
        {
            // Hits on its own collider are skipped so the craft never steers away from itself.
            if ((hit.transform != transform))
            {
                Debug.DrawLine(transform.position, hit.point, Color.white);
                dir += (hit.normal * 20);
            }
        }
        // left
        Vector3 left = transform.position - (transform.right * 0.125f);
        // Probes are offset along the local right axis, so they turn with the
        // craft.
        Vector3 right = transform.position + (transform.right * 0.125f);
        if (Physics.Raycast(left, transform.forward, out hit, 1))
        {
            if ((hit.transform != transform))
            {
                Debug.DrawLine(left, hit.point, Color.red);
                dir += (hit.normal * 20);
            }
        }
        // right
        if (Physics.Raycast(right, transform.forward, out hit, 1))
        {
            if ((hit.transform != transform))
            {
                Debug.DrawLine(right, hit.point, Color.green);
                dir += (hit.normal * 20);
            }
        }
        Quaternion rot = Quaternion.LookRotation(dir);
        // With Time.deltaTime as the blend fraction, only part of the turn is made on each step,
        // about 2% at a 0.02 second step.
        transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime);
        transform.position = (transform.position + (transform.forward * (2 * Time.deltaTime)));
    }
}
