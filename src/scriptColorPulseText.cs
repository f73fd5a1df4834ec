/*
 * Component with no behaviour beyond an empty Main method.
 */
using UnityEngine;

public class scriptColorPulseText : MonoBehaviour
{
    public void Main() {}
}
