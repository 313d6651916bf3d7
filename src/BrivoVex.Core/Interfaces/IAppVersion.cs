
/*
 * Declares reading the app version and build number, and starting an update.
 */
namespace BrivoVex.Core.Interfaces
{
    public interface IAppVersion
    {
        string GetVersion();
        int GetBuild();
        void UpdateApp();
    }
}
