/*
 * Return target choice, where None is 0 and so is the default for an unset value.
 */
namespace BrivoVex.Core.Models
{
    public enum ReturnToView
    {
        None = 0,
        CompleteShipmentViewModel = 1
    }
}
