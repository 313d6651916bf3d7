// Stand-in for Xam.Plugin.Vibrate (the device's vibration motor): a vibration is a line on the device's console.
using System;

namespace Plugin.Vibrate.Abstractions
{
    public interface IVibrate
    {
        void Vibration(TimeSpan? vibrateSpan = null);
    }
}

namespace Plugin.Vibrate
{
    using Plugin.Vibrate.Abstractions;

    public static class CrossVibrate
    {
        public static IVibrate Current { get; } = new ConsoleVibrate();

        class ConsoleVibrate : IVibrate
        {
            public void Vibration(TimeSpan? vibrateSpan = null) =>
                Console.WriteLine($"[Vibrate] {(vibrateSpan ?? TimeSpan.FromMilliseconds(500)).TotalMilliseconds} ms");
        }
    }
}
