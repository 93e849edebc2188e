/*
 * Unit tests that drive CTooInterface through the engine's static Input. Each test sets bindings,
 * calls ProcessBindings, sets keys or axes, calls Poll, and then checks control states, blocking,
 * axis values or shared state. Dispose runs after every test and resets whatever a test could
 * leave set, so tests need not clean up.
 */
using System;
using m;
using UnityEngine;
using Xunit;

// The stand-in's input and CGameSys.m_Menu are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InterfaceTests : IDisposable
{
	public void Dispose()
	{
		// 400 covers every KeyCode a test sets, the highest being Mouse0 at 323.
		for (int key = 0; key < 400; key++)
		{
			Input.SetKey((KeyCode)key, false);
		}
		foreach (string axis in new[] { "Mouse X", "Mouse Y", "Joystick1Axis1", "Joystick1Axis2", "Joystick1Axis3" })
		{
			Input.SetAxis(axis, 0f);
		}
		CGameSys.m_Menu = gp.dok;
	}

	[Fact]
	public void KeyboardDefaultKeyIsPressedHeldThenReleased()
	{
		CTooInterface keyboard = new CTooInterface(gk.gew);
		keyboard.BindDefaultKeys();
		keyboard.ProcessBindings();
		Input.SetKey(KeyCode.A, true);
		// The expected states are 2 on the first poll with A held, 3 on the next poll, and 1 on
		// the poll after release; control 4 is A's default key.
		keyboard.Poll();
		Assert.Equal(1, keyboard.GetState(4));
		Assert.Equal((InputControl.b)2, keyboard.GetControlState(4));
		Assert.True(keyboard.hasActiveInput);
		keyboard.Poll();
		Assert.Equal((InputControl.b)3, keyboard.GetControlState(4));
		Input.SetKey(KeyCode.A, false);
		keyboard.Poll();
		Assert.Equal((InputControl.b)1, keyboard.GetControlState(4));
		Assert.False(keyboard.hasActiveInput);
		Assert.Equal(InputControl.b.gsy, keyboard.GetControlState(14));
	}

	[Fact]
	public void HeldExclusiveKeysBlockThenTurnOffOtherControls()
	{
		CTooInterface keyboard = new CTooInterface(gk.gew, 4);
		keyboard.SetBinding(0, new InputBinding(KeyCode.A));
		keyboard.SetBinding(1, new InputBinding(KeyCode.S), InputControl.c.gtf);
		keyboard.SetBinding(2, new InputBinding(KeyCode.D), InputControl.c.gtf);
		keyboard.SetBinding(3, new InputBinding(KeyCode.F), InputControl.c.gtf);
		keyboard.ProcessBindings();
		Input.SetKey(KeyCode.A, true);
		Input.SetKey(KeyCode.S, true);
		// With A and one gtf key held, control 0 reads 0 but 1 when asked with true, and its
		// conflictCount is 1; with three gtf keys held, even the reading asked with true is 0.
		keyboard.Poll();
		Assert.Equal(0, keyboard.GetState(0));
		Assert.Equal(1, keyboard.GetState(0, true));
		Assert.Equal(1, keyboard.controls[0].conflictCount);
		Assert.Equal(1, keyboard.GetState(1));
		Input.SetKey(KeyCode.D, true);
		Input.SetKey(KeyCode.F, true);
		keyboard.Poll();
		Assert.Equal(0, keyboard.GetState(0, true));
		Assert.Equal(1, keyboard.GetState(3));
	}

	[Fact]
	public void ChordControlIsOnOnlyWhileAllItsKeysAreHeld()
	{
		CTooInterface keyboard = new CTooInterface(gk.gew, 2);
		keyboard.SetBinding(0, new InputBinding { keyCodes = new[] { (int)KeyCode.Z, (int)KeyCode.X } }, InputControl.c.gtc);
		keyboard.SetBinding(1, new InputBinding(KeyCode.Z));
		keyboard.ProcessBindings();
		// Z alone leaves the chord of Z and X off.
		Input.SetKey(KeyCode.Z, true);
		keyboard.Poll();
		Assert.Equal(0, keyboard.GetState(0));
		Input.SetKey(KeyCode.X, true);
		keyboard.Poll();
		Assert.Equal(1, keyboard.GetState(0));
		// The chord's keys are excluded from other controls, and a chord is no active input.
		Assert.Equal(0, keyboard.GetState(1, true));
		Assert.False(keyboard.hasActiveInput);
	}

	[Fact]
	public void MouseButtonAndAxesWithAMovingAxisBlockingTheButton()
	{
		CTooInterface mouse = new CTooInterface(gk.gev, 3);
		mouse.SetBinding(0, new InputBinding(0));
		mouse.SetAxisBinding(1, "Mouse X", false, InputControl.c.gtb);
		mouse.SetAxisBinding(2, "Mouse Y", true);
		mouse.ProcessBindings();
		Input.SetKey(KeyCode.Mouse0, true);
		mouse.Poll();
		Assert.Equal(1, mouse.GetState(0));
		// Mouse Y is bound negative, so pushing it up neither turns control 2 on nor blocks others.
		Input.SetAxis("Mouse X", 0.5f);
		Input.SetAxis("Mouse Y", 0.3f);
		mouse.Poll();
		// Mouse X, bound with gtb and moved to 0.5, turns the held button's plain reading to 0 and
		// gives the button a conflictCount of 1.
		Assert.Equal(0, mouse.GetState(0));
		Assert.Equal(1, mouse.GetState(0, true));
		Assert.Equal(1, mouse.controls[0].conflictCount);
		Assert.Equal(1, mouse.GetState(1));
		Assert.Equal(0.5f, mouse.GetAxisValue(1));
		Assert.Equal(0, mouse.GetState(2, true));
		Input.SetAxis("Mouse Y", -0.3f);
		mouse.Poll();
		Assert.Equal(1, mouse.GetState(2, true));
		// The negative binding pushed to -0.3 reports 1, while the positive Mouse X reported its
		// raw 0.5.
		Assert.Equal(1f, mouse.GetAxisValue(2));
	}

	[Fact]
	public void JoystickAxesDeadZoneAndAnalogControls()
	{
		CTooInterface joystick = new CTooInterface((gk)3, 3);
		// Axis names count from 1, as in hf.ctd(0, 9), so axis index 9 of joystick 0 is
		// Joystick1Axis10.
		Assert.Equal("Joystick1Axis10", joystick.axisNames[9]);
		joystick.deadZone = 0.2f;
		joystick.SetAxisBinding(0, "Joystick1Axis2", true);
		joystick.SetAxisBinding(1, "Joystick1Axis1", false, InputControl.c.gtb);
		joystick.SetAxisBinding(2, "Joystick1Axis3", true, InputControl.c.bkf);
		joystick.ProcessBindings();
		Input.SetAxis("Joystick1Axis1", 0.6f);
		// -0.1 lies inside the 0.2 dead zone, so control 0 stays off even when asked with true.
		Input.SetAxis("Joystick1Axis2", -0.1f);
		joystick.Poll();
		Assert.Equal(0, joystick.GetState(0, true));
		Assert.Equal(1, joystick.GetState(1));
		Assert.Equal(0.6f, joystick.GetAxisValue(1));
		Assert.Equal(0, joystick.GetState(2, true));
		Input.SetAxis("Joystick1Axis1", 0f);
		Input.SetAxis("Joystick1Axis2", -0.5f);
		// Control 2's axis is never moved, yet the test expects the control off before this and on
		// once m_Menu is set to a value other than dok.
		CGameSys.m_Menu = (gp)1;
		joystick.Poll();
		Assert.Equal(1, joystick.GetState(0));
		Assert.Equal(1, joystick.GetState(2, true));
	}

	[Fact]
	public void SharedInterfaceSeesTheFirstOnesButtons()
	{
		CTooInterface first = new CTooInterface(gk.gew);
		first.BindDefaultKeys();
		first.ProcessBindings();
		CTooInterface second = new CTooInterface(gk.gex, 14, 1, first);
		second.BindDefaultKeys();
		second.ProcessBindings();
		Input.SetKey(KeyCode.Space, true);
		first.Poll();
		Input.SetKey(KeyCode.Space, false);
		// Space is released before second polls, yet second's control 13 reads 1: second, built
		// with first as its last argument, sees the buttons that first read.
		second.Poll();
		Assert.Equal(1, second.GetState(13));
	}

	[Fact]
	public void UnknownAxisNameGivesAxisZero()
	{
		// 0 is both the index of the first axis and the answer for an unknown name such as Wheel,
		// or for a mouse axis asked of the keyboard, so a result of 0 cannot tell these apart.
		Assert.Equal(1, new CTooInterface(gk.gev).GetAxisIndex("Mouse Y"));
		Assert.Equal(0, new CTooInterface(gk.gev).GetAxisIndex("Wheel"));
		Assert.Equal(0, new CTooInterface(gk.gew).GetAxisIndex("Mouse X"));
	}

	[Fact]
	public void InputControlFlagsAndKeys()
	{
		InputControl control = new InputControl(KeyCode.A, InputControl.c.gtc);
		// A control made with gtc also reports gte, and ClearFlag then removes gtc.
		Assert.True(control.HasFlag(InputControl.c.gte));
		control.ClearFlag(InputControl.c.gtc);
		Assert.False(control.HasFlag(InputControl.c.gtc));
		Assert.True(control.HasKey(KeyCode.A));
		Assert.False(control.HasKey(KeyCode.S));
	}
}
