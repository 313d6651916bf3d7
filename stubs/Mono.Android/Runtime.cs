// Stand-in for Mono.Android (the Android host, which cannot run here): Java.Lang.Object, the runtime attributes,
// the resource table read from the app's Resource class and Resources/ folder, and the manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Java.Lang
{
    public class Object
    {
        readonly object _value;

        public Object()
        {
        }

        Object(object value)
        {
            _value = value;
        }

        public static implicit operator Object(string value) => new Object(value);

        public override string ToString() => _value?.ToString() ?? base.ToString();
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }

    /// <summary>Names the app's generated Resource class, as Resource.designer.cs does.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Android
{
    /// <summary>The framework's own resources.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }

    /// <summary>The app's resources: ids and names from its Resource class, files from its Resources/ folder, its manifest.</summary>
    public static class AppResources
    {
        static readonly Lazy<Dictionary<string, Dictionary<int, string>>> Names = new Lazy<Dictionary<string, Dictionary<int, string>>>(LoadNames);
        static readonly Lazy<Dictionary<string, string>> Strings = new Lazy<Dictionary<string, string>>(() =>
            XDocument.Load(Path.Combine(Folder, "values", "strings.xml")).Root.Elements("string").ToDictionary(x => (string)x.Attribute("name"), x => x.Value));

        public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");
        public static XDocument Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static Dictionary<string, Dictionary<int, string>> LoadNames()
        {
            var designer = AppDomain.CurrentDomain.GetAssemblies()
                .Select(x => x.GetCustomAttribute<Runtime.ResourceDesignerAttribute>())
                .FirstOrDefault(x => x != null && x.IsApplication);
            var type = designer == null ? null : AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(designer.FullName)).FirstOrDefault(x => x != null);
            return (type?.GetNestedTypes() ?? Array.Empty<Type>()).ToDictionary(
                kind => kind.Name,
                kind => kind.GetFields().Where(f => f.FieldType == typeof(int)).GroupBy(f => (int)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name));
        }

        public static string Name(string kind, int id) => Names.Value.TryGetValue(kind, out var names) && names.TryGetValue(id, out var name) ? name : null;

        public static int Id(string kind, string name) => Names.Value.TryGetValue(kind, out var names) ? names.FirstOrDefault(x => x.Value == name).Key : 0;

        public static string String(int id) => Strings.Value.TryGetValue(Name("String", id) ?? "", out var text) ? text : null;

        /// <summary>Resolves @string/ references; other values as written.</summary>
        public static string Value(string value) =>
            value != null && value.StartsWith("@string/") && Strings.Value.TryGetValue(value.Substring(8), out var text) ? text : value;

        public static XElement Layout(int id) => XDocument.Load(Path.Combine(Folder, "layout", Name("Layout", id) + ".xml")).Root;
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    /// <summary>The attributes of one element of a layout file, found by their local names.</summary>
    public class XmlAttributeSet : IAttributeSet
    {
        readonly XElement _element;

        public XmlAttributeSet(XElement element)
        {
            _element = element;
        }

        public string GetAttributeValue(string namespaceUri, string name) =>
            _element.Attributes().FirstOrDefault(x => x.Name.LocalName == name && (namespaceUri == null || x.Name.NamespaceName == namespaceUri))?.Value;
    }
}
