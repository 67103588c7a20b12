/// <summary>
/// Handler for a protocol message passed as one untyped object.
/// </summary>
public delegate void ProtocolAction(object obj);
