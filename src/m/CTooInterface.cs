/*
 * Turns one input device's raw buttons and axes into per-control states each frame. Bindings are
 * installed with SetBinding, SetAxisBinding or BindDefaultKeys. ProcessBindings then compiles them
 * into per-set tables and masks, and Poll reads the device, or a shared instance's arrays, and
 * resolves each control against those tables. Controls in one set compete, so other bound buttons
 * or axes being pressed can block a control or drop it for the frame. ProcessBindings must run
 * again after bindings change and before the next Poll.
 */
using UnityEngine;

namespace m
{
	public partial class CTooInterface
	{
		/// <summary>
		/// Device kind chosen in the constructor: gev for gk.gev, gud for gk.gew and gk.gex, gue
		/// for any other gk. Poll uses the int-array masks only for gud.
		/// </summary>
		public enum c
		{
			gev,
			gud,
			gue
		}

		/// <summary>
		/// A button's or axis's state in a set's table: 0 unbound, gto excluded by a gtc control,
		/// then bound, bound by a gtf control, axis bound positive, axis bound negative; 6 is an
		/// axis bound both ways.
		/// </summary>
		public enum a
		{
			gto = 1,
			gtp,
			gtq,
			gtr,
			gts
		}

		public partial class ControlSet
		{
			/// <summary>
			/// One entry per button, indexed by offset from baseKey and rebuilt by ProcessBindings;
			/// Poll reads it to sort pressed buttons into the masks below.
			/// </summary>
			public a[] gtv;

			/// <summary>
			/// Per-axis counterpart of gtv; it stays null when the device has no axis names.
			/// </summary>
			public a[] gtu;

			/// <summary>
			/// Bit j is set when button j is pressed and not gto. Used only when ejj is gud.
			/// </summary>
			public int[] activeMask;

			/// <summary>
			/// Like activeMask, but also without gtq buttons, so ordinary controls don't fire on
			/// keys claimed by gtf controls.
			/// </summary>
			public int[] nonExclusiveMask;

			/// <summary>
			/// Every pressed button with any table entry, gto included; gte controls test against
			/// this.
			/// </summary>
			public int[] heldMask;

			/// <summary>
			/// Bit per axis index past deadZone; axisMoved includes gto axes, axisActive leaves
			/// them out.
			/// </summary>
			public long axisActive;

			public long axisMoved;

			/// <summary>
			/// 64-bit counterparts of the int masks, used when ejj isn't gud.
			/// </summary>
			public long buttonActive;

			public long buttonHeld;

			public long buttonNonExclusive;

			public int exclusiveKeyCount;

			/// <summary>
			/// Button indices bound by gtf controls in this set; Poll counts how many are held to
			/// block ordinary controls.
			/// </summary>
			public int[] exclusiveKeys = new int[8];
		}

		public gk guj;

		public c ejj;

		public string name;

		public InputControl[] controls;

		/// <summary>
		/// Poll treats an axis as moving only when Abs(value) &gt; deadZone, while a control's
		/// state turns on at exactly deadZone.
		/// </summary>
		public float deadZone;

		/// <summary>
		/// KeyCode of button index 0; bindings hold absolute key codes, and subtracting baseKey
		/// gives the index into buttonStates and gtv.
		/// </summary>
		public KeyCode baseKey;

		public string[] axisNames;

		/// <summary>
		/// Shared by reference with source when one is given, so both instances see the same
		/// presses.
		/// </summary>
		public bool[] buttonStates;

		public float[] axisValues;

		public ControlSet[] sets;

		public bool enabled;

		public bool hasActiveInput;

		public float sensitivity;

		/// <summary>
		/// When set, Poll reads this instance's buttonStates and axisValues instead of the device,
		/// so source must be polled first each frame for fresh values.
		/// </summary>
		private CTooInterface source;

