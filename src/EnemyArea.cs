/*
 * A trigger volume that switches a group of objects on when an object tagged Player enters and off
 * when it leaves. The group is both the affected list and the area's own direct children. Objects
 * are toggled one per frame, so a large group is spread over many frames. Main starts a
 * deactivating pass, so the group begins switched off.
 */
using System.Collections.Generic;
using System;

using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
	[Serializable]
	public class EnemyArea : MonoBehaviour
	{
		public System.Collections.Generic.List<GameObject> affected;

		public EnemyArea()
		{
			affected = new System.Collections.Generic.List<UnityEngine.GameObject>();
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.tag == "Player")
			{
				StartCoroutine_Auto(ActivateAffected(true));
			}

		}

		public virtual void OnTriggerExit(Collider other)
		{
			if (other.tag == "Player")
			{
				StartCoroutine_Auto(ActivateAffected(false));
			}

		}

		/// <summary>
		/// If the player leaves before an activation pass finishes, both passes run at once and
		/// each object ends in whichever state was set on it last.
		/// </summary>
		public virtual System.Collections.IEnumerator ActivateAffected(bool state)
		{
			System.Collections.IEnumerator enumerator;
			enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)(affected));
			while (enumerator.MoveNext())
			{
				object element;
				element = enumerator.Current;
				GameObject go;
				go = (GameObject)((object)(Boo.Lang.Runtime.RuntimeServices.Coerce(element, typeof(GameObject)) as GameObject));
				// Entries that are null, destroyed or not GameObjects are skipped without using up
				// a frame.
				if (go == null)
				{
					continue;
				}

				go.SetActive(state);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, go);
				yield return null;
			}

			System.Collections.IEnumerator enumerator2;
			// After the list, every direct child of this area is toggled too.
			enumerator2 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)(transform));
			while (enumerator2.MoveNext())
			{
				object element3;
				element3 = enumerator2.Current;
				Transform tr;
				tr = (Transform)((object)(element3 as Transform));
				tr.gameObject.SetActive(state);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator2, tr);
				yield return null;
			}
		}

		public virtual void Main()
		{
			StartCoroutine_Auto(ActivateAffected(false));
		}
	}
	#pragma warning restore 109
