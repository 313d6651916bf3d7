// Stand-in for the Android Support libraries (v4 fragments and drawer, v7 AppCompat, RecyclerView, design
// NavigationView): fragments run their lifecycle in Android's order as they are replaced, added to and popped
// from the back stack; no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }
        internal bool IsCreated { get; set; }
        internal int ContainerId { get; set; }

        public string GetString(int resId) => AppResources.String(resId);

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnViewStateRestored(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _operations = new List<Action>();
        bool _addToBackStack;
        string _name;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag = null)
        {
            // The tag argument is dropped, so a fragment can't later be found by tag, unlike
            // Android, which records it with the fragment.
            _operations.Add(() => _manager.Replace(containerViewId, fragment, _addToBackStack, _name));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _operations.Add(() => _manager.Remove(fragment));
            return this;
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            _addToBackStack = true;
            _name = name;
            return this;
        }

        public int Commit()
        {
            // Runs the operations at once on the calling thread, unlike Android, which schedules a
            // commit for later; it always returns 0, where Android returns the back stack entry's
            // id or a negative number when AddToBackStack was not called.
            foreach (var operation in _operations)
                operation();
            return 0;
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        public const int PopBackStackInclusive = 1;

        readonly List<BackStackEntry> _backStack = new List<BackStackEntry>();
        readonly List<Fragment> _added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        public int BackStackEntryCount => _backStack.Count;

        /// <summary>The fragments on screen, in the order they were added (as Android lists them).</summary>
        public IList<Fragment> Fragments => _added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public bool PopBackStackImmediate()
        {
            if (_backStack.Count == 0)
                return false;
            var entry = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            Detach(entry.Added, true);
            if (entry.Replaced != null)
                Attach(entry.ContainerId, entry.Replaced);
            return true;
        }

        public bool PopBackStackImmediate(string name, int flags)
        {
            var index = _backStack.FindLastIndex(x => x.Name == name);
            if (index < 0)
                return false;
            var keep = (flags & PopBackStackInclusive) != 0 ? index : index + 1;
            while (_backStack.Count > keep)
                PopBackStackImmediate();
            return true;
        }

        internal void Replace(int containerId, Fragment fragment, bool addToBackStack, string name)
        {
            var replaced = _added.LastOrDefault(x => x.ContainerId == containerId);
            if (replaced != null)
                Detach(replaced, !addToBackStack && !_backStack.Any(x => x.Added == replaced || x.Replaced == replaced));
            Attach(containerId, fragment);
            if (addToBackStack)
                _backStack.Add(new BackStackEntry(name, containerId, replaced, fragment));
        }

        internal void Remove(Fragment fragment)
        {
            // Removing the fragment that the newest back stack entry added pops that entry and
            // brings back the fragment it replaced, unlike Android, where Remove takes the
            // fragment out and leaves the back stack as it is.
            if (_backStack.Count > 0 && _backStack[_backStack.Count - 1].Added == fragment)
                PopBackStackImmediate();
            else if (_added.Contains(fragment))
                Detach(fragment, true);
        }

        internal void Resume()
        {
            foreach (var fragment in _added.ToList())
            {
                fragment.OnStart();
                fragment.OnResume();
            }
        }

        internal void Pause()
        {
            foreach (var fragment in _added.ToList())
            {
                fragment.OnPause();
                fragment.OnStop();
            }
        }

        void Attach(int containerId, Fragment fragment)
        {
            var container = _activity.FindViewById<ViewGroup>(containerId);
            fragment.Activity = _activity;
            fragment.ContainerId = containerId;
            if (!fragment.IsCreated)
            {
                fragment.IsCreated = true;
                // OnCreate always gets a null bundle, so no saved state reaches the fragment,
                // unlike Android, which passes the state saved when the fragment is recreated.
                fragment.OnCreate(null);
            }
            var view = fragment.OnCreateView(new LayoutInflater(_activity), container, null);
            fragment.View = view;
            _added.Add(fragment);
            if (view != null)
            {
                // Clears every view in the container, unlike Android's replace, which removes only
                // the views of fragments added to that container.
                container?.RemoveAllViews();
                container?.AddView(view);
            }
            fragment.OnViewCreated(view, null);
            fragment.OnViewStateRestored(null);
            fragment.OnStart();
            if (_activity.IsResumed)
                fragment.OnResume();
        }

        class BackStackEntry : Java.Lang.Object
        {
            public BackStackEntry(string name, int containerId, Fragment replaced, Fragment added)
            {
                Name = name;
                ContainerId = containerId;
                Replaced = replaced;
                Added = added;
            }

            public string Name { get; }
            public int ContainerId { get; }
            public Fragment Replaced { get; }
            public Fragment Added { get; }
        }

        void Detach(Fragment fragment, bool destroy)
        {
            fragment.OnPause();
            fragment.OnStop();
            fragment.OnDestroyView();
            if (fragment.View?.Parent is ViewGroup container)
                container.RemoveView(fragment.View);
            fragment.View = null;
            _added.Remove(fragment);
            if (destroy)
                fragment.OnDestroy();
        }
    }

    public class FragmentActivity : Activity
    {
        FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ??= new FragmentManager(this);

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.Resume();
        }

        protected override void OnPause()
        {
            SupportFragmentManager.Pause();
            base.OnPause();
        }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                Finish();
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void AddDrawerListener(IDrawerListener listener) => _listeners.Add(listener);

        public void CloseDrawers()
        {
            // Each listener is told a drawer closed, even if none was open, and gets the layout
            // itself, unlike Android, which calls this only after an open drawer finishes closing
            // and passes the drawer view.
            foreach (var listener in _listeners.ToList())
                listener.OnDrawerClosed(this);
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Title { get; set; }
    }

    public class RecyclerView : ViewGroup
    {
        Adapter _adapter;

        public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs)
        {
        }

        protected RecyclerView(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Adapter GetAdapter() => _adapter;

        public virtual void SetAdapter(Adapter adapter) => _adapter = adapter;

        public virtual void SwapAdapter(Adapter adapter, bool removeAndRecycleExistingViews) => _adapter = adapter;

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<AdapterDataObserver> _observers = new List<AdapterDataObserver>();

            public abstract int ItemCount { get; }

            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => _observers.Add(observer);
            public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => _observers.Remove(observer);

            public void NotifyDataSetChanged()
            {
                foreach (var observer in _observers.ToList())
                    observer.OnChanged();
            }
        }

        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged()
            {
            }

            public virtual void OnItemRangeInserted(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeRemoved(int positionStart, int itemCount)
            {
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }
        }
    }
}

