/// <summary>Base of the data models that keep a system's state and handle its messages.</summary>
public class BaseDataModel
{
}
