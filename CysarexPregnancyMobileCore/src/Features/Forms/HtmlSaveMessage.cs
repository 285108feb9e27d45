namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <summary>
    /// Published when an HTML page asks to save; Data is what the page sent
    /// </summary>
    public class HtmlSaveMessage
    {
        public HtmlSaveMessage(string data)
        {
            Data = data;
        }

        public string Data { get; }
    }
}
