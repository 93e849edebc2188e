// Plain stand-in for the Unity engine, which is not here: only the members that the game's code
// calls. Input answers from keys and axis values set through SetKey and SetAxis in place of devices.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The engine's numbers: keyboard keys below 320, the mouse's buttons from Mouse0 = 323, joystick
	/// N's 20 buttons from 350 + 20 * N.
	/// </summary>
	public enum KeyCode
	{
		Return = 13,
		Space = 32,
		A = 97,
		C = 99,
		D = 100,
		F = 102,
		S = 115,
		V = 118,
		X = 120,
		Z = 122,
		Keypad4 = 260,
		Keypad5 = 261,
		Keypad6 = 262,
		Keypad8 = 264,
		Mouse0 = 323
	}

	public static class Mathf
	{
		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static int Abs(int value)
		{
			return Math.Abs(value);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	public static class Debug
	{
		public static void LogWarningFormat(string format, params object[] args)
		{
			Console.Error.Write(string.Format(format, args));
		}
	}

	public static class Input
	{
		private static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

		private static readonly Dictionary<string, float> axisValues = new Dictionary<string, float>();

		public static void SetKey(KeyCode key, bool held)
		{
			if (held)
			{
				heldKeys.Add(key);
			}
			else
			{
				heldKeys.Remove(key);
			}
		}

		public static void SetAxis(string axisName, float value)
		{
			axisValues[axisName] = value;
		}

		public static bool GetKey(KeyCode key)
		{
			return heldKeys.Contains(key);
		}

		public static float GetAxisRaw(string axisName)
		{
			axisValues.TryGetValue(axisName, out float value);
			return value;
		}
	}

	public class Object
	{
		public bool destroyed { get; private set; }

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class Texture2D : Object
	{
		public static readonly Texture2D whiteTexture = new Texture2D(4, 4);

		public int width;

		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Takes the size from a PNG header; other data gives false and leaves the texture as it is.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
			if (data.Length < 24 || !data.AsSpan(0, 8).SequenceEqual(signature))
			{
				return false;
			}
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}
	}
}
