/*
 * Loops a CS_Cloud's Fading value from 1 down to 0 and back up, each over duration seconds, with a
 * pause of waitDuration seconds at each end. OnEnable finds the cloud and starts the coroutine
 * only if the cloud exists.
 */
using System;
using System.Collections;
using Edelweiss.CloudSystem;
using UnityEngine;

[Serializable]
public class FadeCloud : MonoBehaviour
{
    public float duration;
    public float waitDuration;
    private float m_PassedTime;
    private CS_Cloud m_Cloud;

    public FadeCloud()
    {
        duration = 10f;
        waitDuration = 3f;
    }

    public virtual void OnEnable()
    {
        m_Cloud = GetComponent<CS_Cloud>();
        if (m_Cloud != null)
        {
            StartCoroutine(Fading());
        }
        else
        {
            Debug.LogError("FadeCloud script is not in a GameObject that contains a CS_Cloud!");
        }
    }

    public virtual IEnumerator Fading()
    {
        yield return null;
        while (true)
        {
            m_PassedTime = 0;
            while (m_PassedTime < duration)
            {
                // Example: with duration 10 and 5 seconds passed, Fading is 1 - 0.5 = 0.5.
                m_Cloud.Fading = 1f - m_PassedTime / duration;
                m_PassedTime += Time.deltaTime;
                yield return null;
            }
            // The loop exits before it writes the end value, so the value is set exactly here.
            // With duration zero, both loops are skipped and Fading snaps between 1 and 0.
            m_Cloud.Fading = 0f;
            yield return new WaitForSeconds(waitDuration);
            m_PassedTime = 0;
            while (m_PassedTime < duration)
            {
                m_Cloud.Fading = m_PassedTime / duration;
                m_PassedTime += Time.deltaTime;
                yield return null;
            }
            m_Cloud.Fading = 1f;
            yield return new WaitForSeconds(waitDuration);
        }
    }
}
