/*
 * Grows the object toward maxScale on every axis and destroys it lifetime seconds after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaleAndDestroyRefractSphere : MonoBehaviour
{
    public float maxScale;
    public float scaleSpeed;
    public float lifetime;

    public ScaleAndDestroyRefractSphere()
    {
        maxScale = 5f;
        scaleSpeed = 2f;
        lifetime = 2f;
    }

    public virtual void Start()
    {
        Destroy(gameObject, lifetime);
    }

    public virtual void Update()
    {
        // Each frame the scale moves a deltaTime*scaleSpeed share of the remaining gap, so it
        // nears maxScale but never reaches it exactly.
        transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one * maxScale, Time.deltaTime * scaleSpeed);
    }
}
