using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    public class SwitchInputContentFragment : InputContentFragment<CheckboxProperties>
    {
    }
}
