/*
 * Message with no data; its arrival alone is the signal subscribers act on.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class ReloadContentsMessage
    {
    }
}
