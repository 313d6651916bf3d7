/*
 * A presentation hint that carries an activity name, "mainactivity" by default, and no bundle.
 */
using MvvmCross.ViewModels;

namespace BrivoVex.Core.PresentationHints
{
    public class ClearBackstackHint : MvxPresentationHint
    {
        public string ActivityName { get; set; }
        /// <summary>
        /// The cast selects the base constructor overload that takes a bundle.
        /// </summary>
        public ClearBackstackHint(string activityName = "mainactivity") : base((MvxBundle)null)
        {
            ActivityName = activityName;
        }
    }
}
