using System;
using System.IO;
using System.Reflection;
using Android.Host;
using Android.Widget;
using Mono.Data.Sqlite;
using RestaurantServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResturantAndroid.Tests
{
    /// <summary>A new device with the app installed (its files folder empty) and a restaurant server with fresh data.</summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly RestaurantServerHost Server;
        protected static string Files => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        protected AppTest()
        {
            AndroidDevice.Reset();
            AndroidDevice.AppAssembly = typeof(Activity1).Assembly;
            foreach (var file in Directory.GetFiles(Files)) File.Delete(file);
            // A new device runs the app in a new process: the table list's static web-service proxy keeps no
            // handlers of the screens of an earlier test.
            var proxy = typeof(ListTable).GetField("tc", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (var handlers in proxy.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (handlers.FieldType.Name.EndsWith("CompletedEventHandler")) handlers.SetValue(proxy, null);
            Server = RestaurantServerHost.Start();
            Server.Execute("UPDATE Branch SET LockServerIP = @0", "127.0.0.1:" + Server.LockPort);
        }

        public void Dispose()
        {
            Screen.WaitIdle();
            Server.Dispose();
            AndroidDevice.Reset();
        }

        /// <summary>The row Setup saves in resturant_2.db3, pointing the app at the test's server.</summary>
        protected void SaveSettings(string branch = "1", string isShowPageList = "1", int? port = null)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant_2.db3")))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE IF NOT EXISTS Settings (IP VARCHAR(20),BranchCode INT,WebService VARCHAR(50), PaperSize VARCHAR(1),Port INT,IsShowPageList VARCHAR(1),IsShowPrice VARCHAR(1),FontSize INT,IsShowTemp VARCHAR(1),PosCode INT,PaymentCode INT);" +
                        "DELETE FROM Settings; INSERT INTO Settings VALUES ('127.0.0.1', @branch, 'Resturant', '1', @port, @list, '1', 11, '1', '', '')";
                    command.Parameters.Add(new SqliteParameter("@branch", branch));
                    command.Parameters.Add(new SqliteParameter("@port", (port ?? Server.Port).ToString()));
                    command.Parameters.Add(new SqliteParameter("@list", isShowPageList));
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Logs in as the waiter at that position of the list; the lock server refuses, as it always does.</summary>
        protected static void LogIn(int waiter, string password)
        {
            Assert.Null(Screen.Select("spinner1", waiter));
            Type("txt1", password);
            Click("btnok");
        }

        /// <summary>Begins behind the lock: after the real start and login (refused by the lock server), runs
        /// Activity1's post-lock step, as the app does when the lock server accepts.</summary>
        protected void BehindTheLock(int waiter = 0, string password = "1234", string isShowPageList = "1")
        {
            SaveSettings(isShowPageList: isShowPageList);
            Launch();
            LogIn(waiter, password);
            Assert.Equal(LockServer.Refusal, DialogMessage);
            PressDialog("positive");
            var login = AndroidDevice.Top;
            AndroidDevice.Loop.Run(() => typeof(Activity1).GetMethod("offlineWithThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null));
            Assert.True(Screen.WaitIdle());
        }

        protected static void Launch()
        {
            AndroidDevice.Launch();
            Assert.True(Screen.WaitIdle());
        }

        protected static T View<T>(string id) where T : Android.Views.View => (T)Screen.Find(id);
        protected static string Text(string id) => View<TextView>(id).Text;
        protected static string Activity => AndroidDevice.Top?.GetType().Name;
        protected static string DialogMessage => Screen.Dialog?.Message;

        protected static void Click(string id) { Assert.Null(Screen.Click(id)); Assert.True(Screen.WaitIdle()); }
        protected static void Type(string id, string text) => Assert.Null(Screen.Type(id, text));
        protected static void Done(string id) { Assert.Null(Screen.Done(id)); Assert.True(Screen.WaitIdle()); }
        protected static void PressDialog(string which) { Assert.Null(Screen.PressDialog(which)); Assert.True(Screen.WaitIdle()); }
    }
}
