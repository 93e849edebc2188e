/*
 * Array helpers: allocate an array, optionally giving every slot a new T; reset all elements to
 * their default; fill the first count ints with one value.
 */
using System;

public static class gc
{
	public static T[] cfv<T>(int size, bool create) where T : new()
	{
		T[] array = new T[size];
		if (create)
		{
			for (int i = 0; i < size; i++)
			{
				array[i] = new T();
			}
		}
		return array;
	}

	public static void cgg<T>(T[] array)
	{
		Array.Clear(array);
	}

	/// <summary>
	/// A negative count fills the whole array.
	/// </summary>
	public static void cga(int[] array, int value, int count)
	{
		Array.Fill(array, value, 0, (count < 0) ? array.Length : count);
	}
}
