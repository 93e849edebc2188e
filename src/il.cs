using UnityEngine;

public static class il
{
	/// <summary>
	/// True when every bit of mask is set in masks.
	/// </summary>
	public static bool djh(int[] mask, int[] masks)
	{
		for (int i = 0; i < mask.Length; i++)
		{
			if ((mask[i] & masks[i]) != mask[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Destroys the texture unless it is permanent, and clears the reference either way.
	/// </summary>
	public static void Free(ref Texture2D texture, bool permanent)
	{
		if (texture != null && !permanent)
		{
			Object.Destroy(texture);
		}
		texture = null;
	}
}
