// Stand-in of Android.Views and Android.Widget: views are objects that keep their state (text, enabled, visibility,
// checked, children, sizes, scroll, adapter and selection) and fire their handlers; nothing is drawn: measuring gives the size
// a view's content asks for, and a view drawn on a canvas writes its texts on the bitmap.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.InputMethods;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    [Flags] public enum SoftInput { AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48, AdjustMask = 240, MaskAdjust = 240 }
    [Flags] public enum GravityFlags { NoGravity = 0, Top = 48, Bottom = 80, Left = 3, Right = 5, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613 }
    public enum Keycode { Unknown = 0, Back = 4, Enter = 66 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public bool IsTracking { get; internal set; }
        public bool IsCanceled => false;
        public void StartTracking() => IsTracking = true;
    }

    public class View : Java.Lang.Object
    {
        sealed class Token : Java.Lang.Object, IBinder { }

        int width, height;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Color BackgroundColor { get; private set; }
        public IBinder WindowToken { get; } = new Token();
        public int ScrollY { get; protected set; }

        /// <summary>The size as laid out: what was set, else the fixed size of its layout parameters.</summary>
        public int Width => width > 0 ? width : Math.Max(0, LayoutParameters?.Width ?? 0);
        public int Height => height > 0 ? height : Math.Max(0, LayoutParameters?.Height ?? 0);
        public int MeasuredWidth => measuredWidth > 0 ? measuredWidth : Width;
        public int MeasuredHeight => measuredHeight > 0 ? measuredHeight : Height;
        int measuredWidth, measuredHeight;
        internal void SetSize(int w, int h) { if (w >= 0) width = w; if (h >= 0) height = h; }

        public event EventHandler Click;

        /// <summary>A user's tap: a disabled or hidden view takes none.</summary>
        public bool PerformClick()
        {
            if (!Enabled || !IsShown) return false;
            bool toggled = Toggle();
            if (Click == null) return toggled;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>What a tap changes on the view itself (a check box or radio button).</summary>
        internal virtual bool Toggle() => false;

        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        public void SetBackgroundColor(Color color) => BackgroundColor = color;
        public void SetBackgroundResource(int resid) { }
        public bool RequestFocus() => true;
        /// <summary>An exact spec gives the size; else the size the view asks for, at most the spec's when AT_MOST.</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var wanted = Wanted();
            measuredWidth = MeasureSpec.Resolve(widthMeasureSpec, wanted.Item1);
            measuredHeight = MeasureSpec.Resolve(heightMeasureSpec, wanted.Item2);
        }

        /// <summary>The size the view asks for: its fixed size, else what its content takes (a gone view takes none).</summary>
        internal Tuple<int, int> Wanted()
        {
            if (Visibility == ViewStates.Gone) return Tuple.Create(0, 0);
            var content = Content();
            return Tuple.Create(Width > 0 ? Width : content.Item1, Height > 0 ? Height : content.Item2);
        }

        internal virtual Tuple<int, int> Content() => Tuple.Create(0, 0);

        public void Layout(int l, int t, int r, int b) => SetSize(r - l, b - t);

        /// <summary>Nothing is rendered: the texts of the shown views are written on the canvas's bitmap, in order.</summary>
        public void Draw(Canvas canvas) { if (Visibility == ViewStates.Visible) DrawContent(canvas); }
        internal virtual void DrawContent(Canvas canvas) { }

        public bool Post(Action action) { AndroidDevice.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable action) { AndroidDevice.Post(action.Run); return true; }
        public bool PostDelayed(Action action, long delayMillis) => new Handler().PostDelayed(action, delayMillis);
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => new Handler().PostDelayed(action.Run, delayMillis);

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size | (int)mode;
            internal static int Resolve(int spec, int wanted)
            {
                int size = spec & 0x3FFFFFFF;
                switch ((MeasureSpecMode)(spec & ~0x3FFFFFFF))
                {
                    case MeasureSpecMode.Exactly: return size;
                    case MeasureSpecMode.AtMost: return Math.Min(size, wanted);
                    default: return wanted;
                }
            }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        /// <summary>Children side by side in a horizontal LinearLayout (a TableRow), else one under another.</summary>
        internal override Tuple<int, int> Content()
        {
            var sizes = children.Select(c => c.Wanted()).ToList();
            int Sum(Func<Tuple<int, int>, int> f) => sizes.Sum(f);
            int Max(Func<Tuple<int, int>, int> f) => sizes.Count == 0 ? 0 : sizes.Max(f);
            return Across ? Tuple.Create(Sum(x => x.Item1), Max(x => x.Item2)) : Tuple.Create(Max(x => x.Item1), Sum(x => x.Item2));
        }

        internal virtual bool Across => false;
        internal override void DrawContent(Canvas canvas) { foreach (var child in children) child.Draw(canvas); }
        public IReadOnlyList<View> Children => children;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);
        public void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            if (index < 0) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
        }
        public void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var child in children)
            {
                var found = child.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int RightMargin { get; set; }
        }
    }

    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
    }

    /// <summary>Makes views from the app's layouts (Resources/layout/*.xml) and the framework's simple ones.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Layouts.Inflate(resource, context);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void Show() { lock (AndroidDevice.Toasts) AndroidDevice.Toasts.Add(text); }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public virtual string Text { get; set; } = "";
        public Typeface Typeface { get; private set; }
        public float TextSize { get; private set; }
        public GravityFlags Gravity { get; set; }

        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTextColor(Color color) { }
        public void SetHeight(int pixels) => SetSize(-1, pixels);
        public void SetWidth(int pixels) => SetSize(pixels, -1);
        public void SetMaxLines(int maxLines) { }

        /// <summary>Its lines of text, at about 0.6 of the text size a character and 1.3 a line (14 when not set).</summary>
        internal override Tuple<int, int> Content()
        {
            if (string.IsNullOrEmpty(Text)) return Tuple.Create(0, 0);
            float size = TextSize > 0 ? TextSize : 14;
            var lines = Text.Split('\n');
            return Tuple.Create((int)Math.Ceiling(lines.Max(l => l.Length) * size * 0.6), (int)Math.Ceiling(lines.Length * size * 1.3));
        }

        internal override void DrawContent(Canvas canvas) { if (!string.IsNullOrEmpty(Text)) canvas.DrawText(Text, 0, 0, null); }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>The keyboard's action key (e.g. Done) on this field.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var e = new EditorActionEventArgs(action, null, false);
            EditorAction?.Invoke(this, e);
            return e.Handled;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId, KeyEvent e, bool handled) { ActionId = actionId; Event = e; Handled = handled; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
            public bool Handled { get; set; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }
        internal override bool Toggle() { Checked = this is RadioButton || !Checked; return true; }
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                if (value && Parent is RadioGroup group)
                    foreach (var other in group.Children.OfType<RadioButton>().Where(b => b != this)) other.isChecked = false;
            }
        }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }
    public class RadioButton : CompoundButton { public RadioButton(Context context) : base(context) { } }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public int ImageResource { get; private set; }
        public void SetImageResource(int resId) => ImageResource = resId;
        public void SetImageBitmap(Bitmap bm) => ImageResource = 0;
        public void SetAdjustViewBounds(bool adjustViewBounds) { }
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
        public float WeightSum { get; set; }
        internal override bool Across => Orientation == Orientation.Horizontal;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }
    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        internal override bool Across => false;
        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height, weight) { }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height, weight) { }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public override void AddView(View child, int index)
        {
            if (ChildCount > 0) throw new Java.Lang.IllegalStateException(GetType().Name + " can host only one direct child");
            base.AddView(child, index);
        }
        public void ScrollTo(int x, int y) => ScrollY = y;
    }

    public class HorizontalScrollView : ScrollView { public HorizontalScrollView(Context context) : base(context) { } }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface ISpinnerAdapter : IAdapter { }
    public interface IListAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly int resource;
        protected readonly List<object> Items = new List<object>();

        public ArrayAdapter(Context context, int textViewResourceId) { Context = context; resource = textViewResourceId; }
        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects) : this(context, textViewResourceId)
        {
            foreach (var o in objects) Items.Add(o);
        }

        public Context Context { get; }
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(Items[position]);
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? new LayoutInflater(Context).Inflate(resource, null));
            view.Text = Items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (System.Collections.IList)objects.ToList()) { }
        public void Add(T item) => Items.Add(item);
        public void Insert(T item, int index) => Items.Insert(index, item);
        public void Remove(T item) => Items.Remove(item);
        public void Clear() => Items.Clear();
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        IAdapter adapter;
        public int SelectedItemPosition { get; private set; } = -1;

        protected IAdapter RawAdapter
        {
            get => adapter;
            set { adapter = value; SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1; }
        }

        public void SetSelection(int position) => SelectedItemPosition = position;
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public ISpinnerAdapter Adapter { get => (ISpinnerAdapter)RawAdapter; set => RawAdapter = value; }
        // As on Android, a spinner with items always shows one: a selection left at -1 (no items yet, SetSelection(-1))
        // becomes the first item at the next layout.
        public new int SelectedItemPosition => base.SelectedItemPosition < 0 && Adapter?.Count > 0 ? 0 : base.SelectedItemPosition;
    }
}
