/*
 * far reads a whole existing file into bytes, or else warns and gives null; cri drops the bytes.
 */
using System.IO;
using UnityEngine;

public class lk
{
	public byte[] bytes;

	public static lk far(string path, bool option, bool option2)
	{
		if (!File.Exists(path))
		{
			Debug.LogWarningFormat("Resource '{0}' doesn't exist\n", path);
			return null;
		}
		return new lk { bytes = File.ReadAllBytes(path) };
	}

	public void cri()
	{
		bytes = null;
	}
}
