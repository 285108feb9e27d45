using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    /// <summary>
    /// Inputs of the server's contents: answers are stored as form responses, and the user's info follows its keys
    /// </summary>
    public class ContentInputHandler : IInputHandler
    {
        private readonly IAsyncMediator mediator;

        public ContentInputHandler(IAsyncMediator mediator)
        {
            this.mediator = mediator;
        }

        public string GetValue(string key)
        {
            return mediator.Request(new GetFormResponseQuery(key));
        }

        public void ValueChanged(string key, string response)
        {
            mediator.Execute(new SaveFormResponseCommand(key, response));

            if (UserInfo.Keys.Contains(key))
            {
                mediator.Execute(new ConfigureUserInfoCommand());
            }
        }
    }
}
