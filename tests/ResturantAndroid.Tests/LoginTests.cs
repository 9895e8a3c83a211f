using System.IO;
using Android.Host;
using Mono.Data.Sqlite;
using RestaurantServer;
using ResturantAndroid.Common;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>Login: the waiter's password, the lock server's licence check, and the download behind it.</summary>
    public class LoginTests : AppTest
    {
        [Fact]
        public void WrongPasswordIsRefusedAndLoginCanBeTriedAgain()
        {
            SaveSettings();
            Launch();
            LogIn(1, "9999");
            Assert.Equal("اسم رمز اشتباه است", DialogMessage);
            PressDialog("positive");
            // A wrong password clears the field for another try.
            Assert.Equal("", Text("txt1"));
            LogIn(1, "1111");
            // The correct password passes the local check and reaches the lock server, which
            // refuses here.
            Assert.Equal(LockServer.Refusal, DialogMessage);
        }

        [Fact]
        public void TheLockServerRefusesAndNothingBehindItOpens()
        {
            SaveSettings();
            Launch();
            LogIn(0, "1234");
            Assert.Equal(LockServer.Refusal, DialogMessage);
            PressDialog("positive");
            Assert.Equal("Activity1", Activity);
            Assert.True(View<Android.Widget.Button>("btnok").Enabled);
            // After a refusal, login can be retried and the device database has not been created.
            Assert.False(File.Exists(Path.Combine(Files, "resturant.db3")));
        }

        [Fact]
        public void BehindTheLockTheCatalogueIsDownloadedAndTheTableListOpens()
        {
            BehindTheLock();
            Assert.Equal("ListTable", Activity);
            // The counts are what the test server's catalogue holds after the download.
            Assert.Equal(9L, Count("KalaToleed"));
            Assert.Equal(3L, Count("FoodType"));
            Assert.Equal(6L, Count("TOZIHAT"));
            Assert.Equal(3L, Count("MIZGROUP"));
            Assert.Equal("IXNOVO", Scalar("select Tasfie from Service"));
            Assert.True(File.Exists(Path.Combine(Files, "a")));
            Assert.EndsWith("/ResturantSaopWSDll.dll/soap/IRestrurantDB", ShareData.Setting.url);
        }

        [Fact]
        public void WithoutTheTableListTheOrderScreenOpens()
        {
            BehindTheLock(isShowPageList: "2");
            Assert.Equal("Factors", Activity);
        }

        [Fact]
        public void AnEmptyMenuOnTheServerStopsTheDownloadWithItsError()
        {
            Server.Execute("DELETE FROM FoodType");
            BehindTheLock();
            // An empty FoodType table stops the download with this message. Once it is dismissed,
            // no other dialog is queued and login can be retried.
            Assert.Equal("Error at FoodType Table", DialogMessage);
            Assert.Equal("Activity1", Activity);
            PressDialog("positive");
            Assert.Empty(AndroidDevice.Dialogs);
            Assert.True(View<Android.Widget.Button>("btnok").Enabled);
        }

        /// <summary>
        /// A fresh connection to the device's database file is opened on each call.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant.db3")))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection)) return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// SQLite's count comes back as a 64-bit integer, hence the long cast.
        /// </summary>
        static long Count(string table) => (long)Scalar("select count(*) from " + table);
    }
}
