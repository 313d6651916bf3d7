
/*
 * Declares a single parameterless notification for an expired user session.
 */
namespace BrivoVex.Core.Interfaces
{
    public interface IUserSessionExpiredNotifyService
    {
        void Notify();
    }
}