		/// <summary>
		/// Sizes buttonStates and axisNames from the device type; for gk.gew and gk.gex nothing is
		/// sized here, and with a shared instance the arrays come from it instead.
		/// </summary>
		public CTooInterface(gk type, int controlCount = 14, int setCount = 1, CTooInterface shared = null)
		{
			enabled = true;
			sensitivity = 0.5f;
			guj = type;
			controls = new InputControl[controlCount];
			source = shared;
			sets = gc.cfv<ControlSet>(setCount, true);
			switch (type)
			{
			case gk.gev:
				ejj = c.gev;
				axisNames = new string[] { "Mouse X", "Mouse Y" };
				buttonStates = new bool[7];
				baseKey = KeyCode.Mouse0;
				break;
			case gk.gew:
			case gk.gex:
				ejj = c.gud;
				if (source == null)
				{
					buttonStates = new bool[320];
				}
				break;
			default:
			{
				// Joysticks get 20 button slots each from KeyCode 350; for example, a type of 4
				// gives joystick 1 and baseKey 370.
				int joystick = (int)type - 3;
				ejj = c.gue;
				if (source == null)
				{
					buttonStates = new bool[20];
					baseKey = (KeyCode)(350 + joystick * 20);
				}
				axisNames = new string[10];
				for (int i = 0; i < axisNames.Length; i++)
				{
					axisNames[i] = hf.ctd(joystick, i);
				}
				break;
			}
			}
			// Overrides any arrays built above, so a shared instance always uses the source's
			// button states, base key and axis values.
			if (shared != null)
			{
				buttonStates = shared.buttonStates;
				baseKey = shared.baseKey;
				axisValues = shared.axisValues;
			}
			else if (axisNames != null)
			{
				// Axis membership is kept as bits of the int axisMask, which holds at most 32.
				Guard.dvv(axisNames.Length <= 32, "Can't have more than 32 axis on a controller !");
				axisValues = new float[axisNames.Length];
			}
		}

