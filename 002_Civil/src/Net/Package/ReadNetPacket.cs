namespace Net.Package
{
	/// <summary>
	/// Reads one message's bytes in the config codec's conventions (ReadData): little-endian
	/// numbers, strings as UTF-16 chars up to a zero char.
	/// </summary>
	public class ReadNetPacket : ReadData
	{
		public ReadNetPacket(byte[] bytes)
		{
			SetBuffer(bytes);
		}
	}
}
