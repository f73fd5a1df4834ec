/*
 * Exercises Benchy profiling. A coroutine repeats HelloWorld until Start clears the shared flag
 * after five seconds, and each frame Update rotates and moves the object inside profiler sections.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class USTest : MonoBehaviour
{
    private bool waitingForTest;

    public USTest()
    {
        waitingForTest = true;
    }

    public virtual IEnumerator Start()
    {
        StartCoroutine_Auto(TestCoroutine());
        yield return new WaitForSeconds(5f);
        waitingForTest = false;
    }

    public virtual IEnumerator TestCoroutine()
    {
        while (waitingForTest)
            yield return StartCoroutine(HelloWorld());

        yield break;
    }

    [NeverProfileMethod]
    public virtual IEnumerator HelloWorld()
    {
        // Sections close in the reverse order they open, so the named section nests inside the
        // unnamed one.
        Benchy.Begin(string.Empty);
        Benchy.Begin("HelloWord");
        Benchy.End("HelloWord");
        Benchy.End(string.Empty);

        yield return new WaitForSeconds(1f);
    }

    public virtual void Update()
    {
        DoSomeWork();
    }

    public virtual void DoSomeWork()
    {
        Benchy.Begin(string.Empty);
        Benchy.Begin("Rotation test");
        transform.Rotate(0, 5 * Time.deltaTime, 0);
        Benchy.End("Rotation test");
        Benchy.End(string.Empty);
        // This move lies outside the profiled block and does not use deltaTime, so it covers 2
        // units per frame.
        transform.Translate(0, 0, 2);
    }
}