namespace Android.Support.V7.App
{
    using Android.Support.V4.App;
    using Android.Support.V4.Widget;
    using Toolbar = Android.Support.V7.Widget.Toolbar;

    public class ActionBar : Java.Lang.Object
    {
        readonly Toolbar _toolbar;

        internal ActionBar(Toolbar toolbar)
        {
            _toolbar = toolbar;
        }

        public string Title
        {
            get => _toolbar.Title;
            set => _toolbar.Title = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }
    }

    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar) => SupportActionBar = new ActionBar(toolbar);
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// All arguments are ignored and SyncState does nothing, unlike AppCompat, which keeps the
        /// drawer icon in step with the drawer and sets it on the toolbar.
        /// </summary>
        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
        }

        public void SyncState()
        {
        }

        public virtual void OnDrawerClosed(View drawerView)
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class NavigationView : FrameLayout
    {
        readonly View _header;

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var header = attrs?.GetAttributeValue(null, "headerLayout");
            if (header != null)
                _header = new LayoutInflater(context).Inflate(AppResources.Id("Layout", header.Substring(header.IndexOf('/') + 1)), this, false);
        }

        /// <summary>
        /// The index is ignored and this returns the single header from the headerLayout attribute,
        /// or null without one, unlike Android, which returns the header at that index.
        /// </summary>
        public View GetHeaderView(int index) => _header;
    }
}
