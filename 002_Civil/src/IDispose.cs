/// <summary>
/// The base of the data managers and VOs that GlobalData holds: Initialize when made, Dispose when the
/// player's data goes.
/// </summary>
public abstract class IDispose
{
	public virtual void Initialize()
	{
	}

	public virtual void Dispose(bool gc = false)
	{
	}
}
