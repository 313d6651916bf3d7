/*
 * A minimal record with an id, a title and a description.
 */
namespace BrivoVex.Core.Models
{
    public class PlaceholderClass
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
