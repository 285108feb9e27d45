/*
 * Base activity that gets an async mediator from the app container when it is constructed,
 * forwards commands and queries to it, and gives subclasses a Configure/Deconfigure pair.
 * Configure runs after the base OnResume and Deconfigure after the base OnPause, so anything
 * attached in one should be detached in the other.
 */
using Android.App;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Droid.PlatformComponents;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Shared
{
    [Activity]
    public class BaseActivity : CoreActivity
    {
        public BaseActivity()
        {
            // Resolved in the constructor, so the mediator is already there before OnCreate and
            // every later lifecycle step.
            Mediator = App.Resolve<IAsyncMediator>();
        }

        protected IAsyncMediator Mediator { get; set; }

        public CommandResultBase Execute(ICommand command)
        {
            return this.Mediator.Execute(command);
        }

        public CommandResultBase<TResult> Execute<TResult>(ICommand<TResult> command)
        {
            return this.Mediator.Execute(command);
        }

        public TResult Request<TResult>(IQuery<TResult> query)
        {
            return this.Mediator.Request(query);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Configure();
        }

        protected override void OnPause()
        {
            base.OnPause();
            Deconfigure();
        }

        protected virtual void Configure()
        {
        }

        protected virtual void Deconfigure()
        {
        }
    }
}
