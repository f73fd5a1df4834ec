/*
 * SendSignals starts each receiver's SendWithDelay as a coroutine on the sending behaviour. With
 * onlyOnce set, only the first call does anything, because hasFired stays set.
 */
#pragma warning disable 109
using System;
using Boo.Lang.Runtime;

using UnityEngine;
using UnityScript.Lang;

	[Serializable]
	public class SignalSender
	{
		public bool onlyOnce;

		public ReceiverItem[] receivers;

		private bool hasFired;

		public SignalSender()
		{
		}

		public virtual void SendSignals(MonoBehaviour sender)
		{
			if ((hasFired == false || onlyOnce == false))
			{
				int i;
				for (i = 0; i < receivers.Length; i++)
				{
					sender.StartCoroutine(receivers[i].SendWithDelay(sender));
				}

				hasFired = true;
			}

		}
	}
	#pragma warning restore 109
