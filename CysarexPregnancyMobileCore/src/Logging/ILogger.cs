/*
 * Appends text lines to a log and returns the stored lines as a list.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Logging
{
    public interface ILogger
    {
        void Log(string toLog);
        List<string> GetLog();
    }
}
