namespace Net.Package
{
	/// <summary>
	/// Writes one message's bytes in the config codec's conventions (WriteData); a null string
	/// goes out as an empty one.
	/// </summary>
	public class WriteNetPacket : WriteData
	{
		public new void Write(string val)
		{
			base.Write(val ?? "");
		}
	}
}
