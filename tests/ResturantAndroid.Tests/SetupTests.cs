using System.IO;
using Android.Host;
using Android.Widget;
using Mono.Data.Sqlite;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>Setup: the server test, saving the settings and coming back.</summary>
    public class SetupTests : AppTest
    {
        /// <summary>
        /// The pass code typed at login opens Setup.
        /// </summary>
        void OpenSetup()
        {
            Launch();
            Type("txt1", "7990018720029848");
            Click("btnok");
            Assert.Equal("Setup", Activity);
        }

        [Theory]
        [InlineData("1", true, "OK")]
        [InlineData("9", true, "تنظیمات اشتباه")]
        [InlineData("1", false, "تنظیمات اشتباه")]
        public void TestingTheServerShowsItsAnswer(string branch, bool serverUp, string answer)
        {
            OpenSetup();
            Type("txtIpAdd", "127.0.0.1");
            // FreePort gives a port nobody listens on, so the test reaches no server.
            Type("txtPort", (serverUp ? Server.Port : RestaurantServer.RestaurantServerHost.FreePort()).ToString());
            // Branch 9 gives the same error as an unreachable server.
            Type("txtbarnch", branch);
            Click("btnTestWeb");
            Assert.Equal(answer, Text("txtResult"));
            Assert.Equal("Setup", Activity);
        }

        [Fact]
        public void LeftUnsavedSetupShowsItsDefaultsAgain()
        {
            OpenSetup();
            // Leaving without saving must not keep anything typed, so the defaults show again.
            Click("btnBack");
            OpenSetup();
            Assert.Equal("8070", Text("txtPort"));
            Assert.True(View<RadioButton>("rb3").Checked);
        }

        [Fact]
        public void ThePriceChoiceIsShownWhateverThePageListChoice()
        {
            // An empty page-list value must not stop rb3 and rb6 from being shown checked.
            SaveSettings(isShowPageList: "");
            OpenSetup();
            Assert.True(View<RadioButton>("rb3").Checked);
            Assert.True(View<RadioButton>("rb6").Checked);
        }

        [Fact]
        public void SavedSettingsAreShownAgainAndLoadTheWaitersAtTheNextStart()
        {
            OpenSetup();
            Type("txtIpAdd", "127.0.0.1");
            Type("txtPort", Server.Port.ToString());
            Type("txtbarnch", "1");
            Click("rb2");
            Click("rb6");
            Click("btnSave");
            Assert.Equal("The address has successfully saved.", Text("txtResult"));
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant_2.db3")))
            {
                connection.Open();
                // The last two characters are PaperSize then IsShowPrice, 2 and 1 after choosing
                // rb2 and rb6.
                using (var command = new SqliteCommand("select IP || ':' || Port || '/' || BranchCode || '/' || PaperSize || IsShowPrice from Settings", connection))
                    Assert.Equal("127.0.0.1:" + Server.Port + "/1/21", command.ExecuteScalar());
            }

            Click("btnBack");
            // Back from Setup leaves the app for the home screen.
            Assert.True(AndroidDevice.AtHome);
            Launch();
            // The saved server is used at the next start: its 3 waiters are loaded.
            Assert.Equal(3, View<Spinner>("spinner1").Adapter.Count);

            Type("txt1", "7990018720029848");
            Click("btnok");
            Assert.Equal(Server.Port.ToString(), Text("txtPort"));
            Assert.True(View<RadioButton>("rb2").Checked);
            Assert.True(View<RadioButton>("rb6").Checked);
            Assert.False(View<RadioButton>("rb5").Checked);
        }
    }
}
