/*
 * Android application entry point that boots MvvmCross with Setup and Core.App, then sends
 * DataWedge broadcasts when the application is created.
 */
using Android.App;
using BrivoVex.Droid.Resources;
using MvvmCross.Droid.Support.V7.AppCompat;


namespace BrivoVex.Droid
{
    [Application(Debuggable = false)]
    public class MainApplication : MvxAppCompatApplication<Setup, Core.App>
    {
        
        public MainApplication(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            // Framework startup runs before any DataWedge broadcast is sent.
            base.OnCreate();

            var dataWedgeConstants = DataWedgeConstants.Instance;
            // Sent in sequence: DataWedge is enabled, the profile is created before it is
            // configured, and the scanner is disabled last.
            SendBroadcast(dataWedgeConstants.EnableDataWedgeIntent);
            SendBroadcast(dataWedgeConstants.CreateProfileIntent);
            SendBroadcast(dataWedgeConstants.ConfigureProfileIntent);
            SendBroadcast(dataWedgeConstants.DisableScannerIntent);
        }
         
    }
}
