/// <summary>
/// A parameterless callback, fixed-arity object callbacks and a generic single-argument
/// Callback&lt;T&gt;.
/// </summary>
public delegate void Callback();

public delegate void Callback1(object arg1, object arg2, object arg3);

public delegate void Callback2(object arg1, object arg2);

public delegate void Callback<T>(T arg1);
