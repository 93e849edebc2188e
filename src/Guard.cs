/*
 * Throws a plain Exception carrying the message when the condition is false.
 */
using System;

public static class Guard
{
	public static void dvv(bool condition, string message)
	{
		if (!condition)
		{
			throw new Exception(message);
		}
	}
}
