/*
 * Keeps string values in the app's default SharedPreferences.
 */
using Android.Content;
using Android.Preferences;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class KeyValueStorageService : IKeyValueStorageService
    {
        /// <summary>
        /// The preferences are fetched from AppState.Application on each access rather than cached.
        /// </summary>
        public ISharedPreferences SharedPreferenceManager => PreferenceManager.GetDefaultSharedPreferences(AppState.Application);

        public string GetByKey(string key)
        {
            // A key that is missing gives an empty string, not null.
            return SharedPreferenceManager.GetString(key, string.Empty);
        }

        public void Store(string key, string value)
        {
            ISharedPreferencesEditor editor = SharedPreferenceManager.Edit();
            editor.PutString(key, value);
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background.
            editor.Apply();
        }

        public void Delete(string key)
        {
            ISharedPreferencesEditor editor = SharedPreferenceManager.Edit();
            editor.Remove(key);
            editor.Apply();
        }
    }
}
