/*
 * Holds image data as bytes or base64 with an optional file id; the extension and content type are
 * always jpg and image/jpeg.
 */
namespace BrivoVex.Core.Models
{
    public class Picture
    {
        public long? FileId { get; set; }
        public byte[] Bytes { get; set; }
        public string Base64 { get; set; }
        public string Name { get; set; }
        public string FileExtension => "jpg";
        public string ContentType => "image/jpeg";
    }
}
