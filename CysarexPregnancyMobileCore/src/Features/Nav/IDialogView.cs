/*
 * Contract for showing a titled alert, or a titled confirmation that carries an action.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Nav
{
    public interface IDialogView
    {
        void ShowAlert(string title, string message);

        void ShowConfirmation(string title, string message, Action confirmationAction);
    }
}
