// Stand-in for Mono.Android: contexts, intents (which keep their extras and print themselves), bundles,
// the package manager (reading the manifest) and styled attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        public virtual string PackageName => (string)AppResources.Manifest.Root.Attribute("package");
        public virtual PackageManager PackageManager => new PackageManager();

        public virtual void StartActivity(Intent intent)
        {
            if (intent.ComponentType != null)
            {
                App.Activity.Launch(intent.ComponentType, intent);
                return;
            }
            // An intent with no component type is only printed; Android would look for an activity
            // that handles its action and throw ActivityNotFoundException if none does.
            Console.WriteLine("[StartActivity] " + intent);
        }

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void SendBroadcast(Intent intent)
        {
            // The broadcast is only printed, and no receiver ever gets it.
            Console.WriteLine("[SendBroadcast] " + intent);
        }

        /// <summary>
        /// Any name other than the layout inflater gives null here, while Android returns its
        /// system services for many more names.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) => name == LayoutInflaterService ? new LayoutInflater(this) : null;

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action, Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; private set; }
        public Net.Uri Data { get; }
        public ActivityFlags Flags { get; private set; }
        public Type ComponentType { get; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);

        Intent Put(string name, object value)
        {
            _extras[name] = value;
            return this;
        }

        public override string ToString() =>
            (Action ?? ComponentType?.Name) + (Data == null ? "" : " " + Data) + string.Concat(_extras.Select(x => $" {x.Key}={Bundle.Format(x.Value)}"));
    }

    public class ActivityNotFoundException : Exception
    {
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = AppResources.Manifest.Root;
            return new PackageInfo
            {
                PackageName = (string)manifest.Attribute("package"),
                VersionName = (string)manifest.Attribute(AppResources.AndroidNs + "versionName"),
                LongVersionCode = (long)manifest.Attribute(AppResources.AndroidNs + "versionCode")
            };
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Support.V4.Content
{
    using Android.Content;
    using Android.Content.PM;

    public static class ContextCompat
    {
        /// <summary>The device grants the permissions that the manifest asks for.</summary>
        public static Permission CheckSelfPermission(Context context, string permission) =>
            AppResources.Manifest.Root.Elements("uses-permission").Any(x => (string)x.Attribute(AppResources.AndroidNs + "name") == permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        readonly IAttributeSet _set;
        readonly int[] _attrs;

        public TypedArray(IAttributeSet set, int[] attrs)
        {
            _set = set;
            _attrs = attrs;
        }

        public string GetString(int index) => AppResources.Value(_set?.GetAttributeValue(null, AppResources.Name("Attribute", _attrs[index])));

        public void Recycle()
        {
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _value;

        Uri(string value)
        {
            _value = value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _value;
    }
}

namespace Android.OS
{
    public interface IParcelable
    {
    }

    public class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void PutString(string key, string value) => _values[key] = value;
        public void PutBundle(string key, Bundle value) => _values[key] = value;
        public void PutStringArray(string key, string[] value) => _values[key] = value;
        public void PutParcelableArray(string key, IParcelable[] value) => _values[key] = value;

        public override string ToString() => "{" + string.Join(", ", _values.Select(x => $"{x.Key}={Format(x.Value)}")) + "}";

        internal static string Format(object value) => value is System.Collections.IEnumerable list && !(value is string)
            ? "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]"
            : value is bool flag ? (flag ? "true" : "false") : value?.ToString();
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
