
/*
 * Declares a synchronous download of a URL's contents as bytes.
 */
namespace BrivoVex.Core.Interfaces
{
    public interface IWebClientWrapperService
    {
        byte[] DownloadData(string url);
    }
}
