namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public interface IInputHandler
    {
        /// <summary>
        /// A key and value of a particular input and it's new value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="response"></param>
        void ValueChanged(string key, string response);

        /// <summary>
        /// Get the value of a specific key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetValue(string key);
    }
}
