/*
 * A profiling test: Awake fills a 100-element array with zero vectors, and Start launches a
 * looping coroutine, then ends it by clearing a shared flag five seconds later. Update calls an
 * empty method every frame.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TestUnityScript : MonoBehaviour
{
    private bool waitingForTest;
    private Vector3[] positions;

    public TestUnityScript()
    {
        waitingForTest = true;
    }

    public virtual void Awake()
    {
        positions = new Vector3[100];
        int i = 0;
        while (i < 100)
        {
            ref Vector3 position = ref positions[i];
            position = Vector3.zero;
            i++;
        }
    }

    public virtual IEnumerator Start()
    {
        StartCoroutine_Auto(TestCoroutine());
        yield return new WaitForSeconds(5f);
        waitingForTest = false;
    }

    public virtual IEnumerator TestCoroutine()
    {
        // The flag is checked only here, so a round already under way still finishes. Each round
        // takes about two seconds: one in the nested coroutine and one after it.
        while (waitingForTest)
        {
            yield return StartCoroutine(TestingOneTwoThree());
            yield return new WaitForSeconds(1f);
        }
    }

    public virtual IEnumerator TestingOneTwoThree()
    {
        yield return new WaitForSeconds(1f);
    }

    public virtual void Update()
    {
        float value = 2.3f;
        value *= 222;
        BlankMethodsAreNeverProfiled();
    }

    public virtual void BlankMethodsAreNeverProfiled()
    {
    }
}
