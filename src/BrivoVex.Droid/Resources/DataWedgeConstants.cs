/*
 * Builds the intents that drive the DataWedge scanning service. These turn it on, create and
 * configure a profile for this app, and enable or disable scanner input. Each property builds a
 * new Intent on every read, all with the same action string and one extra whose key names the
 * command. The profile created and the profile configured are both named after this app's package
 * name, so the configuration targets the profile that CreateProfileIntent makes.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace BrivoVex.Droid.Resources
{
    public class DataWedgeConstants
    {
        private const string DataWedgeAction = "com.symbol.datawedge.api.ACTION";

        /// <summary>
        /// A single shared instance is enough, because every field is const or static and the class
        /// holds no per-instance state.
        /// </summary>
        public static DataWedgeConstants Instance = new DataWedgeConstants();

        public static string KeyEnableDataWedge = "com.symbol.datawedge.api.ENABLE_DATAWEDGE";
        private const string KeyScannerControl = "com.symbol.datawedge.api.SCANNER_INPUT_PLUGIN";
        private const string ValueEnableScanner = "ENABLE_PLUGIN";
        private const string ValueDisableScanner = "DISABLE_PLUGIN";
        private const string KeyCreateProfile = "com.symbol.datawedge.api.CREATE_PROFILE";
        private const string KeySetConfig = "com.symbol.datawedge.api.SET_CONFIG";
        private const string SendResult = "SEND_RESULT";
        private const string CommandIdentifier = "COMMAND_IDENTIFIER";
        private const string KeystrokeApi = "KEYSTROKE_API";

        public Intent EnableDataWedgeIntent
        {
            get
            {
                var intent = new Intent();
                intent.SetAction(DataWedgeAction);
                intent.PutExtra(KeyEnableDataWedge, true);
                return intent;
            }
        }

        public Intent CreateProfileIntent
        {
            get
            {
                var intent = new Intent();
                intent.SetAction(DataWedgeAction);
                intent.PutExtra(KeyCreateProfile, Application.Context.PackageName);
                return intent;
            }
        }

        public Intent ConfigureProfileIntent
        {
            get
            {
                var intent = new Intent();
                intent.SetAction(DataWedgeAction);
                // ConfigBundle is a computed property, so each intent gets freshly built bundle
                // objects.
                intent.PutExtra(KeySetConfig, ConfigBundle);
                return intent;
            }
        }

        public Intent EnableScannerIntent
        {
            get
            {
                var intent = new Intent();
                intent.SetAction(DataWedgeAction);
                // Both scanner intents use the same key, and only the value differs: ENABLE_PLUGIN
                // or DISABLE_PLUGIN.
                intent.PutExtra(KeyScannerControl, ValueEnableScanner);
                return intent;
            }
        }

        public Intent DisableScannerIntent
        {
            get
            {
                var intent = new Intent();
                intent.SetAction(DataWedgeAction);
                intent.PutExtra(KeyScannerControl, ValueDisableScanner);
                return intent;
            }
        }

        private Bundle ConfigBundle
        {
            get
            {
                // Every keystroke setting is put as a string, including the true flags and the
                // zeros, rather than as a boolean or int.
                var keystroke_params = new Bundle();
                keystroke_params.PutString("keystroke_output_enabled", "true");
                keystroke_params.PutString("keystroke_action_char", "0");
                keystroke_params.PutString("keystroke_delay_extended_ascii", "0");
                keystroke_params.PutString("keystroke_delay_control_chars", "0");
                keystroke_params.PutString("bdf_enabled", "true");
                keystroke_params.PutString("bdf_send_enter", "true");

                var plugin_config = new Bundle();
                plugin_config.PutString("PLUGIN_NAME", "KEYSTROKE");
                plugin_config.PutBundle("PARAM_LIST", keystroke_params);

                var app_config = new Bundle();
                app_config.PutString("PACKAGE_NAME", Application.Context.PackageName);
                // The single wildcard entry links the profile to every activity of this package.
                app_config.PutStringArray("ACTIVITY_LIST", new string[] { "*" });

                // The returned bundle nests three levels. These are the profile settings, an
                // APP_LIST with one app entry, and PLUGIN_CONFIG holding the KEYSTROKE plugin and
                // its PARAM_LIST.
                var profile_config = new Bundle();
                profile_config.PutString("PROFILE_NAME", Application.Context.PackageName);
                profile_config.PutString("PROFILE_ENABLED", "true");
                profile_config.PutString("CONFIG_MODE", "UPDATE");
                profile_config.PutParcelableArray("APP_LIST", new IParcelable[]{ app_config });
                profile_config.PutBundle("PLUGIN_CONFIG", plugin_config);

                return profile_config;
            }
        }
    }
}