		/// <summary>
		/// Rebuilds every set's button and axis tables from scratch, then walks the controls in
		/// array order. A non-gtf control only gets gtg if a gtf control earlier in the array
		/// already marked its button, so control order matters.
		/// </summary>
		public void ProcessBindings()
		{
			for (int i = 0; i < sets.Length; i++)
			{
				ControlSet set = sets[i];
				if (axisNames != null)
				{
					if (set.gtu == null)
					{
						set.gtu = new a[axisNames.Length];
					}
					else
					{
						gc.cgg(set.gtu);
					}
				}
				if (set.activeMask == null)
				{
					// One int per 32 buttons, rounded up; for example, 320 buttons give 10 ints,
					// and 20 or 7 give 1.
					set.activeMask = new int[(buttonStates.Length + 31) / 32];
					set.heldMask = new int[set.activeMask.Length];
					set.nonExclusiveMask = new int[set.activeMask.Length];
					set.gtv = new a[buttonStates.Length];
				}
				else
				{
					gc.cgg(set.gtv);
				}
				set.exclusiveKeyCount = 0;
				gc.cga(set.exclusiveKeys, -1, -1);
			}
			for (int j = 0; j < controls.Length; j++)
			{
				InputControl control = controls[j];
				if (control == null)
				{
					continue;
				}
				ControlSet controlSet = sets[control.setIndex];
				InputBinding binding = control.binding;
				// Cleared first because gtg is recomputed below for this binding pass.
				control.ClearFlag(InputControl.c.gtg);
				if (binding.keyCodes != null)
				{
					if (binding.keyMask == null)
					{
						binding.keyMask = new int[(buttonStates.Length + 31) / 32];
					}
					else
					{
						gc.cgg(binding.keyMask);
					}
					binding.keyMask64 = 0L;
					for (int k = 0; k < binding.keyCodes.Length; k++)
					{
						// Key codes must lie in [baseKey, baseKey + buttonStates.Length) or the
						// table lookups go out of range.
						int button = binding.keyCodes[k] - (int)baseKey;
						bool excluded = false;
						// gtc keys are marked gto and kept out of keyMask; Poll checks them
						// directly against buttonStates instead.
						if (control.HasFlag(InputControl.c.gtc))
						{
							controlSet.gtv[button] = a.gto;
							excluded = true;
						}
						if (control.HasFlag(InputControl.c.gtf))
						{
							if (controlSet.gtv[button] != a.gto)
							{
								controlSet.gtv[button] = a.gtq;
							}
							// exclusiveKeys holds only 8 entries, so more than 8 gtf keys in one
							// set would overflow it.
							controlSet.exclusiveKeys[controlSet.exclusiveKeyCount++] = button;
						}
						else if (controlSet.gtv[button] == a.gtq)
						{
							// An ordinary control sharing a button with a gtf control is tested
							// like a gtf control in Poll, against activeMask rather than
							// nonExclusiveMask.
							control.Set(InputControl.c.gtg);
						}
						// Any button still unclaimed is marked plainly bound.
						if (controlSet.gtv[button] == 0)
						{
							controlSet.gtv[button] = a.gtp;
						}
						if (!excluded)
						{
							binding.keyMask[button / 32] |= 1 << (button & 0x1F);
							// keyMask64 covers only button indices 0 to 63, which is all Poll's
							// long masks can test.
							if (button < 64)
							{
								binding.keyMask64 |= 1L << button;
							}
						}
					}
				}
				if (binding.axisCodes != null)
				{
					binding.axisMask = 0;
					for (int l = 0; l < binding.axisCodes.Length; l++)
					{
						int axis = Mathf.Abs(binding.axisCodes[l]) - 1;
						binding.axisMask |= 1 << axis;
						if (control.HasFlag(InputControl.c.gtc))
						{
							controlSet.gtu[axis] = a.gto;
						}
						else if (controlSet.gtu[axis] != a.gto)
						{
							if (binding.axisCodes[l] > 0)
							{
								// Both directions on one axis merge into 6; for example, one
								// control bound to +axis 2 and another to -axis 2 gives gtr, then
								// 6.
								controlSet.gtu[axis] = controlSet.gtu[axis] != a.gts && controlSet.gtu[axis] != (a)6 ? a.gtr : (a)6;
							}
							else
							{
								controlSet.gtu[axis] = controlSet.gtu[axis] != a.gtr && controlSet.gtu[axis] != (a)6 ? a.gts : (a)6;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives the first Min(controls.Length, 14) controls a fixed key each, creating controls
		/// that don't exist yet.
		/// </summary>
		public void BindDefaultKeys()
		{
			KeyCode[] defaultKeys = new KeyCode[]
			{
				KeyCode.Keypad8,
				KeyCode.Keypad5,
				KeyCode.Keypad4,
				KeyCode.Keypad6,
				KeyCode.A,
				KeyCode.S,
				KeyCode.D,
				KeyCode.F,
				KeyCode.Z,
				KeyCode.X,
				KeyCode.C,
				KeyCode.V,
				KeyCode.Return,
				KeyCode.Space
			};
			for (int i = 0; i < Mathf.Min(controls.Length, defaultKeys.Length); i++)
			{
				if (controls[i] != null)
				{
					// Only keyCodes is replaced, so an existing control keeps its flags, set index
					// and any axisCodes.
					controls[i].binding.Set(defaultKeys[i]);
				}
				else
				{
					controls[i] = new InputControl(defaultKeys[i]);
				}
			}
		}

		/// <summary>
		/// An unknown name, or a device without axes, logs a warning and falls back to axis 0.
		/// </summary>
		public int GetAxisIndex(string axisName)
		{
			if (axisNames == null)
			{
				Debug.LogWarningFormat("Interface {0} doesn't have any axis (asked for '{1}')\n", guj, axisName);
				return 0;
			}
			for (int i = 0; i < axisNames.Length; i++)
			{
				if (axisNames[i] == axisName)
				{
					return i;
				}
			}
			Debug.LogWarningFormat("Interface {0} doesn't have the axis '{1}'\n", guj, axisName);
			return 0;
		}

		/// <summary>
		/// Out-of-range indices, negative ones included through the uint cast, are ignored. Flags
		/// are OR-ed into the control's existing flags and never cleared here.
		/// </summary>
		public void SetBinding(int index, InputBinding binding, InputControl.c flags = default(InputControl.c), int setIndex = 0)
		{
			if ((uint)index >= controls.Length)
			{
				return;
			}
			if (controls[index] == null)
			{
				controls[index] = new InputControl();
			}
			// A bkf control is always analog as well.
			if ((flags & InputControl.c.bkf) != 0)
			{
				flags |= InputControl.c.gtb;
			}
			controls[index].Set(flags);
			controls[index].binding = binding;
			controls[index].setIndex = setIndex;
			// The binding's key codes are taken as offsets from baseKey and converted in place, so
			// the same binding object should not be passed twice.
			if (binding.keyCodes != null)
			{
				for (int i = 0; i < binding.keyCodes.Length; i++)
				{
					binding.keyCodes[i] += (int)baseKey;
				}
			}
		}

		/// <summary>
		/// The axis is looked up by name; an unknown name binds axis 0.
		/// </summary>
		public void SetAxisBinding(int index, string axisName, bool negative = false, InputControl.c flags = default(InputControl.c), int setIndex = 0)
		{
			if ((uint)index >= controls.Length)
			{
				return;
			}
			if (controls[index] == null)
			{
				controls[index] = new InputControl();
			}
			if ((flags & InputControl.c.bkf) != 0)
			{
				flags |= InputControl.c.gtb;
			}
			controls[index].Set(flags);
			controls[index].binding = new InputBinding(GetAxisIndex(axisName), negative);
			controls[index].setIndex = setIndex;
		}

		/// <summary>
		/// Returns 0 for an unknown or blocked control unless ignoreBlocked is set; a blocked
		/// control still gets its state computed in Poll.
		/// </summary>
		public int GetState(int index, bool ignoreBlocked = false)
		{
			if ((uint)index < controls.Length && controls[index] != null)
			{
				if (!ignoreBlocked && controls[index].blocked)
				{
					return 0;
				}
				return controls[index].state;
			}
			return 0;
		}

		public float GetAxisValue(int index)
		{
			if ((uint)index < controls.Length && controls[index] != null)
			{
				return controls[index].value;
			}
			return 0f;
		}

		public InputControl.b GetControlState(int index)
		{
			if ((uint)index >= controls.Length)
			{
				return InputControl.b.gsy;
			}
			InputControl control = controls[index];
			if (control == null)
			{
				return InputControl.b.gsy;
			}
			Guard.dvv(control.state == 1 || control.state == 0, string.Empty);
			// For example, pressed this poll but not the last gives 2, held gives 3, and just
			// released gives 1.
			return (InputControl.b)((control.state << 1) + control.previousState);
		}

		/// <summary>
		/// Clears every set's masks, fills them from this frame's button and axis readings, then
		/// resolves each control in turn. A control that fails a gate keeps state 0 and value 0 for
		/// the frame.
		/// </summary>
		public bool Poll()
		{
			float value = 0f;
			for (int i = 0; i < sets.Length; i++)
			{
				ControlSet set = sets[i];
				gc.cgg(set.activeMask);
				gc.cgg(set.heldMask);
				gc.cgg(set.nonExclusiveMask);
				set.axisActive = set.axisMoved = 0L;
				set.buttonActive = set.buttonHeld = set.buttonNonExclusive = 0L;
			}
			hasActiveInput = false;
			// Keyboard-kind devices have 320 buttons, too many for one long, so they use the int
			// arrays.
			bool useLongMasks = ejj != c.gud;
			if (source == null)
			{
				int buttonCount = buttonStates.Length;
				for (int j = 0; j < buttonCount; j++)
				{
					if (ejj == c.gud && j == 313)
					{
						continue;
					}
					// Stores the raw press in buttonStates for any sharing instances, then records
					// it only in sets where the button is bound.
					buttonStates[j] = hf.csj((KeyCode)((int)baseKey + j));
					if (!buttonStates[j])
					{
						continue;
					}
					for (int k = 0; k < sets.Length; k++)
					{
						ControlSet set = sets[k];
						if (set.gtv[j] == 0)
						{
							continue;
						}
						// gto buttons go only into held masks, gtq buttons into held and active,
						// and all other bound buttons into all three.
						if (useLongMasks)
						{
							if (set.gtv[j] != a.gto)
							{
								set.buttonActive |= 1L << j;
								if (set.gtv[j] != a.gtq)
								{
									set.buttonNonExclusive |= 1L << j;
								}
							}
							set.buttonHeld |= 1L << j;
						}
						else
						{
							if (set.gtv[j] != a.gto)
							{
								set.activeMask[j >> 5] |= 1 << (j & 0x1F);
								if (set.gtv[j] != a.gtq)
								{
									set.nonExclusiveMask[j >> 5] |= 1 << (j & 0x1F);
								}
							}
							set.heldMask[j >> 5] |= 1 << (j & 0x1F);
						}
					}
				}
				if (axisNames != null)
				{
					for (int axis = 0; axis < axisNames.Length; axis++)
					{
						// The raw reading is stored even inside the dead zone, so conflict checks
						// and control values below use it.
						value = axisValues[axis] = hf.ctf(axisNames[axis]);
						if (!(Mathf.Abs(value) > deadZone))
						{
							continue;
						}
						for (int s = 0; s < sets.Length; s++)
						{
							ControlSet set = sets[s];
							if (set.gtu[axis] != a.gto)
							{
								set.axisActive |= 1L << axis;
							}
							set.axisMoved |= 1L << axis;
						}
					}
				}
			}
			else
			{
				// Same classification as above, but from arrays the source instance filled.
				int buttonCount = buttonStates.Length;
				for (int j = 0; j < buttonCount; j++)
				{
					if (!buttonStates[j])
					{
						continue;
					}
					for (int k = 0; k < sets.Length; k++)
					{
						ControlSet set = sets[k];
						if (set.gtv[j] == 0)
						{
							continue;
						}
						if (useLongMasks)
						{
							if (set.gtv[j] != a.gto)
							{
								set.buttonActive |= 1L << j;
								if (set.gtv[j] != a.gtq)
								{
									set.buttonNonExclusive |= 1L << j;
								}
							}
							set.buttonHeld |= 1L << j;
						}
						else
						{
							if (set.gtv[j] != a.gto)
							{
								set.activeMask[j >> 5] |= 1 << (j & 0x1F);
								if (set.gtv[j] != a.gtq)
								{
									set.nonExclusiveMask[j >> 5] |= 1 << (j & 0x1F);
								}
							}
							set.heldMask[j >> 5] |= 1 << (j & 0x1F);
						}
					}
				}
				if (axisNames != null)
				{
					for (int axis = 0; axis < axisNames.Length; axis++)
					{
						value = axisValues[axis];
						if (!(Mathf.Abs(value) > deadZone))
						{
							continue;
						}
						for (int s = 0; s < sets.Length; s++)
						{
							ControlSet set = sets[s];
							if (set.gtu[axis] != a.gto)
							{
								set.axisActive |= 1L << axis;
							}
							set.axisMoved |= 1L << axis;
						}
					}
				}
			}
			for (int n = 0; n < controls.Length; n++)
			{
				InputControl control = controls[n];
				if (control == null)
				{
					continue;
				}
				// Saved before reset so GetControlState can report the previous poll's state.
				control.previousState = control.state;
				control.state = 0;
				control.value = 0f;
				control.blocked = false;
				InputBinding binding = control.binding;
				ControlSet set = sets[control.setIndex];
				long activeButtons = 0L;
				// gte controls count gto axes as moved; others count only non-gto axes.
				long activeAxes = control.HasFlag(InputControl.c.gte) ? set.axisMoved : set.axisActive;
				// Digital axis controls need every bound axis past deadZone; gtb controls skip
				// this gate and always reach the value step.
				if (binding.axisCodes != null && !control.HasFlag(InputControl.c.gtb) && (binding.axisMask & activeAxes) != binding.axisMask)
				{
					continue;
				}
				// bkf and gtc controls need all their keys held in raw buttonStates, since gtc
				// keys are left out of keyMask.
				if (control.HasFlag(InputControl.c.bkf | InputControl.c.gtc))
				{
					if (binding.keyCodes != null)
					{
						int key;
						for (key = 0; key < binding.keyCodes.Length && buttonStates[binding.keyCodes[key] - (int)baseKey]; key++)
						{
						}
						if (key < binding.keyCodes.Length)
						{
							continue;
						}
					}
				}
				else if (binding.keyMask != null)
				{
					if (useLongMasks)
					{
						// gte tests held buttons, gtf and gtg test active ones, and ordinary
						// controls test only non-exclusive ones; every bit of keyMask64 must be
						// present.
						activeButtons = control.HasFlag(InputControl.c.gte) ? set.buttonHeld : control.HasFlag(InputControl.c.gtf | InputControl.c.gtg) ? set.buttonActive : set.buttonNonExclusive;
						if ((binding.keyMask64 & activeButtons) != binding.keyMask64)
						{
							continue;
						}
					}
					else
					{
						int[] masks = control.HasFlag(InputControl.c.gte) ? set.heldMask : control.HasFlag(InputControl.c.gtf | InputControl.c.gtg) ? set.activeMask : set.nonExclusiveMask;
						// Array-mask counterpart of the test above.
						if (!il.djh(binding.keyMask, masks))
						{
							continue;
						}
					}
				}
				control.conflictCount = 0;
				if (axisNames != null && !control.HasFlag(InputControl.c.gtc))
				{
					int axisConflicts = 0;
					for (int axis = 0; axis < axisNames.Length; axis++)
					{
						// Only axes that some binding uses (gtp or above) count toward
						// conflicts. An axis bound in one direction is ignored while it is pushed
						// the other way.
						if (set.gtu[axis] < a.gtp)
						{
							continue;
						}
						if (set.gtu[axis] == a.gtr)
						{
							if (axisValues[axis] < 0f)
							{
								continue;
							}
						}
						else if (set.gtu[axis] == a.gts && axisValues[axis] > 0f)
						{
							continue;
						}
						// Counts bound axes that are active but not part of this binding.
						if ((binding.axisMask & (1 << axis)) == 0 && (activeAxes & (1 << axis)) != 0L)
						{
							axisConflicts++;
						}
					}
					// More than four such axes drops the control for this frame; one to four only
					// blocks it.
					if (axisConflicts > 4)
					{
						continue;
					}
					if (axisConflicts > 0)
					{
						control.blocked = true;
						control.conflictCount = axisConflicts;
					}
				}
				if (binding.keyCodes != null && !control.HasFlag(InputControl.c.bkf | InputControl.c.gtc))
				{
					if (useLongMasks)
					{
						int buttonConflicts = 0;
						for (int button = 0; button < buttonStates.Length; button++)
						{
							// Counts bound buttons, gtq ones included, that are pressed but
							// outside this binding; for example, the control's own key plus two
							// other bound keys gives 2.
							if (set.gtv[button] >= a.gtp && (binding.keyMask64 & (1L << button)) == 0L && (activeButtons & (1L << button)) != 0L)
							{
								buttonConflicts++;
							}
						}
						if (buttonConflicts > 6)
						{
							continue;
						}
						if (buttonConflicts > 0)
						{
							// A button count replaces any axis count recorded above.
							control.blocked = true;
							control.conflictCount = buttonConflicts;
						}
					}
					else if (!control.HasFlag(InputControl.c.gtf | InputControl.c.gtg))
					{
						// Keyboard-kind path: ordinary controls are blocked while gtf keys are
						// held, and dropped when more than two are held.
						int heldExclusive = 0;
						for (int exclusive = 0; exclusive < set.exclusiveKeyCount; exclusive++)
						{
							if (buttonStates[set.exclusiveKeys[exclusive]])
							{
								heldExclusive++;
							}
						}
						if (heldExclusive > 2)
						{
							continue;
						}
						if (heldExclusive > 0)
						{
							control.blocked = true;
							control.conflictCount = heldExclusive;
						}
					}
				}
				// Only controls that aren't bkf or gtc and aren't blocked mark the device as in
				// use.
				if (!control.HasFlag(InputControl.c.bkf | InputControl.c.gtc) && !control.blocked)
				{
					hasActiveInput = true;
				}
				if (binding.axisCodes != null)
				{
					// Only the first axis code sets the value; the rest only affect the gates
					// above.
					int axisCode = binding.axisCodes[0];
					value = axisValues[Mathf.Abs(axisCode) - 1];
					if (axisCode < 0)
					{
						// With deadZone 0.2 and a reading of -0.5 on a negative binding, a gtb
						// control gets state 1 and value 0.5, and a digital one gets state 1 and
						// value 1. On a positive binding, the same reading gives a gtb control
						// state 0 and value -0.5.
						if (control.HasFlag(InputControl.c.gtb))
						{
							if (value <= -deadZone || (control.HasFlag(InputControl.c.bkf) && CGameSys.m_Menu != gp.dok))
							{
								control.state = 1;
							}
							control.value = 0f - value;
						}
						else if (value <= -deadZone)
						{
							control.state = 1;
							control.value = 1f;
						}
					}
					else if (control.HasFlag(InputControl.c.gtb))
					{
						if (value >= deadZone || (control.HasFlag(InputControl.c.bkf) && CGameSys.m_Menu != gp.dok))
						{
							control.state = 1;
						}
						control.value = value;
					}
					else if (value >= deadZone)
					{
						control.state = 1;
						control.value = 1f;
					}
				}
				else
				{
					// A binding without axis codes that passed the gates above reads as fully
					// pressed, value 1.
					control.state = 1;
					control.value = 1f;
				}
			}
			// Always returns true.
			return true;
		}
	}
}
