using System;

/// <summary>
/// A named log writing through the engine's Debug. A message without arguments is written as it is,
/// so braces in it need no escaping.
/// </summary>
public class Logger
{
	public static Logger defaultLogger = new Logger("Default");

	private string name;

	public Logger(string name)
	{
		this.name = name;
	}

	public void Debug(string format, params object[] args)
	{
		UnityEngine.Debug.Log(Format(format, args));
	}

	public void Error(string format, params object[] args)
	{
		UnityEngine.Debug.LogError(Format(format, args));
	}

	private string Format(string format, object[] args)
	{
		return "[" + name + "] " + (args == null || args.Length == 0 ? format : string.Format(format, args));
	}
}

public class LoggerFactory : SingletonMono<LoggerFactory>
{
	public Logger GetLogger(Type type)
	{
		return new Logger(type.Name);
	}
}
