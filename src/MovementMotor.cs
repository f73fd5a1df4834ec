/*
 * MovementMotor only holds movement direction, target and facing vectors, hidden from the
 * Inspector, and has no behaviour of its own.
 */
#pragma warning disable 109
using System;
using UnityEngine;

	[Serializable]
	public class MovementMotor : MonoBehaviour
	{
		[HideInInspector]
		public Vector3 movementDirection;

		[HideInInspector]
		public Vector3 movementTarget;

		[HideInInspector]
		public Vector3 facingDirection;

		public MovementMotor()
		{
		}

		public virtual void Main()
		{
		}
	}
	#pragma warning restore 109
