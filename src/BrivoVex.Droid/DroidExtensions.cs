/*
 * Extension helpers for Android views and contexts: a depth-first search for a descendant view by
 * id, and a way to get an MvvmCross layout-inflater holder from any context.
 */
using Android.Content;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Views;

namespace BrivoVex.Droid
{
    public static class DroidExtensions
    {
        /// <summary>
        /// Only descendants are compared, never the view itself; a non-ViewGroup yields null.
        /// </summary>
        public static View SearchForChild(this View view, int id)
        {
            var viewGroup = view as ViewGroup;
            if (viewGroup == null)
                return null;

            for (var i = 0; i < viewGroup.ChildCount; i++)
            {
                var child = viewGroup.GetChildAt(i);
                if (child.Id == id)
                    return child;

                // Pre-order: a matching child wins before its own subtree is searched.
                if (!(child is ViewGroup childViewGroup))
                    continue;

                var subSearch = childViewGroup.SearchForChild(id);
                if (subSearch != null)
                    return subSearch;
            }

            return null;
        }
        public static IMvxLayoutInflaterHolder GetInflaterHolder(this Context context)
        {
            // Reuses a context that already holds an inflater; otherwise wraps the system
            // LayoutInflater in a new holder.
            if (context is IMvxLayoutInflaterHolder contextHolder)
                return contextHolder;

            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            return new MvxSimpleLayoutInflaterHolder(inflater);
        }
        
    }
}
