/*
 * Lets callers register, remove and trigger a callback that takes a string, by section name.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public interface IStaticSectionProvider
    {
        void Register(string sectionName, Action<string> sectionAction);

        void Deregister(string sectionName);

        void Initiate(string sectionName);
    }
}
