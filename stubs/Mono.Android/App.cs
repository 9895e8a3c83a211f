// Stand-in of Android.App, Android.Content(.PM) and Android.OS: activities and their stack, intents, dialogs, toasts.
// Nothing is drawn: the device (Android.Host.Device) keeps the screen's state for the launcher and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string LayoutInflaterService = "layout_inflater";

        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual Resources Resources => Resources.System;
        public virtual PackageManager PackageManager => PackageManager.Instance;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case WifiService: return new Android.Net.Wifi.WifiManager();
                case LayoutInflaterService: return new LayoutInflater(this);
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent) => AndroidDevice.StartActivity(this, intent, -1);
    }

    public class ContextWrapper : Context { }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, SingleTop = 0x20000000, ClearTop = 0x4000000, NoHistory = 0x40000000 }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly List<string> categories = new List<string>();
        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Type ComponentType { get; private set; }
        public Bundle Extras => extras;

        public Intent SetClass(Context packageContext, Type type) { ComponentType = type; return this; }
        internal Intent SetClassName(Type type) { ComponentType = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }
        public bool HasCategory(string category) => categories.Contains(category);

        Intent Put(string name, object value) { (extras ?? (extras = new Bundle())).Put(name, value); return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, byte[] value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Intent PutExtras(Bundle bundle) { foreach (var key in bundle.KeySet()) Put(key, bundle.Get(key)); return this; }

        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public string GetStringExtra(string name) => extras?.GetString(name);
        public byte[] GetByteArrayExtra(string name) => extras?.Get(name) as byte[];

        public override string ToString() => "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Package != null ? "pkg=" + Package + " " : "") + (ComponentType != null ? "cmp=" + ComponentType.Name + " " : "") + "}";
    }
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { Orientation = 0x80, KeyboardHidden = 0x20, ScreenSize = 0x400 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum Permission { Denied = -1, Granted = 0 }
    [Flags] public enum PackageInfoFlags { Activities = 1 }

    public class PackageInfo : Java.Lang.Object { }

    public class ResolveInfo : Java.Lang.Object { }

    /// <summary>Answers from the device's list of installed apps (Android.Host.AndroidDevice.InstalledApps).</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var app = AndroidDevice.InstalledApps.FirstOrDefault(a => a.Package == packageName) ?? throw new NameNotFoundException(packageName);
            return new PackageInfo();
        }

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            if (!AndroidDevice.InstalledApps.Any(a => a.Package == packageName)) return null;
            var intent = new Intent(Intent.ActionMain).SetPackage(packageName);
            intent.AddCategory(Intent.CategoryLauncher);
            return intent;
        }

        /// <summary>
        /// Gives at most one ResolveInfo, with no fields, whatever the number of matches; Android
        /// lists one for each matching activity.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) =>
            AndroidDevice.Resolve(intent) == null ? new List<ResolveInfo>() : new List<ResolveInfo> { new ResolveInfo() };
    }
}

namespace Android.OS
{
    public interface IParcelable : IJavaObject { }
    public interface IBinder : IJavaObject { }
    [Flags] public enum ParcelableWriteFlags { None = 0 }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal void Put(string key, object value) => values[key] = value;
        public object Get(string key) => values.TryGetValue(key, out var v) ? v : null;
        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void PutString(string key, string value) => Put(key, value);
        /// <summary>
        /// Any stored value comes back as its ToString() here; Android's getString gives null when
        /// the value under the key is not a string.
        /// </summary>
        public string GetString(string key) => Get(key)?.ToString();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// Posts always go to the device's UI loop, whatever thread made the Handler; on Android a
        /// Handler posts to the looper of the thread that created it.
        /// </summary>
        public bool Post(Action action) { AndroidDevice.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis)
        {
            System.Threading.Tasks.Task.Delay((int)delayMillis).ContinueWith(_ => AndroidDevice.Post(action));
            return true;
        }
    }

    public class Parcel : Java.Lang.Object
    {
        internal object Value;
        public static Parcel Obtain() => new Parcel();
        /// <summary>
        /// Nothing is written out: a Parcel here only carries one object reference, so position and
        /// recycling have no effect.
        /// </summary>
        public void SetDataPosition(int pos) { }
        public void Recycle() { }
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
    }

    public class ResultReceiver : Java.Lang.Object, IParcelable
    {
        readonly Handler handler;
        public ResultReceiver(Handler handler) { this.handler = handler; }
        protected virtual void OnReceiveResult(int resultCode, Bundle resultData) { }
        /// <summary>
        /// The result is always posted to the UI loop; Android calls OnReceiveResult at once on the
        /// sending thread when the receiver has no Handler.
        /// </summary>
        public void Send(int resultCode, Bundle resultData) => AndroidDevice.Post(() => OnReceiveResult(resultCode, resultData));
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) => dest.Value = this;

        public static IParcelableCreator Creator { get; } = new ParcelCreator();

        sealed class ParcelCreator : Java.Lang.Object, IParcelableCreator
        {
            public Java.Lang.Object CreateFromParcel(Parcel source) => source.Value as Java.Lang.Object;
        }
    }
}

