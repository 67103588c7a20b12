namespace Net.Package
{
	/// <summary>
	/// Base of every protocol message and record. A message writes and reads its own header
	/// (short module, short command); the defaults read and write nothing.
	/// </summary>
	public class ProtocolBase
	{
		public ProtocolBase()
		{
		}

		public virtual void Read(ReadNetPacket rnp)
		{
		}

		public virtual void Write(WriteNetPacket wnp)
		{
		}
	}
}
