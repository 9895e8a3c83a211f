using System;
using System.IO;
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
            Server = RestaurantServerHost.Start();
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
