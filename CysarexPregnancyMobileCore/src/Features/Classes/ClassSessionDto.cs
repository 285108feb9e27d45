/*
 * One class session. Every date is nullable, and the details handler shows "N/A" where the start
 * or end is missing.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Classes
{
    public class ClassSessionDto
    {
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool IsOngoing { get; set; }

        public DateTime? RegistrationEndDate { get; set; }
    }
}
