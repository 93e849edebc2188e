using System.IO;
using UnityEngine;

public static class iu
{
	/// <summary>
	/// True when the last dow gave the shared blank texture, which must never be destroyed.
	/// </summary>
	public static bool iez;

	public static Texture2D dow(string path, bool option, bool option2, bool option3, bool option4)
	{
		if (!File.Exists(path))
		{
			Debug.LogWarningFormat("Texture '{0}' doesn't exist\n", path);
			iez = true;
			return Texture2D.whiteTexture;
		}
		Texture2D texture = new Texture2D(2, 2);
		texture.LoadImage(File.ReadAllBytes(path));
		iez = false;
		return texture;
	}
}
