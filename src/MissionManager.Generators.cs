using UnityEngine;
using System.Collections;

public partial class MissionManager : MonoBehaviour
{
	[System.Serializable]
	internal sealed class Squadron4Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Squadron4Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Squadron4Generator.Squadron4Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Squadron4Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal int index;
			internal Transform spawned;
			internal scriptTiefighter fighter;
			internal MissionManager self;
			public Squadron4Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				bool groundFlag=true;
				// _state acts as a resume point. Default is the first call, 2 resumes after
				// waiting for messages to finish, and 1 means finished, so any further MoveNext
				// returns false.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// The Active flag makes the wave one-shot. Starting the coroutine again after
					// the squadron is up ends it at once, without respawning or replaying
					// messages.
					if (self.Squadron4Active)
					{
						// YieldDefault(1) sets the finished state, and returning false stops
						// Unity's coroutine runner at once.
						YieldDefault(1);
						return false;
					}
					index=0;
					while ((index<self.Squad4Size)){
						// Each fighter is drawn from the "Enemy" pool rather than instantiated, at
						// a position chosen by RandomReSpawn. Pooled instances can be reused, so
						// every field below is reassigned on each spawn.
						spawned=PathologicalGames.PoolManager.Pools["Enemy"].Spawn(self.Squad4EnemyPrefab.transform, self.RandomReSpawn(), Quaternion.identity);
						fighter=null;
						fighter=(scriptTiefighter)spawned.gameObject.GetComponent(typeof(scriptTiefighter));
						fighter.NumberOfWaves=self.Squadron4Waves;
						fighter.InSpace=self.InSpace;
						fighter.AttackPrimary=self.Squadron4PrimaryTarget;
						fighter.AttackSecondary=self.Squadron4SecondaryTarget;
						// The fighter's Start coroutine runs on this manager, so it stops if the
						// manager's object is disabled or destroyed, not the fighter's.
						self.StartCoroutine_Auto(fighter.Start());
						// When the mission disables lasers, fighters are also made non-colliding.
						// Each spawned ship is changed individually, and the prefab is left as it
						// is.
						if (!(self.HasLasers))
						{
							fighter.HasLasers=false;
							fighter.NoCollisions=true;
						}
						index++;
					}
					// The flag is set only after every fighter is configured, so
					// UpdateActiveEnemies and FindOffscreenTargets below see the whole squadron.
					self.Squadron4Active=true;
					self.SceneManager.UpdateActiveEnemies();
					self.OffscreenIndicators.FindOffscreenTargets();
					// The voice prompt plays only when a left wingman exists and no order is
					// already pending or being evaluated. Otherwise the prompt would stack on an
					// order in progress.
					if ((self.LeftWingmanCMD!=null) && (!self.PlayerCMD.WaitingForOrders) && (!self.LeftWingmanCMD.CheckingTargets))
					{
						self.PlayerCMD.StartVoiceWaiting();
					}
					break;
				}
				// Both the first pass and every resume from state 2 land here. While another
				// message set is playing, the coroutine yields null each frame. The spawn block is
				// not repeated, because case 2 jumps straight past it.
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				// The sound is cleared before the new clip is assigned, so a null
				// Squadron4MsgsAudio leaves no clip from an earlier briefing.
				self.MMsgSound = null;
				// Concatenating with string.Empty through Boo's runtime converts the character
				// value to a string.
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Squadron4MsgsCharacter);
				self.Msgs=self.Squadron4Msgs;
				self.MMsgSound=self.Squadron4MsgsAudio;
				self.CurrentObjective=self.Squadron4Objective;
				self.MsgTimes=self.Squadron4MsgTimes;
				// This repeats the PlayingMSGS test made just above, with no yield in between, so
				// PlayMsgs is started exactly once here.
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				// If the wingmen were held for a ground attack, the squadron's arrival calls them
				// back into formation. The structure coroutines are what set AttackingGround and
				// the hold.
				if (self.PlayerCMD.AttackingGround == groundFlag)
				{
					self.PlayerCMD.AttackingGround=false;
					self.PlayerCMD.WingmanForm();
				}
				// Finishes the coroutine. Nothing is yielded after the messages are queued.
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure1Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure1Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure1Generator.Structure1Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure1Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure1Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same one-shot guard as the squadron. A second start only ends the coroutine.
					if (self.Structure1Active)
					{
						YieldDefault(1);
						return false;
					}
					// Wingmen are put on hold only once. If a ground attack is already under way,
					// WingmanHold is not called again.
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure1Active=true;
					// Count is a field shared on the manager and is reset here. The structure
					// array is indexed by Count, not by the local index, and the two stay equal
					// only because both start at 0 and rise together.
					self.Count=0;
					index=0;
					structures=self.EnemyStructures1;
					length=((System.Array)structures).Length;
					// The loop body runs the GetComponent lookup. Everything in the increment
					// clause then runs after it for each element, in order: mark as target, show
					// the HUD indicator, tag as "Enemy", rescan offscreen targets, then advance.
					// Unlike the other structure groups, every element here is tagged "Enemy",
					// including master structures. An empty array runs no iterations and still
					// marks the group active.
					for (; index < length; structureManager.IsTarget = true, structureManager.HUDIndicatorOn(), self.EnemyStructures1[self.Count].tag = "Enemy", self.OffscreenIndicators.FindOffscreenTargets(), self.Count = self.Count + 1, index++) structureManager=(EnemyStructureManager)self.EnemyStructures1[self.Count].GetComponent(typeof(EnemyStructureManager));
					// The enemy list is refreshed only when updateStructures is set. Otherwise the
					// newly tagged structures wait for some other refresh.
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				// Clears the clip first, as the other groups do, then sets this group's own clip.
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure1MsgsCharacter);
				self.Msgs=self.Structure1Msgs;
				self.MMsgSound=self.Structure1MsgsAudio;
				self.CurrentObjective=self.Structure1Objective;
				self.MsgTimes=self.Structure1MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure2Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure2Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure2Generator.Structure2Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure2Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal HUDIndicator indicator;
			internal MechMovementMotor motor;
			internal MechAnimation mechAnimation;
			internal Animation animationComponent;
			internal Transform aiChild;
			internal Transform patrolChild;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure2Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// One-shot guard. A repeated start only finishes the coroutine.
					if (self.Structure2Active)
					{
						YieldDefault(1);
						return false;
					}
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure2Active=true;
					// Count is reset because every structure group reuses the same manager field
					// as its array cursor.
					self.Count=0;
					index=0;
					structures=self.EnemyStructures2;
					length=((System.Array)structures).Length;
					while (index<length)
					{
						structureManager=(EnemyStructureManager)self.EnemyStructures2[self.Count].GetComponent(typeof(EnemyStructureManager));
						structureManager.IsTarget=true;
						structureManager.HUDIndicatorOn();
						// The indicator is read before the tag logic because its Target decides
						// which object receives the "Enemy" tag.
						indicator=(HUDIndicator)self.EnemyStructures2[self.Count].GetComponent(typeof(HUDIndicator));
						// Only elements carrying a MechMovementMotor are treated as walkers. Their
						// motor, animation scripts and the "AI" and "AIPatrol" children are
						// switched on here, so walkers stay still until their group is activated.
						// Each walker needs those children, because FindChild returns null when a
						// name is missing.
						if ((MechMovementMotor)self.EnemyStructures2[self.Count].GetComponent(typeof(MechMovementMotor))!=null)
						{
							motor=(MechMovementMotor)self.EnemyStructures2[self.Count].GetComponent(typeof(MechMovementMotor));
							motor.enabled=true;
							// GetComponentInChildren also searches the object itself, so
							// MechAnimation and Animation can sit on the root or on any active
							// child.
							mechAnimation=(MechAnimation)self.EnemyStructures2[self.Count].GetComponentInChildren(typeof(MechAnimation));
							mechAnimation.enabled=true;
							animationComponent=(Animation)self.EnemyStructures2[self.Count].GetComponentInChildren(typeof(Animation));
							animationComponent.enabled=true;
							aiChild=self.EnemyStructures2[self.Count].transform.FindChild("AI");
							aiChild.gameObject.SetActive(true);
							patrolChild=self.EnemyStructures2[self.Count].transform.FindChild("AIPatrol");
							patrolChild.gameObject.SetActive(true);
						}
						// Master structures are never retagged here.
						if (!(structureManager.IsMasterStructure))
						{
							self.EnemyStructures2[self.Count].tag="Enemy";
							// When the indicator points at a separate target object, that object
							// takes the "Enemy" tag and the structure itself becomes "Untagged",
							// so tag-based searches find one entry per structure.
							if (indicator.Target!=null)
							{
								self.EnemyStructures2[self.Count].tag="Untagged";
								indicator.Target.gameObject.tag="Enemy";
							}
						}
						// The offscreen rescan runs after each retag so the indicator list follows
						// the new tags.
						self.OffscreenIndicators.FindOffscreenTargets();
						self.Count=self.Count+1;
						index++;
					}
					// The active-enemy list is refreshed once after the whole group, and only when
					// updateStructures is set.
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				// Waits one frame at a time until the current message set ends, resuming at case 2
				// without reactivating structures.
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				// Clears the clip first so a null Structure2MsgsAudio cannot leave an earlier
				// briefing's sound assigned.
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure2MsgsCharacter);
				self.Msgs=self.Structure2Msgs;
				self.MMsgSound=self.Structure2MsgsAudio;
				self.CurrentObjective=self.Structure2Objective;
				self.MsgTimes=self.Structure2MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure3Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure3Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure3Generator.Structure3Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure3Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal HUDIndicator indicator;
			internal MechMovementMotor motor;
			internal MechAnimation mechAnimation;
			internal Animation animationComponent;
			internal Transform aiChild;
			internal Transform patrolChild;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure3Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same sequence as the second structure group, applied to EnemyStructures3.
					if (self.Structure3Active)
					{
						YieldDefault(1);
						return false;
					}
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure3Active=true;
					self.Count=0;
					index=0;
					structures=self.EnemyStructures3;
					length=((System.Array)structures).Length;
					while (index<length)
					{
						structureManager=(EnemyStructureManager)self.EnemyStructures3[self.Count].GetComponent(typeof(EnemyStructureManager));
						structureManager.IsTarget=true;
						structureManager.HUDIndicatorOn();
						indicator=(HUDIndicator)self.EnemyStructures3[self.Count].GetComponent(typeof(HUDIndicator));
						if ((MechMovementMotor)self.EnemyStructures3[self.Count].GetComponent(typeof(MechMovementMotor))!=null)
						{
							motor=(MechMovementMotor)self.EnemyStructures3[self.Count].GetComponent(typeof(MechMovementMotor));
							motor.enabled=true;
							mechAnimation=(MechAnimation)self.EnemyStructures3[self.Count].GetComponentInChildren(typeof(MechAnimation));
							mechAnimation.enabled=true;
							animationComponent=(Animation)self.EnemyStructures3[self.Count].GetComponentInChildren(typeof(Animation));
							animationComponent.enabled=true;
							aiChild=self.EnemyStructures3[self.Count].transform.FindChild("AI");
							aiChild.gameObject.SetActive(true);
							patrolChild=self.EnemyStructures3[self.Count].transform.FindChild("AIPatrol");
							patrolChild.gameObject.SetActive(true);
						}
						if (!(structureManager.IsMasterStructure))
						{
							self.EnemyStructures3[self.Count].tag="Enemy";
							if (indicator.Target!=null)
							{
								self.EnemyStructures3[self.Count].tag="Untagged";
								indicator.Target.gameObject.tag="Enemy";
							}
						}
						self.OffscreenIndicators.FindOffscreenTargets();
						self.Count=self.Count+1;
						index++;
					}
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure3MsgsCharacter);
				self.Msgs=self.Structure3Msgs;
				self.MMsgSound=self.Structure3MsgsAudio;
				self.CurrentObjective=self.Structure3Objective;
				self.MsgTimes=self.Structure3MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure4Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure4Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure4Generator.Structure4Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure4Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal HUDIndicator indicator;
			internal MechMovementMotor motor;
			internal MechAnimation mechAnimation;
			internal Animation animationComponent;
			internal Transform aiChild;
			internal Transform patrolChild;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure4Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same sequence as the second structure group, applied to EnemyStructures4.
					if (self.Structure4Active)
					{
						YieldDefault(1);
						return false;
					}
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure4Active=true;
					self.Count=0;
					index=0;
					structures=self.EnemyStructures4;
					length=((System.Array)structures).Length;
					while (index<length)
					{
						structureManager=(EnemyStructureManager)self.EnemyStructures4[self.Count].GetComponent(typeof(EnemyStructureManager));
						structureManager.IsTarget=true;
						structureManager.HUDIndicatorOn();
						indicator=(HUDIndicator)self.EnemyStructures4[self.Count].GetComponent(typeof(HUDIndicator));
						if ((MechMovementMotor)self.EnemyStructures4[self.Count].GetComponent(typeof(MechMovementMotor))!=null)
						{
							motor=(MechMovementMotor)self.EnemyStructures4[self.Count].GetComponent(typeof(MechMovementMotor));
							motor.enabled=true;
							mechAnimation=(MechAnimation)self.EnemyStructures4[self.Count].GetComponentInChildren(typeof(MechAnimation));
							mechAnimation.enabled=true;
							animationComponent=(Animation)self.EnemyStructures4[self.Count].GetComponentInChildren(typeof(Animation));
							animationComponent.enabled=true;
							aiChild=self.EnemyStructures4[self.Count].transform.FindChild("AI");
							aiChild.gameObject.SetActive(true);
							patrolChild=self.EnemyStructures4[self.Count].transform.FindChild("AIPatrol");
							patrolChild.gameObject.SetActive(true);
						}
						if (!(structureManager.IsMasterStructure))
						{
							self.EnemyStructures4[self.Count].tag="Enemy";
							if (indicator.Target!=null)
							{
								self.EnemyStructures4[self.Count].tag="Untagged";
								indicator.Target.gameObject.tag="Enemy";
							}
						}
						self.OffscreenIndicators.FindOffscreenTargets();
						self.Count=self.Count+1;
						index++;
					}
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure4MsgsCharacter);
				self.Msgs=self.Structure4Msgs;
				self.MMsgSound=self.Structure4MsgsAudio;
				self.CurrentObjective=self.Structure4Objective;
				self.MsgTimes=self.Structure4MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure5Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure5Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure5Generator.Structure5Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure5Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal HUDIndicator indicator;
			internal MechMovementMotor motor;
			internal MechAnimation mechAnimation;
			internal Animation animationComponent;
			internal Transform aiChild;
			internal Transform patrolChild;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure5Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same sequence as the second structure group, applied to EnemyStructures5.
					if (self.Structure5Active)
					{
						YieldDefault(1);
						return false;
					}
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure5Active=true;
					self.Count=0;
					index=0;
					structures=self.EnemyStructures5;
					length=((System.Array)structures).Length;
					while (index<length)
					{
						structureManager=(EnemyStructureManager)self.EnemyStructures5[self.Count].GetComponent(typeof(EnemyStructureManager));
						structureManager.IsTarget=true;
						structureManager.HUDIndicatorOn();
						indicator=(HUDIndicator)self.EnemyStructures5[self.Count].GetComponent(typeof(HUDIndicator));
						if ((MechMovementMotor)self.EnemyStructures5[self.Count].GetComponent(typeof(MechMovementMotor))!=null)
						{
							motor=(MechMovementMotor)self.EnemyStructures5[self.Count].GetComponent(typeof(MechMovementMotor));
							motor.enabled=true;
							mechAnimation=(MechAnimation)self.EnemyStructures5[self.Count].GetComponentInChildren(typeof(MechAnimation));
							mechAnimation.enabled=true;
							animationComponent=(Animation)self.EnemyStructures5[self.Count].GetComponentInChildren(typeof(Animation));
							animationComponent.enabled=true;
							aiChild=self.EnemyStructures5[self.Count].transform.FindChild("AI");
							aiChild.gameObject.SetActive(true);
							patrolChild=self.EnemyStructures5[self.Count].transform.FindChild("AIPatrol");
							patrolChild.gameObject.SetActive(true);
						}
						if (!(structureManager.IsMasterStructure))
						{
							self.EnemyStructures5[self.Count].tag="Enemy";
							if (indicator.Target!=null)
							{
								self.EnemyStructures5[self.Count].tag="Untagged";
								indicator.Target.gameObject.tag="Enemy";
							}
						}
						self.OffscreenIndicators.FindOffscreenTargets();
						self.Count=self.Count+1;
						index++;
					}
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure5MsgsCharacter);
				self.Msgs=self.Structure5Msgs;
				self.MMsgSound=self.Structure5MsgsAudio;
				self.CurrentObjective=self.Structure5Objective;
				self.MsgTimes=self.Structure5MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class Structure6Generator : Boo.Lang.GenericGenerator<object>
	{
		internal MissionManager self;
		public Structure6Generator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new MissionManager.Structure6Generator.Structure6Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Structure6Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal GameObject structure;
			internal EnemyStructureManager structureManager;
			internal HUDIndicator indicator;
			internal MechMovementMotor motor;
			internal MechAnimation mechAnimation;
			internal Animation animationComponent;
			internal Transform aiChild;
			internal Transform patrolChild;
			internal int index;
			internal GameObject[] structures;
			internal int length;
			internal MissionManager self;
			public Structure6Enumerator(MissionManager self_)
			{
				self = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					// Same sequence as the second structure group, applied to EnemyStructures6.
					if (self.Structure6Active)
					{
						YieldDefault(1);
						return false;
					}
					if (!(self.PlayerCMD.AttackingGround))
					{
						self.PlayerCMD.AttackingGround=true;
						self.PlayerCMD.WingmanHold();
					}
					self.Structure6Active=true;
					self.Count=0;
					index=0;
					structures=self.EnemyStructures6;
					length=((System.Array)structures).Length;
					while (index<length)
					{
						structureManager=(EnemyStructureManager)self.EnemyStructures6[self.Count].GetComponent(typeof(EnemyStructureManager));
						structureManager.IsTarget=true;
						structureManager.HUDIndicatorOn();
						indicator=(HUDIndicator)self.EnemyStructures6[self.Count].GetComponent(typeof(HUDIndicator));
						if ((MechMovementMotor)self.EnemyStructures6[self.Count].GetComponent(typeof(MechMovementMotor))!=null)
						{
							motor=(MechMovementMotor)self.EnemyStructures6[self.Count].GetComponent(typeof(MechMovementMotor));
							motor.enabled=true;
							mechAnimation=(MechAnimation)self.EnemyStructures6[self.Count].GetComponentInChildren(typeof(MechAnimation));
							mechAnimation.enabled=true;
							animationComponent=(Animation)self.EnemyStructures6[self.Count].GetComponentInChildren(typeof(Animation));
							animationComponent.enabled=true;
							aiChild=self.EnemyStructures6[self.Count].transform.FindChild("AI");
							aiChild.gameObject.SetActive(true);
							patrolChild=self.EnemyStructures6[self.Count].transform.FindChild("AIPatrol");
							patrolChild.gameObject.SetActive(true);
						}
						if (!(structureManager.IsMasterStructure))
						{
							self.EnemyStructures6[self.Count].tag="Enemy";
							if (indicator.Target!=null)
							{
								self.EnemyStructures6[self.Count].tag="Untagged";
								indicator.Target.gameObject.tag="Enemy";
							}
						}
						self.OffscreenIndicators.FindOffscreenTargets();
						self.Count=self.Count+1;
						index++;
					}
					if (self.updateStructures)
					{
						self.SceneManager.UpdateActiveEnemies();
					}
					break;
				}
				if (self.PlayingMSGS)
				{
					return YieldDefault(2);
				}
				self.MMsgSound = null;
				self.Portrait=Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, self.Structure6MsgsCharacter);
				self.Msgs=self.Structure6Msgs;
				self.MMsgSound=self.Structure6MsgsAudio;
				self.CurrentObjective=self.Structure6Objective;
				self.MsgTimes=self.Structure6MsgTimes;
				if (!(self.PlayingMSGS))
				{
					self.StartCoroutine_Auto(self.PlayMsgs());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

#if MISSIONMANAGER_MESSAGEGENERATOR // unfinished: its enumerator has no MoveNext, and nothing uses it
	[System.Serializable]
	internal sealed partial class MessageGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal MissionManager self;
		public MessageGenerator(MissionManager self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MissionManager.MessageGenerator.MessageEnumerator(self);
		}
		[System.Serializable]
		internal sealed partial class MessageEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Iteration state for the message coroutine, kept in fields so it survives between
			/// MoveNext calls. Each resume after a WaitForSeconds continues from these values.
			/// </summary>
			internal int msgIndex;
			internal string msg;
			internal int loopIndex;
			internal string[] msgArray;
			internal int msgCount;
			internal MissionManager self;
			public MessageEnumerator(MissionManager self_)
			{
				self = self_;
			}
		}
	}
#endif
}
