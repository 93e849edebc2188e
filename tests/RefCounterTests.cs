/*
 * Checks that OnLastRelease runs once, when the second of two retains is released, and that a
 * further Release throws.
 */
using System;
using Xunit;

public class RefCounterTests
{
	private class Counted : RefCounter
	{
		public int lastReleases;

		public override void OnLastRelease()
		{
			lastReleases++;
		}
	}

	[Fact]
	public void HookRunsOnceOnTheLastReleaseAndOneMoreFails()
	{
		Counted counter = new Counted();
		counter.Retain().Retain();
		counter.Release();
		Assert.Equal(0, counter.lastReleases);
		counter.Release();
		Assert.Equal(1, counter.lastReleases);
		Assert.ThrowsAny<Exception>(() => counter.Release());
	}
}
