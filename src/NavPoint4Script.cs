using UnityEngine;

[System.Serializable]
public class NavPoint4Script : MonoBehaviour
{
    public GameObject NextNavPoint;
    public MissionManager MissionManager;

    public virtual void OnTriggerEnter(Collider other)
    {
        // A zero or negative time scale means the game is paused, so no squadron is started.
        if (!(Time.timeScale <= 0) && other.gameObject.tag == "Player")
        {
            // The coroutine runs on the mission manager, as deactivating this object on the next
            // line stops coroutines started here.
            MissionManager.StartCoroutine(MissionManager.ActivateSquadron4());
            gameObject.SetActive(false);
            transform.position = new Vector3(transform.position.x + Random.Range(10000, 20000), 0, 0);
        }
    }
}
