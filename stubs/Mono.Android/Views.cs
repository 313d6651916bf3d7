// Stand-in for Mono.Android (views and widgets): a view tree with ids, focus, clicks and attach events,
// inflated from the app's layout files; no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 16,
        AdjustPan = 32
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public class View : Java.Lang.Object
    {
        /// <summary>
        /// One focused view is shared by all views in the process, unlike Android, which keeps
        /// focus per window.
        /// </summary>
        static View _focused;

        public View(Context context, IAttributeSet attrs)
        {
            var id = attrs?.GetAttributeValue(AppResources.AndroidNs.NamespaceName, "id");
            if (id != null)
                Id = AppResources.Id("Id", id.Substring(id.IndexOf('/') + 1));
        }

        protected View(IntPtr javaReference, Runtime.JniHandleOwnership transfer)
        {
        }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public int Id { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public string ContentDescription { get; set; }
        public bool IsAttachedToWindow { get; private set; }
        public bool HasFocus => _focused == this;

        public bool RequestFocus()
        {
            if (_focused == this)
                return true;
            var previous = _focused;
            _focused = this;
            previous?.FocusChange?.Invoke(previous, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            // Always returns true, even for a disabled view, unlike Android, which returns false
            // when the view can't take focus.
            return true;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void RequestLayout()
        {
        }

        public void Invalidate()
        {
        }

        public virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        public View FindViewById(int id) => Id == id && id != 0 ? this : Children.Select(x => x.FindViewById(id)).FirstOrDefault(x => x != null);

        protected virtual void OnAttachedToWindow()
        {
        }

        internal void DispatchAttachedToWindow()
        {
            if (IsAttachedToWindow)
                return;
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            foreach (var child in Children.ToList())
                child.DispatchAttachedToWindow();
        }

        public class LongClickEventArgs : EventArgs
        {
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override IEnumerable<View> Children => _children;
        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => _children[index];
        public int IndexOfChild(View child) => _children.IndexOf(child);
        public void AddView(View child) => AddView(child, _children.Count);

        public void AddView(View child, int index)
        {
            // A child that already has a parent is inserted anyway, unlike Android, which throws
            // when the child already has a parent.
            _children.Insert(index < 0 ? _children.Count : index, child);
            child.Parent = this;
            if (IsAttachedToWindow)
                child.DispatchAttachedToWindow();
        }

        public void RemoveView(View child)
        {
            _children.Remove(child);
            // The removed child stays marked attached to the window, unlike Android, which
            // dispatches a detach to it and its children.
            child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children.ToList())
                RemoveView(child);
        }
    }

    /// <summary>Builds view trees from the app's layout files; a view's type comes from its tag (class name, full name or registered Java name).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly Lazy<Dictionary<string, Type>> ViewTypes = new Lazy<Dictionary<string, Type>>(() =>
        {
            var types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var type in AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes).Where(x => typeof(View).IsAssignableFrom(x) && !x.IsAbstract && !x.IsGenericTypeDefinition))
            {
                types.TryAdd(type.Name, type);
                types[type.FullName] = type;
                var register = type.GetCustomAttribute<Runtime.RegisterAttribute>();
                if (register != null)
                    types[register.Name] = type;
            }
            return types;
        });

        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>Called for each view made, with the attributes it was written with (as a Factory2 would see them).</summary>
        public Action<View, IAttributeSet> ViewCreated { get; set; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(AppResources.Layout(resource));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element)
        {
            var attrs = new XmlAttributeSet(element);
            if (!ViewTypes.Value.TryGetValue(element.Name.LocalName, out var type))
                type = element.HasElements ? typeof(LinearLayout) : typeof(View);
            var view = (View)Activator.CreateInstance(type, Context, attrs);
            ViewCreated?.Invoke(view, attrs);
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child));
            return view;
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(x => x != null);
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected LinearLayout(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TextView : View
    {
        string _text;

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _text = AppResources.Value(attrs?.GetAttributeValue(AppResources.AndroidNs.NamespaceName, "text"));
            Hint = AppResources.Value(attrs?.GetAttributeValue(AppResources.AndroidNs.NamespaceName, "hint"));
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public string Hint { get; set; }
        public string Error { get; set; }

        public string Text
        {
            get => _text;
            set
            {
                // Setting the same text raises no event, unlike Android, whose text watchers are
                // called on each SetText.
                if (_text == value)
                    return;
                _text = value;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class SeekBar : View
    {
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Setting Progress or Rating here raises no event, unlike Android, which calls the change
        /// listener when the value changes.
        /// </summary>
        public int Progress { get; set; }

        public class ProgressChangedEventArgs : EventArgs
        {
        }
    }

    public class RatingBar : View
    {
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

        public float Rating { get; set; }

        public class RatingBarChangeEventArgs : EventArgs
        {
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>
        /// No child RadioButton is checked and the event fires even for the id already checked,
        /// unlike Android, which checks that button and skips an id already checked.
        /// </summary>
        public void Check(int id) => CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public class ArrayAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<Java.Lang.Object> _items = new List<Java.Lang.Object>();

        public ArrayAdapter(Context context, int resource)
        {
        }

        public int Count => _items.Count;

        public void Add(Java.Lang.Object item) => _items.Add(item);

        public Java.Lang.Object GetItem(int position) => _items[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AdapterView(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        protected abstract IAdapter RawAdapter { get; }
        public int Count => RawAdapter?.Count ?? 0;

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        protected void OnItemSelected(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, position));

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, int position)
            {
                Parent = parent;
                Position = position;
            }

            public AdapterView Parent { get; }
            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ISpinnerAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; private set; }
        protected override IAdapter RawAdapter => Adapter;

        public void SetSelection(int position)
        {
            // ItemSelected fires at once on each call, even for the current position, unlike
            // Android, which reports a selection only when it changes and does so later, after
            // layout.
            SelectedItemPosition = position;
            OnItemSelected(position);
        }
    }

    public class ExpandableListView : AdapterView
    {
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ExpandableListView(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual IListAdapter Adapter { get; set; }
        protected override IAdapter RawAdapter => Adapter;

        /// <summary>
        /// Both return true and keep no expanded state, unlike Android, which returns false when
        /// the group is already expanded or collapsed.
        /// </summary>
        public bool ExpandGroup(int groupPos) => true;
        public bool CollapseGroup(int groupPos) => true;
    }
}
