/*
 * Empty message that ToolModalHandler publishes after each field write.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
    public class ToolValueChanged
    {
    }
}
