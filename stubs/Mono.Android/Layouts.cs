// Stand-in of Android's resource system: the app's Resource class (Resource.designer.cs) names its ids; layouts are
// read from the app assembly (layout/NAME.xml) and made into view objects with those ids; drawables are its files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    /// <summary>The framework's own resources that the app uses.</summary>
    public sealed partial class Resource
    {
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public sealed class Id
        {
            public const int Text1 = 16908308;
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }
    }
}

namespace Android.Host
{
    public static class Layouts
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static Assembly indexed;
        static Dictionary<string, Dictionary<string, int>> byName;

        static Dictionary<string, Dictionary<string, int>> Index()
        {
            var app = AndroidDevice.AppAssembly ?? throw new InvalidOperationException("no app assembly");
            if (indexed == app) return byName;
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            byName = resource.GetNestedTypes().ToDictionary(t => t.Name, t => t.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(int)).ToDictionary(f => f.Name, f => (int)f.GetValue(null)));
            indexed = app;
            return byName;
        }

        /// <summary>The resource name of an id of the given kind ("Id", "Layout", "Drawable"), or null.</summary>
        public static string Name(string kind, int value)
        {
            if (kind == "Id" && value == Resource.Id.Text1) return "text1";
            if (AndroidDevice.AppAssembly == null || !Index().TryGetValue(kind, out var names)) return null;
            return names.FirstOrDefault(p => p.Value == value).Key;
        }

        /// <summary>The id of a resource name of the given kind, or null.</summary>
        public static int? Value(string kind, string name) =>
            Index().TryGetValue(kind, out var names) && names.TryGetValue(name, out var v) ? v : (int?)null;

        internal static Stream Drawable(int id)
        {
            var name = Name("Drawable", id);
            return name == null ? null : AndroidDevice.AppAssembly.GetManifestResourceStream("drawable/" + name + ".png");
        }

        internal static View Inflate(int layout, Context context)
        {
            if (layout == Resource.Layout.SimpleListItem1 || layout == Resource.Layout.SimpleSpinnerDropDownItem)
                return new TextView(context) { Id = Resource.Id.Text1 };
            var name = Name("Layout", layout) ?? throw new Content.Res.Resources.NotFoundException("Resource ID #0x" + layout.ToString("x"));
            using (var stream = AndroidDevice.AppAssembly.GetManifestResourceStream("layout/" + name + ".xml")
                ?? throw new Content.Res.Resources.NotFoundException("layout/" + name + ".xml"))
                return Make(XDocument.Load(stream).Root, context);
        }

        static View Make(XElement element, Context context)
        {
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
                ?? typeof(View).Assembly.GetType("Android.Views." + element.Name.LocalName)
                ?? throw new InvalidOperationException("no view class " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            string Attr(string name) => (string)element.Attribute(AndroidNs + name);

            var id = Attr("id");
            if (id != null)
                view.Id = id.StartsWith("@android:id/") ? Resource.Id.Text1 : Value("Id", id.Substring(id.IndexOf('/') + 1)) ?? -1;
            view.LayoutParameters = new ViewGroup.LayoutParams(Size(Attr("layout_width")), Size(Attr("layout_height")));
            if (Attr("visibility") == "gone") view.Visibility = ViewStates.Gone;
            if (Attr("visibility") == "invisible") view.Visibility = ViewStates.Invisible;
            if (Attr("enabled") == "false") view.Enabled = false;
            if (Attr("clickable") == "true") view.Clickable = true;
            if (view is TextView text && Attr("text") != null) text.Text = Attr("text");
            if (view is LinearLayout linear && Attr("orientation") == "vertical") linear.Orientation = Orientation.Vertical;
            if (view is ViewGroup group)
                foreach (var child in element.Elements()) group.AddView(Make(child, context));
            if (view is CompoundButton button && Attr("checked") == "true") button.Checked = true;
            return view;
        }

        static int Size(string value)
        {
            if (value == null || value == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            return int.Parse(new string(value.TakeWhile(char.IsDigit).ToArray()));
        }
    }
}

namespace Android.Content.Res
{
    public partial class Resources
    {
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
