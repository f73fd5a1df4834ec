/*
 * One receiver of a SignalSender: SendWithDelay waits delay seconds and then sends action as a
 * message to receiver. With no receiver it only logs a warning.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ReceiverItem
{
	public GameObject receiver;
	public string action = "OnSignal";
	public float delay;

	public virtual IEnumerator SendWithDelay(MonoBehaviour sender)
	{
		yield return new WaitForSeconds(delay);
		if (receiver)
			receiver.SendMessage(action);
		else
			Debug.LogWarning("No receiver of signal \"" + action + "\" on object " + sender.name + " (" + sender.GetType().Name + ")");
	}
}
