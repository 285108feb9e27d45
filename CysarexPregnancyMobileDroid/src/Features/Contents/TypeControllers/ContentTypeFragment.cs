/*
 * Adds the typed properties and the input handler that typed content fragments read. They can be
 * set together through Initialize, or one at a time through the chaining WithProperties and
 * UsingInputHandler. Both must be set before the view is built, since subclasses read them in
 * OnCreateView and Configure.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    public abstract class ContentTypeFragment<T> : ContentFragment
        where T : IProperties
    {
        protected T Properties { get; private set; }

        protected IInputHandler InputHandler { get; private set; }

        public void Initialize(T properties, IInputHandler inputHandler)
        {
            this.Properties = properties;
            this.InputHandler = inputHandler;
        }

        public ContentTypeFragment<T> WithProperties(T properties)
        {
            this.Properties = properties;

            return this;
        }

        public ContentTypeFragment<T> UsingInputHandler(IInputHandler inputHandler)
        {
            this.InputHandler = inputHandler;

            return this;
        }
    }
}
