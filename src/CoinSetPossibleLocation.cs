/*
 * Holds inspector-set minimum and maximum X and Y values as plain data with no behaviour.
 */
using UnityEngine;

[System.Serializable]		// To make this script be shown on instpector of unity
public class CoinSetPossibleLocation : MonoBehaviour 
{
	public float possibleMinX;
	public float possibleMaxX;
	public float possibleMinY;
	public float possibleMaxY;
}
