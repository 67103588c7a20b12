/// <summary>
/// Reports the base class type a component is registered under.
/// </summary>
public interface IRegisteredComponent
{
    System.Type GetRegisteredComponentBaseClassType();
}
