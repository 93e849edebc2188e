/*
 * Holds one control's input source, either key codes or a signed axis code, plus the masks that
 * CTooInterface.ProcessBindings builds from them.
 */
using UnityEngine;

public class InputBinding
{
	public int[] keyCodes;

	public int[] axisCodes;

	public int[] keyMask;

	public int axisMask;

	public long keyMask64;

	public InputBinding()
	{
	}

	public InputBinding(KeyCode key)
	{
		Set(key);
	}

	public InputBinding(int key)
	{
		SetKeys(key);
	}

	public InputBinding(int axis, bool negative)
	{
		SetAxis(axis, negative);
	}

	public void Set(KeyCode key)
	{
		keyCodes = new int[] { (int)key };
	}

	public void SetKeys(int key)
	{
		keyCodes = new int[] { key };
	}

	public void SetAxis(int axis, bool negative)
	{
		// Shifted up by one so axis 0 can still carry a sign: axis 0 negative is stored as -1, and
		// ProcessBindings recovers it as Abs(code) - 1.
		axis++;
		axisCodes = new int[] { negative ? -axis : axis };
	}
}
