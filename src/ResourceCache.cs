/*
 * Keeps a small fixed-size least-recently-used cache of lk resources keyed by path. Each hit or
 * load bumps useCounter and stamps the entry, so a larger lastUsed means more recent use. On a
 * miss, Load frees the stalest slot with cri and loads into it. Release frees every held resource
 * and drops the table, so Load must not run afterwards.
 */
using UnityEngine;

public class ResourceCache
{
	public class ResourceCacheEntry
	{
		public lk resource;

		public string key;

		public int lastUsed;
	}

	public ResourceCacheEntry[] entries;

	public int useCounter;

	public ResourceCache(int size = 6)
	{
		entries = gc.cfv<ResourceCacheEntry>(size, true);
	}

	public void Release()
	{
		if (entries == null)
		{
			return;
		}
		for (int i = 0; i < entries.Length; i++)
		{
			if (entries[i].resource != null)
			{
				entries[i].resource.cri();
			}
		}
		entries = null;
	}

	public lk Load(string path, bool option)
	{
		int oldest = 0;
		for (int i = 0; i < entries.Length; i++)
		{
			ResourceCacheEntry entry = entries[i];
			if (entry.key == path)
			{
				useCounter++;
				entry.lastUsed = useCounter;
				return entry.resource;
			}
			// Ties keep the earlier index, so fresh slots (lastUsed 0) fill in order; for example,
			// lastUsed {3,1,2} picks index 1.
			if (entry.lastUsed < entries[oldest].lastUsed)
			{
				oldest = i;
			}
		}
		ResourceCacheEntry slot = entries[oldest];
		if (slot.resource != null)
		{
			slot.resource.cri();
		}
		slot.resource = lk.far(path, option, false);
		slot.key = path;
		useCounter++;
		slot.lastUsed = useCounter;
		return slot.resource;
	}
}
