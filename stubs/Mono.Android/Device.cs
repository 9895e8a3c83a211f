// Stand-in of the Android device itself: the activity stack, the UI thread and its loop, dialogs and toasts,
// the network, Bluetooth and installed-app state. The launcher (stubs/AndroidHost) and the tests drive it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;

namespace Android.Host
{
    /// <summary>An app installed on the device besides this one; it answers the intents sent to it.</summary>
    public sealed class InstalledApp
    {
        public InstalledApp(string package, params string[] actions) { Package = package; Actions = actions; }
        public string Package { get; }
        public string[] Actions { get; }
        /// <summary>What the app answers to an intent started for a result: its result code and data.</summary>
        public Func<Intent, Tuple<Result, Intent>> Answer { get; set; }
        public List<Intent> Received { get; } = new List<Intent>();
    }

    /// <summary>The UI thread: one loop; its SynchronizationContext posts to it.</summary>
    public sealed class UiLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int pendingOperations, running;

        public UiLoop()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        int generation;

        /// <summary>Queues the action; what was queued before the app stopped is dropped, as its process is gone.</summary>
        public void Enqueue(Action action)
        {
            int queuedIn = Volatile.Read(ref generation);
            queue.Add(() => { if (queuedIn == Volatile.Read(ref generation)) action(); });
        }

        internal void NewGeneration() => Interlocked.Increment(ref generation);

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref running);
                try { action(); }
                catch (Exception e) { AndroidDevice.Crash(e); }
                finally { Interlocked.Decrement(ref running); }
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent) { d(state); return; }
            Run(() => d(state));
        }

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref pendingOperations);
        public override void OperationCompleted() => Interlocked.Decrement(ref pendingOperations);

        /// <summary>Runs the action on the loop and waits for it; an exception it throws ends the app as usual.</summary>
        public void Run(Action action)
        {
            if (IsCurrent) { action(); return; }
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() => { try { action(); } finally { done.Set(); } });
                done.Wait();
            }
        }

        bool Quiet => queue.Count == 0 && Volatile.Read(ref running) == 0 && Volatile.Read(ref pendingOperations) == 0;

        /// <summary>Waits until nothing is queued, running or awaited from a web call, twice in a row.</summary>
        public bool WaitIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            int quietChecks = 0;
            while (DateTime.UtcNow < end)
            {
                quietChecks = Quiet ? quietChecks + 1 : 0;
                if (quietChecks >= 3) return true;
                Thread.Sleep(40);
            }
            return false;
        }
    }

    public static class AndroidDevice
    {
        static UiLoop loop;
        public static UiLoop Loop => loop ?? (loop = new UiLoop());

        /// <summary>The app's assembly: its Resource class, layouts and assets.</summary>
        public static Assembly AppAssembly { get; set; }
        public static readonly List<Activity> Stack = new List<Activity>();
        public static Activity Top => Stack.Count == 0 ? null : Stack[Stack.Count - 1];
        public static bool AtHome { get; internal set; } = true;
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<string> Toasts = new List<string>();
        public static string Stopped { get; private set; }

        public static bool WifiEnabled { get; set; } = true;
        public static bool NetworkConnected { get; set; } = true;
        public static int WifiRssi { get; set; } = -45;
        public static bool BluetoothEnabled { get; set; } = true;
        public static readonly List<BluetoothDevice> BondedDevices = new List<BluetoothDevice>();
        public static readonly List<InstalledApp> InstalledApps = new List<InstalledApp>();
        /// <summary>Where Bluetooth printers keep what they receive (a file per device name); null keeps it in memory only.</summary>
        public static string PrinterFolder { get; set; }

        public static void Post(Action action) => Loop.Enqueue(action);

        /// <summary>Starts the activity marked MainLauncher, as the phone's launcher does.</summary>
        public static void Launch()
        {
            Stopped = null;
            // Back from home, the top activity is not resumed here; on Android it gets OnResume.
            if (Stack.Count > 0) { AtHome = false; return; }
            var main = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no MainLauncher activity");
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetClassName(main);
            Loop.Run(() => Create(main, intent, null, -1));
        }

        /// <summary>Gives the device a bonded Bluetooth device (e.g. a printer named SPP-R200 or WOOSIM).</summary>
        public static BluetoothDevice AddBluetoothDevice(string name)
        {
            var device = new BluetoothDevice(name);
            BondedDevices.Add(device);
            return device;
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            // Flags such as ClearTop, SingleTop or NoHistory are ignored; Android would honour
            // them.
            if (intent.ComponentType != null)
            {
                Post(() => Create(intent.ComponentType, intent, caller, requestCode));
                return;
            }
            if (intent.Action == Intent.ActionMain && intent.HasCategory(Intent.CategoryHome))
            {
                Post(() => { Top?.PerformPause(); AtHome = true; });
                return;
            }
            var app = Resolve(intent) ?? throw new ActivityNotFoundException("No Activity found to handle " + intent);
            app.Received.Add(intent);
            var answer = requestCode >= 0 && app.Answer != null ? app.Answer(intent) : null;
            // Unlike Android, the caller is neither paused nor resumed when the other app gives no
            // answer.
            if (caller == null || answer == null) return;
            Post(() =>
            {
                caller.PerformPause();
                if (caller.IsFinishing) return;
                caller.DeliverResult(requestCode, answer.Item1, answer.Item2);
                caller.PerformResume();
            });
        }

        internal static InstalledApp Resolve(Intent intent) => InstalledApps.FirstOrDefault(a =>
            (intent.Package == null || intent.Package == a.Package) &&
            (intent.Package != null || (intent.Action != null && a.Actions.Contains(intent.Action))));

        static void Create(Type type, Intent intent, Activity caller, int requestCode)
        {
            if (Stopped != null) return;
            Top?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Attach(intent, caller, requestCode);
            Stack.Add(activity);
            AtHome = false;
            activity.PerformCreate();
            if (Stack.Contains(activity) && !activity.IsFinishing) activity.PerformResume();
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Stack.Contains(activity)) return;
                bool wasTop = Top == activity;
                if (wasTop) activity.PerformPause();
                Stack.Remove(activity);
                Dialogs.RemoveAll(d => d.Context == activity);
                var top = Top;
                if (wasTop && top != null && !AtHome && !top.IsFinishing)
                {
                    if (activity.Caller == top && activity.RequestCode >= 0)
                        top.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                    top.PerformResume();
                }
            });
        }

        /// <summary>An exception escaped the app's code: the app stops, as on a phone.</summary>
        internal static void Crash(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Stopped = e.GetType().Name + ": " + e.Message;
            Stack.Clear();
            Dialogs.Clear();
            AtHome = true;
            Loop.NewGeneration();
        }

        /// <summary>Forgets everything: a new device, for the next test or run.</summary>
        public static void Reset()
        {
            Loop.Run(() =>
            {
                Stack.Clear(); Dialogs.Clear(); Toasts.Clear();
                AtHome = true; Stopped = null;
                Loop.NewGeneration();
            });
            WifiEnabled = true; NetworkConnected = true; WifiRssi = -45; BluetoothEnabled = true;
            BondedDevices.Clear(); InstalledApps.Clear();
        }
    }
}
