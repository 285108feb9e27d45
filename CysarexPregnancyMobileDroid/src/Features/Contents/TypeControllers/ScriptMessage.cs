/*
 * A JSON message from web page script: an action name and its data.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    public class ScriptMessage
    {
        public string Action { get; set; }
        
        public string Data { get; set; }
    }
}
