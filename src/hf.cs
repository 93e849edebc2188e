using UnityEngine;

public static class hf
{
	public static bool csj(KeyCode key)
	{
		return Input.GetKey(key);
	}

	public static float ctf(string axisName)
	{
		return Input.GetAxisRaw(axisName);
	}

	/// <summary>
	/// Joystick axis names as the engine's input settings hold them, both counted from 1.
	/// </summary>
	public static string ctd(int joystick, int axis)
	{
		return "Joystick" + (joystick + 1) + "Axis" + (axis + 1);
	}
}
