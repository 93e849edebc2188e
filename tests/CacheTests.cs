/*
 * Tests the texture and resource caches at capacity 2 over files written to a fresh temporary
 * folder for each test. They check that a loaded path is reused, that older entries are evicted,
 * what a missing file gives, and what Release frees.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CacheTests
{
	private readonly string folder = Directory.CreateTempSubdirectory().FullName;

	/// <summary>
	/// Writes a PNG signature and header for an image of the given width, 2 pixels high.
	/// </summary>
	private string Png(string name, byte width)
	{
		string path = Path.Combine(folder, name);
		// LoadImage reads the width from bytes 16 to 19 and the height from bytes 20 to 23, so
		// these 24 bytes, the fewest it accepts, give an image of width by 2.
		File.WriteAllBytes(path, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, width, 0, 0, 0, 2 });
		return path;
	}

	[Fact]
	public void TextureCacheKeepsTheLastUsedAndNeverDestroysTheBlankTexture()
	{
		TextureCache cache = new TextureCache(2);
		string missing = Path.Combine(folder, "missing.png");
		Texture2D first = cache.Load(Png("first.png", 3), false);
		Assert.Equal(3, first.width);
		Assert.Same(Texture2D.whiteTexture, cache.Load(missing, false));
		Assert.Same(first, cache.Load(Path.Combine(folder, "first.png"), false));
		Texture2D second = cache.Load(Png("second.png", 4), false);
		Texture2D third = cache.Load(Png("third.png", 5), false);
		Assert.True(first.destroyed);
		// The test expects this load of a missing file to push out second.
		cache.Load(missing, false);
		Assert.True(second.destroyed);
		cache.Release();
		Assert.True(third.destroyed);
		// The blank texture stays undestroyed through both eviction and Release.
		Assert.False(Texture2D.whiteTexture.destroyed);
	}

	[Fact]
	public void ResourceCacheReleasesEvictedResourcesAndSkipsEmptySlots()
	{
		ResourceCache cache = new ResourceCache(2);
		lk first = cache.Load(Png("first.png", 3), false);
		Assert.Equal(24, first.bytes.Length);
		Assert.Same(first, cache.Load(Path.Combine(folder, "first.png"), false));
		Assert.Null(cache.Load(Path.Combine(folder, "missing.png"), false));
		lk second = cache.Load(Png("second.png", 4), false);
		Assert.Null(first.bytes);
		cache.Release();
		Assert.Null(second.bytes);
		// This part asserts nothing: it passes if Release on a default-built cache holding one
		// load throws nothing.
		ResourceCache unfilled = new ResourceCache();
		unfilled.Load(Path.Combine(folder, "second.png"), false);
		unfilled.Release();
	}
}
