/*
 * Adds error logging and event tracking, with one key and value or a dictionary, to ILogger.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Logging
{
    public interface IRollingAppCenterLogger : ILogger
    {
        void LogError(string error);
        void Track(string item, string key = null, string value = null);
        void Track(string item, IDictionary<string, string> variables);
    }
}
