using Net.Package;
/// <summary>
/// A record that no caller reads a member of, so it carries none.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class consumeBackList: ProtocolBase {
}
