/// <summary>
/// Lets an instance report whether it is the singleton object.
/// </summary>
internal interface ISingletonMonoBehaviour
{
    bool isSingletonObject { get; }
}
