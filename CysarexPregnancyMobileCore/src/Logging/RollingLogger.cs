/*
 * Keeps a bounded in-memory log of timestamped lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cysarex.Pregnancy.Mobile.Core.Logging
{
    public class RollingLogger : ILogger
    {
        /// <summary>
        /// This is static, so every logger instance shares one buffer; at most 1000 lines are kept,
        /// and adding the 1001st drops the oldest.
        /// </summary>
        private static readonly Queue<string> log = new Queue<string>();
        private const int maxSize = 1000;

        public void Log(string toLog)
        {
            if (log.Count >= maxSize) log.Dequeue();
            log.Enqueue(string.Format("[{0}]: {1}", DateTime.Now, toLog));
        }

        public List<string> GetLog()
        {
            // Returns a copy with the oldest entry first.
            return log.ToList();
        }
    }
}