namespace Android.App
{
    using Android.Widget;

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : ContextWrapper
    {
        View content;
        bool finishing;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public ScreenOrientation RequestedOrientation { get; set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public bool IsFinishing => finishing;
        public View ContentView => content;
        internal Activity Caller { get; private set; }
        internal int RequestCode { get; private set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }
        public string Title => GetType().GetCustomAttributes(typeof(ActivityAttribute), false).OfType<ActivityAttribute>().FirstOrDefault()?.Label;

        internal void Attach(Intent intent, Activity caller, int requestCode)
        {
            Intent = intent; Caller = caller; RequestCode = requestCode;
            if (AndroidDevice.AppAssembly == null) AndroidDevice.AppAssembly = GetType().Assembly;
        }

        internal void PerformCreate() => OnCreate(null);
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        // As on Android: the Back key is tracked on its way down and goes back (finishes) when it comes up.
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            e.StartTracking();
            return true;
        }

        public virtual bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back || !e.IsTracking || e.IsCanceled) return false;
            OnBackPressed();
            return true;
        }

        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResID) => content = LayoutInflater.Inflate(layoutResID, null);
        public void SetContentView(View view) => content = view;
        public View FindViewById(int id) => content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            if (AndroidDevice.Loop.IsCurrent) action(); else AndroidDevice.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode) => AndroidDevice.StartActivity(this, intent, requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish()
        {
            if (finishing) return;
            finishing = true;
            AndroidDevice.Finish(this);
        }

        /// <summary>Finishes this activity and every one below it in the app's task.</summary>
        public void FinishAffinity()
        {
            for (int i = AndroidDevice.Stack.IndexOf(this); i >= 0; i--) AndroidDevice.Stack[i].Finish();
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    /// <summary>A dialog on the screen until it is dismissed; the device lists the open ones.</summary>
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing => AndroidDevice.Dialogs.Contains(this);
        public void Show() { if (!IsShowing) AndroidDevice.Dialogs.Add(this); }
        /// <summary>
        /// Hide and Dismiss do the same here, so a hidden dialog no longer counts as showing;
        /// Android keeps a hidden dialog for a later Show.
        /// </summary>
        public void Hide() => AndroidDevice.Dialogs.Remove(this);
        public void Dismiss() => AndroidDevice.Dialogs.Remove(this);
        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        internal readonly Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>>();

        public AlertDialog(Context context) : base(context) { }
        public string Title { get; protected set; }
        public string Message { get; protected set; }
        public IReadOnlyCollection<string> ButtonNames => Buttons.Keys;
        public string ButtonText(string which) => Buttons.TryGetValue(which, out var b) ? b.Item1 : null;

        /// <summary>Presses one of its buttons ("positive", "negative" or "neutral").</summary>
        public void Press(string which)
        {
            if (!Buttons.TryGetValue(which, out var button)) throw new ArgumentException("no " + which + " button");
            // The dialog is already dismissed when the handler runs, so IsShowing is false inside
            // it.
            Dismiss();
            button.Item2?.Invoke(this, new DialogClickEventArgs(which == "positive" ? -1 : which == "negative" ? -2 : -3));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            /// <summary>
            /// The icon is ignored.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            Builder Button(string which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons[which] = Tuple.Create(text, handler);
                return this;
            }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("positive", text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("negative", text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button("neutral", text, handler);
            /// <summary>
            /// Every call gives back the same dialog; Android's Builder makes a new dialog on each
            /// Create.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
    }
}
