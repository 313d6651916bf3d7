/*
 * Takes one photo through the Plugin.Media camera, scaled so its larger side is at most
 * maxWidthHeight and compressed at compressionQuality. It returns the bytes, the same bytes as
 * Base64, and the file name, or null when no photo comes back.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace BrivoVex.Droid.Implementations
{
    public class CameraService : ICameraService
    {
        public async Task<Picture> TakePictureAsync(int maxWidthHeight, int compressionQuality)
        {
            var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                PhotoSize = PhotoSize.MaxWidthHeight,
                MaxWidthHeight = maxWidthHeight,
                CompressionQuality = compressionQuality
            });

            // A null file means no photo was taken, so no Picture is built.
            if (file == null)
            {
                return null;
            }

            using (var stream = file.GetStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                var bytes = memory.ToArray();
                return new Picture
                {
                    Bytes = bytes,
                    Base64 = Convert.ToBase64String(bytes),
                    Name = Path.GetFileName(file.Path)
                };
            }
        }
    }
}
