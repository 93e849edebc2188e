/*
 * Drives the input interfaces and the two caches from the command line. Each standard-input line
 * sets the keys held and the axis values for one frame, then every interface is polled and its
 * non-zero control states are printed. Once input ends, each argument path is loaded as a texture
 * and as a resource and described. Bindings are processed once, before any polling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using m;
using UnityEngine;

/// <summary>
/// Plays the engine's and the game's part: each line of standard input is one frame of held inputs,
/// then each FILE is loaded through the two caches.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		CTooInterface keyboard = new CTooInterface(gk.gew);
		keyboard.BindDefaultKeys();
		CTooInterface mouse = new CTooInterface(gk.gev, 2);
		mouse.SetBinding(0, new InputBinding(0));
		mouse.SetAxisBinding(1, "Mouse X");
		CTooInterface joystick = new CTooInterface((gk)3, 2);
		joystick.SetAxisBinding(0, "Joystick1Axis2", true);
		joystick.SetBinding(1, new InputBinding(0));
		CTooInterface[] interfaces = { keyboard, mouse, joystick };
		string[] names = { "keyboard", "mouse", "joystick 0" };
		foreach (CTooInterface inputInterface in interfaces)
		{
			inputInterface.ProcessBindings();
		}
		List<KeyCode> heldKeys = new List<KeyCode>();
		List<string> movedAxes = new List<string>();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Undoing the previous line's keys and axes first means a key is held only on lines
			// that list it: "A" followed by an empty line gives one frame with A held and one with
			// nothing.
			heldKeys.ForEach(key => Input.SetKey(key, false));
			movedAxes.ForEach(axis => Input.SetAxis(axis, 0f));
			heldKeys.Clear();
			movedAxes.Clear();
			foreach (string part in line.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
			{
				string[] axis = part.Split('=', 2);
				// The invariant culture reads "Mouse X=0.5" the same under any locale; a part with
				// = but a bad number goes to the error branch, not the key branch.
				if (axis.Length == 2 && float.TryParse(axis[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
				{
					Input.SetAxis(axis[0].Trim(), value);
					movedAxes.Add(axis[0].Trim());
				}
				else if (axis.Length == 1 && Enum.TryParse(part, out KeyCode key))
				{
					// Enum.TryParse also takes numeric text, so "32" holds Space.
					Input.SetKey(key, true);
					heldKeys.Add(key);
				}
				else
				{
					Console.Error.WriteLine("Can't read input '" + part + "'");
				}
			}
			StringBuilder frame = new StringBuilder();
			for (int n = 0; n < interfaces.Length; n++)
			{
				CTooInterface inputInterface = interfaces[n];
				inputInterface.Poll();
				frame.Append(names[n]).Append(':');
				for (int i = 0; i < inputInterface.controls.Length; i++)
				{
					int state = (int)inputInterface.GetControlState(i);
					if (state != 0)
					{
						frame.Append(' ').Append(i).Append('=').Append(state).Append(inputInterface.controls[i].blocked ? " blocked" : "");
					}
				}
				frame.Append(" | ");
			}
			Console.WriteLine(frame.ToString().TrimEnd(' ', '|'));
		}
		TextureCache textures = new TextureCache(2);
		ResourceCache resources = new ResourceCache(2);
		foreach (string path in args)
		{
			Texture2D texture = textures.Load(path, false);
			lk resource = resources.Load(path, false);
			// The shared blank texture, which a missing file gives, is reported as blank rather
			// than by its 4x4 size.
			Console.WriteLine(path + ": " + (texture == Texture2D.whiteTexture ? "blank texture" : texture.width + "x" + texture.height) + ", " + (resource == null ? "no resource" : resource.bytes.Length + " bytes"));
		}
		textures.Release();
		resources.Release();
	}
}
