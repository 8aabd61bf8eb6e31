/*
 * Stores boolean settings through Xamarin.Essentials Preferences; a key that was never saved reads
 * as false.
 */
using Xamarin.Essentials;

namespace Objawienia
{
    public class Class_Preferences
    {
        public bool LoadPreferencesBool(string key) => Preferences.Get(key, false);

        public void SavePreferencesBool(string key, bool value) => Preferences.Set(key, value);
    }
}
