
/*
 * Declares device vibration for a duration that defaults to 500 milliseconds.
 */
namespace BrivoVex.Core.Interfaces
{
    public interface IVibrationService
    {
        void Vibrate(short milliseconds = 500);
    }
}
