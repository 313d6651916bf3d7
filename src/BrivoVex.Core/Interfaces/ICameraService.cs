/*
 * Declares taking a picture limited by a maximum dimension and a compression quality.
 */
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface ICameraService
    {
        Task<Picture> TakePictureAsync(int maxWidthHeight, int compressionQuality);
    }
}
