/*
 * Base for form inputs. It reads and writes the field's value through the input handler under the
 * properties' Key, and reports a height of 0.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using Android.OS;
    using Android.Text;
    using Android.Views;
    using Android.Widget;

    public abstract class InputContentFragment<T> : ContentTypeFragment<T>
        where T : InputProperties
    {
        /// <summary>
        /// 0 still raises ContentSized once, because the stored height starts null.
        /// </summary>
        public override int CalculateContentHeight()
        {
            return 0;
        }

        protected string GetValue()
        {
            return InputHandler.GetValue(Properties.Key);
        }

        protected void ValueChanged(string response)
        {
            InputHandler.ValueChanged(Properties.Key, response);
        }
    }
}
