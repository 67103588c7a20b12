using System.Text;
using UnityEngine;

/// <summary>
/// Keeps the engine's log messages from its first use on, for the chat's log upload.
/// </summary>
public class LoggerReport : SingletonMono<LoggerReport>
{
	readonly StringBuilder log = new StringBuilder();

	public override void Initialize()
	{
		Application.logMessageReceived += (condition, stackTrace, type) => log.AppendLine(type + ": " + condition);
	}

	public string GetLogFileContent()
	{
		return log.ToString();
	}
}
