/// <summary>
/// Delegate that receives the changed data as one untyped object, which the handler must cast.
/// </summary>
public delegate void DataChangeHandler(object data);
