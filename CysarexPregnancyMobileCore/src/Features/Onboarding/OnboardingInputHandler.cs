/*
 * Records onboarding answers in a shared OnboardingForm and tells listeners after each real
 * change. GetValue returns an empty string for an unanswered key, so input controls never receive
 * null. ValueChanged updates the form first and then publishes, with a flag that marks whether the
 * step's content list depends on that key.
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Envoc.Core.Common.PubSub;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class OnboardingInputHandler : IInputHandler
    {
        private readonly IMessenger messenger;
        private readonly OnboardingForm form;
        public OnboardingForm Form => form;

        /// <summary>
        /// These keys change which inputs the onboarding steps show, so changing one of them asks
        /// for a content rebuild.
        /// </summary>
        private readonly List<string> watchedKeys = new List<string>()
        {
            "user-knows-due-date",
            "calculate-due-date",
            "conception-date",
            "last-period-date",
            "has-multiple-babies",
            "number-of-babies"
        };

        public OnboardingInputHandler(IMessenger messenger, OnboardingForm form)
        {
            this.messenger = messenger;
            this.form = form;
        }

        public string GetValue(string key)
        {
            if (!form.ContainsKey(key))
            {
                return string.Empty;
            }
            return form[key];
        }

        public void ValueChanged(string key, string response)
        {
            var containsKey = form.ContainsKey(key);
            // Setting a value it already has returns here without publishing anything.
            if (containsKey && form[key] == response)
                return;
            else if (containsKey)
            {
                // Clearing an existing answer removes the key, so ContainsKey checks elsewhere
                // treat it as unanswered.
                if (string.IsNullOrEmpty(response))
                {
                    form.Remove(key);
                }
                else
                {
                    form[key] = response;
                }
            }
            else
            {
                // A first answer is added as given, including an empty one.
                form.Add(key, response);
            }
            // For example, "number-of-babies" publishes true, and "user-first-name" publishes
            // false.
            var needsContentReload = watchedKeys.Contains(key);
            messenger.Publish(new OnboardingResponseChangedMessage(needsContentReload));
        }
    }
}
