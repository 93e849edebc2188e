using UnityEngine;

public partial class InputControl
{
	[System.Flags]
	public enum c
	{
		gtb = 1,
		gtc = 2,
		gte = 4,
		gtf = 8,
		gtg = 16,
		bkf = 32
	}

	/// <summary>
	/// What GetControlState gives: gsy for a missing control, else the state in bit 1 and the
	/// previous state in bit 0.
	/// </summary>
	public enum b
	{
		gsy
	}

	public c gmp;

	public int state;

	public int previousState;

	public int conflictCount;

	public int setIndex;

	public float value;

	public bool blocked;

	public InputBinding binding;

	public InputControl(c flags = default(c))
	{
		Set(flags);
	}

	public InputControl(KeyCode key, c flags = default(c))
	{
		Set(flags);
		binding = new InputBinding(key);
	}

	public bool HasFlag(c flags)
	{
		return (gmp & flags) != 0;
	}

	/// <summary>
	/// Flags are only ever added here; use ClearFlag to remove them. Setting gtc also sets gte.
	/// </summary>
	public void Set(c flags)
	{
		gmp |= flags;
		if ((flags & c.gtc) != 0)
		{
			gmp |= c.gte;
		}
	}

	public void ClearFlag(c flags)
	{
		gmp &= ~flags;
	}

	public bool HasKey(KeyCode key)
	{
		if (binding.keyCodes != null)
		{
			for (int i = 0; i < binding.keyCodes.Length; i++)
			{
				if (binding.keyCodes[i] == (int)key)
				{
					return true;
				}
			}
		}
		return false;
	}
}
