// The device's launcher (stand-in of the phone's home screen and touch screen): loads the app, starts its
// MainLauncher activity, runs the UI loop and takes typed commands, one a line, printing the screen after each
// once the app is idle. Options give the device Bluetooth printers and the folder where they write.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Android.Host;

namespace AndroidHost
{
    static class Program
    {
        const string Usage = "commands: screen | type ID TEXT | click ID | done ID | select ID POS | dialog positive|negative|neutral | back | launch | quit";

        static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.InputEncoding = new UTF8Encoding(false);
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--printer" && i + 1 < args.Length) AndroidDevice.AddBluetoothDevice(args[++i]);
                else if (args[i] == "--printers" && i + 1 < args.Length) AndroidDevice.PrinterFolder = Path.GetFullPath(args[++i]);
                else { Console.Error.WriteLine("usage: AndroidHost.exe [--printer NAME]... [--printers DIR]"); return 2; }
            }
            AndroidDevice.AppAssembly = Assembly.Load("ResturantAndroid");
            Console.WriteLine("app files: " + Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Console.WriteLine(Usage);
            AndroidDevice.Launch();
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(new[] { ' ' }, 3);
                string error = null;
                switch (parts[0])
                {
                    case "": continue;
                    case "quit": return 0;
                    case "screen": break;
                    case "launch": AndroidDevice.Launch(); break;
                    case "back": Screen.Back(); break;
                    case "click" when parts.Length == 2: error = Screen.Click(parts[1]); break;
                    case "done" when parts.Length == 2: error = Screen.Done(parts[1]); break;
                    case "type" when parts.Length >= 2: error = Screen.Type(parts[1], parts.Length == 3 ? parts[2] : ""); break;
                    case "select" when parts.Length == 3 && int.TryParse(parts[2], out var position): error = Screen.Select(parts[1], position); break;
                    case "dialog" when parts.Length == 2: error = Screen.PressDialog(parts[1]); break;
                    default: error = Usage; break;
                }
                if (error != null) Console.WriteLine("! " + error);
                Show();
            }
            return 0;
        }

        static void Show()
        {
            if (!Screen.WaitIdle()) Console.WriteLine("! the app is still busy");
            Console.WriteLine(Screen.Describe());
        }
    }
}
