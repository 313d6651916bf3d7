/*
 * Holds a single ReturnToView value in ViewType.
 */
namespace BrivoVex.Core.Models
{
    public class ReturnToViewModel
    {
        public ReturnToView ViewType { get; set; }
    }
}
