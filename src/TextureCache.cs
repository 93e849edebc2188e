/*
 * Keeps a small fixed-size least-recently-used cache of textures keyed by path. Each hit or load
 * bumps useCounter and stamps the entry. On a miss, Load frees the stalest slot through il.Free
 * and loads into it with iu.dow. Release frees every texture the same way and drops the table.
 */
using UnityEngine;

public class TextureCache
{
	public class TextureCacheEntry
	{
		public Texture2D texture;

		public string key;

		public int lastUsed;

		public bool permanent;
	}

	public TextureCacheEntry[] entries;

	public int useCounter;

	public TextureCache(int size = 6)
	{
		entries = gc.cfv<TextureCacheEntry>(size, true);
	}

	public void Release()
	{
		if (entries == null)
		{
			return;
		}
		for (int i = 0; i < entries.Length; i++)
		{
			TextureCacheEntry entry = entries[i];
			il.Free(ref entry.texture, entry.permanent);
		}
		entries = null;
	}

	public Texture2D Load(string path, bool option)
	{
		int oldest = 0;
		for (int i = 0; i < entries.Length; i++)
		{
			TextureCacheEntry entry = entries[i];
			if (entry.key == path)
			{
				useCounter++;
				entry.lastUsed = useCounter;
				return entry.texture;
			}
			// Ties keep the earlier index; for example, lastUsed {3,1,2} evicts index 1.
			if (entry.lastUsed < entries[oldest].lastUsed)
			{
				oldest = i;
			}
		}
		TextureCacheEntry slot = entries[oldest];
		il.Free(ref slot.texture, slot.permanent);
		slot.texture = iu.dow(path, option, false, true, false);
		// Read right after iu.dow so the flag belongs to this texture; it is handed back to
		// il.Free when the slot is evicted or released.
		slot.permanent = iu.iez;
		slot.key = path;
		useCounter++;
		slot.lastUsed = useCounter;
		return slot.texture;
	}
}
