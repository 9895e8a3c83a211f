// The device's screen and a user's fingers: finds views by resource name or number, taps, types, presses keys and
// dialog buttons, and describes what is on the screen. The launcher (stubs/AndroidHost) and the tests use it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Host
{
    public static class Screen
    {
        /// <summary>Finds a view of the top activity: "txt1" (its resource name), "5" (an id made in code) or a path "scrollDicEats/3".</summary>
        public static View Find(string path)
        {
            View current = AndroidDevice.Top?.ContentView;
            foreach (var part in path.Split('/'))
            {
                if (current == null) return null;
                int id = int.TryParse(part, out var n) ? n : Layouts.Value("Id", part) ?? int.MinValue;
                current = current.FindViewById(id);
            }
            return current;
        }

        static string OnScreen(string path, Func<View, string> action)
        {
            string error = null;
            AndroidDevice.Loop.Run(() =>
            {
                var view = Find(path);
                error = view == null ? "no view " + path + " on the screen" : action(view);
            });
            return error;
        }

        /// <summary>Taps a view; null when it took the tap, else why not.</summary>
        public static string Click(string path) =>
            OnScreen(path, v => v.PerformClick() ? null : path + " cannot be tapped" + (v.Enabled ? "" : " (disabled)"));

        public static string Type(string path, string text) =>
            OnScreen(path, v => { if (!(v is EditText e)) return path + " is not a text field"; e.Text = text; return null; });

        /// <summary>The keyboard's Done key on a text field.</summary>
        public static string Done(string path) =>
            OnScreen(path, v => { if (!(v is TextView t)) return path + " is not a text field"; t.OnEditorAction(ImeAction.Done); return null; });

        public static string Select(string path, int position) =>
            OnScreen(path, v =>
            {
                if (!(v is Spinner s)) return path + " is not a list";
                if (position < 0 || s.Adapter == null || position >= s.Adapter.Count) return "no item " + position;
                s.SetSelection(position);
                return null;
            });

        /// <summary>The open dialog that has buttons, topmost first.</summary>
        public static AlertDialog Dialog => AndroidDevice.Dialogs.OfType<AlertDialog>().LastOrDefault(d => d.ButtonNames.Count > 0);

        public static string PressDialog(string which)
        {
            string error = null;
            AndroidDevice.Loop.Run(() =>
            {
                var dialog = Dialog;
                if (dialog == null || !dialog.ButtonNames.Contains(which)) error = "no " + which + " button on the screen";
                else dialog.Press(which);
            });
            return error;
        }

        /// <summary>The Back key: closes an open dialog, else goes down to the top activity, and up to it too unless a dialog
        /// or another activity took the screen meanwhile (then, as on Android, that window gets the key up and ignores it).</summary>
        public static void Back() => AndroidDevice.Loop.Run(() =>
        {
            var dialog = Dialog;
            if (dialog != null) { dialog.Dismiss(); return; }
            var top = AndroidDevice.Top;
            if (top == null) return;
            var down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
            int dialogs = AndroidDevice.Dialogs.Count;
            top.OnKeyDown(Keycode.Back, down);
            if (AndroidDevice.Dialogs.Count <= dialogs && AndroidDevice.Top == top)
                top.OnKeyUp(Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back) { IsTracking = down.IsTracking });
        });

        /// <summary>Waits until the app is idle (nothing queued, no web call pending).</summary>
        public static bool WaitIdle(int seconds = 30) => AndroidDevice.Loop.WaitIdle(TimeSpan.FromSeconds(seconds));

        /// <summary>What the screen shows: the activity, its views, the open dialogs and the toasts shown since last time.</summary>
        public static string Describe()
        {
            var text = new StringBuilder();
            AndroidDevice.Loop.Run(() =>
            {
                if (AndroidDevice.Stopped != null) text.AppendLine("[the app has stopped: " + AndroidDevice.Stopped + "]");
                var top = AndroidDevice.Top;
                if (top == null || AndroidDevice.AtHome) text.AppendLine("[home screen]");
                else
                {
                    text.AppendLine("== " + top.GetType().Name + " (" + top.Title + ") ==");
                    if (top.ContentView != null) Describe(top.ContentView, 0, text);
                }
                foreach (var dialog in AndroidDevice.Dialogs.OfType<AlertDialog>())
                {
                    text.Append(dialog is ProgressDialog ? "[progress] " : "[dialog] ").Append(dialog.Title == null ? "" : dialog.Title + ": ").Append(dialog.Message);
                    foreach (var b in dialog.ButtonNames) text.Append("  [" + b + ": " + dialog.ButtonText(b) + "]");
                    text.AppendLine();
                }
                lock (AndroidDevice.Toasts)
                {
                    foreach (var toast in AndroidDevice.Toasts) text.AppendLine("[toast] " + toast);
                    AndroidDevice.Toasts.Clear();
                }
            });
            return text.ToString();
        }

        static void Describe(View view, int depth, StringBuilder text)
        {
            var name = view.Id == -1 ? null : Layouts.Name("Id", view.Id) ?? view.Id.ToString();
            var group = view as ViewGroup;
            bool shown = name != null || view is TextView || view is Spinner || view is ImageView;
            if (shown)
            {
                text.Append(' ', depth * 2).Append(view.GetType().Name);
                if (name != null) text.Append(' ').Append(name);
                if (view is CompoundButton c) text.Append(c.Checked ? " (x)" : " ( )");
                if (view is TextView t && !string.IsNullOrEmpty(t.Text)) text.Append(" \"").Append(t.Text.Replace("\n", "\\n")).Append('"');
                if (view is ImageView i && i.ImageResource != 0) text.Append(" <").Append(Layouts.Name("Drawable", i.ImageResource)).Append('>');
                if (!view.Enabled) text.Append(" [disabled]");
                if (view.Visibility != ViewStates.Visible) text.Append(" [").Append(view.Visibility.ToString().ToLowerInvariant()).Append(']');
                text.AppendLine();
                if (view is Spinner s && s.Adapter != null)
                    for (int p = 0; p < s.Adapter.Count; p++)
                        text.Append(' ', depth * 2 + 2).Append(p == s.SelectedItemPosition ? "> " : "  ").Append(p).Append(": ")
                            .AppendLine((s.Adapter.GetView(p, null, s) as TextView)?.Text);
            }
            if (group == null || view.Visibility == ViewStates.Gone) return;
            foreach (var child in group.Children) Describe(child, shown ? depth + 1 : depth, text);
        }
    }
}
