/// <summary>
/// Counts holders via Retain and Release, calling the overridable OnLastRelease when the count hits
/// zero.
/// </summary>
public class RefCounter
{
	public int RefCount;

	public RefCounter Retain()
	{
		this.RefCount++;
		return this;
	}

	public void Release()
	{
		Guard.dvv(this.RefCount > 0, string.Empty);
		// Pre-decrement: the hook fires on the 1-to-0 step only.
		if (--this.RefCount == 0)
		{
			this.OnLastRelease();
		}
	}

	public virtual void OnLastRelease()
	{
	}
}
