/*
 * Vibrates the device through the Plugin.Vibrate library for a given number of milliseconds, 500
 * by default.
 */
using BrivoVex.Core.Interfaces;
using System;

namespace BrivoVex.Core.Implementations
{
    public class VibrationService : IVibrationService
    {
        public VibrationService()
        {
        }
        public void Vibrate(short milliseconds = 500)
        {
            Plugin.Vibrate.CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(milliseconds));
        }
    }
}
