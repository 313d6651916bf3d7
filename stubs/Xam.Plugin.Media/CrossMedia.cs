// Stand-in for Xam.Plugin.Media (the device's camera): taking a photo covers the screen as the camera app would
// (the current activity pauses and resumes) and hands back the next picture file the device was given, or null.
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full = 0,
        MaxWidthHeight = 6
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int MaxWidthHeight { get; set; }
        public int CompressionQuality { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }

    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>The files of the pictures the camera will take next, as the device gives them.</summary>
        public static ConcurrentQueue<string> NextPhotos { get; } = new ConcurrentQueue<string>();

        public static IMedia Current { get; } = new DeviceCamera();

        class DeviceCamera : IMedia
        {
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                var screen = Activity.Current;
                screen?.Pause();
                var path = NextPhotos.TryDequeue(out var next) ? next : null;
                screen?.Resume();
                return Task.FromResult(path == null ? null : new MediaFile(path));
            }
        }
    }
}
