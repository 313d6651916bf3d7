/*
 * Reads this app's version name and build number from the Android package manager and opens its
 * store listing. The package info is fetched on first use and cached in a field, so every later
 * call reads the same object. UpdateApp tries the store app's market link first and falls back to
 * the web listing if no app can open it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Droid.Implementations
{
    public class AppVersion : IAppVersion
    {
        private PackageInfo _packageInfo;

        private PackageInfo GetPackageInfo()
        {
            if (_packageInfo == null)
            {
                var context = Application.Context;
                var packageManager = context.PackageManager;
                // Flags 0 asks for no optional sections, since only the basic fields such as
                // version name and code are read.
                _packageInfo = packageManager.GetPackageInfo(context.PackageName, 0);
            }

            return _packageInfo;
        }

        public string GetVersion()
        {
            var packageInfo = GetPackageInfo();
            return packageInfo.VersionName;
        }

        public int GetBuild()
        {
            var packageInfo = GetPackageInfo();
            return (int)packageInfo.LongVersionCode;
        }

        public void UpdateApp()
        {
            var packageInfo = GetPackageInfo();
            var appPackageName = packageInfo.PackageName;

            try
            {
                var playStore = new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + appPackageName));
                // NewTask is needed because the activity is started from the application context,
                // not from an Activity.
                playStore.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(playStore);
            }
            catch (ActivityNotFoundException)
            {
                var playStoreInBrowser = new Intent(Intent.ActionView,
                    Uri.Parse("https://play.google.com/store/apps/details?id=" + appPackageName));
                playStoreInBrowser.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(playStoreInBrowser);
            }
        }
    }
}
