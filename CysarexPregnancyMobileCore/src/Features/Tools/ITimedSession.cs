/*
 * A session with a start time and a nullable end time.
 */
using Envoc.Core.Common.Data;
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public interface ITimedSession
    {
        DateTime Start { get; set; }
        DateTime? End { get; set; }
    }
}
