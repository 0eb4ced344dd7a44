/*
 * Logging contract with one method per level; each takes a message and optional string key-value
 * pairs, and sets a bool out flag.
 */
using System.Collections.Generic;

namespace EltaZa.Logging;


public interface ILog
{
    void LogError(string message, Dictionary<string, string>? additionalParams, out bool isResult);
    void LogInfo(string message, Dictionary<string, string>? additionalParams, out bool isResult);
    void LogTrace(string message, Dictionary<string, string>? additionalParams, out bool isResult);
    void LogWarn(string message, Dictionary<string, string>? additionalParams, out bool isResult);
}
