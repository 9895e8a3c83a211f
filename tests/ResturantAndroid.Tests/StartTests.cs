using System.IO;
using Android.Host;
using Android.Widget;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>The start: the login screen, the pass code to Setup, and the waiters loaded from the server.</summary>
    public class StartTests : AppTest
    {
        [Fact]
        public void FirstStartShowsTheLoginScreenWithNoWaiters()
        {
            Launch();
            Assert.Equal("Activity1", Activity);
            // With no saved settings no server is asked, so the spinner has no adapter at all.
            Assert.Null(View<Spinner>("spinner1").Adapter);
            Assert.Null(Screen.Dialog);
        }

        [Fact]
        public void PassCodeOpensSetupWithItsDefaults()
        {
            Launch();
            Type("txt1", "7990018720029848");
            Click("btnok");
            Assert.Equal("Setup", Activity);
            Assert.Equal("8070", Text("txtPort"));
            Assert.True(View<RadioButton>("rb1").Checked);
            Assert.True(View<RadioButton>("rb3").Checked);
        }

        [Fact]
        public void SavedSettingsLoadTheWaitersAndTheBranch()
        {
            SaveSettings();
            Launch();
            var waiters = View<Spinner>("spinner1").Adapter;
            Assert.Equal(3, waiters.Count);
            Assert.Equal("علی رضایی", ((TextView)waiters.GetView(0, null, null)).Text);
            Assert.Contains("شعبه مرکزی", Text("lblBranchName"));
            // The branch label also carries the web service version, 1.0 here.
            Assert.Contains("1.0", Text("lblBranchName"));
            Assert.Null(Screen.Dialog);
        }

        [Fact]
        public void AnotherWebServiceVersionIsWarnedOf()
        {
            // Any version other than 1.0 is warned of, but the waiters are still loaded.
            Server.Execute("UPDATE Branch SET WebServiceVersion = '0.9'");
            SaveSettings();
            Launch();
            Assert.Equal(ResturantAndroid.Common.MiddleMessage.VersionError, DialogMessage);
            Assert.Equal(3, View<Spinner>("spinner1").Adapter.Count);
        }

        [Fact]
        public void AnUnreachableServerIsReported()
        {
            // Nothing listens on a free port, so loading fails and no waiters are shown.
            SaveSettings(port: RestaurantServer.RestaurantServerHost.FreePort());
            Launch();
            Assert.StartsWith("خطا در عملیات: ", DialogMessage);
            Assert.Null(View<Spinner>("spinner1").Adapter);
        }

        [Fact]
        public void WithNoWaitersThePassCodeStillOpensSetup()
        {
            // With no waiters a password login can't succeed, yet the pass code must still reach
            // Setup.
            Server.Execute("DELETE FROM Garson");
            SaveSettings();
            Launch();
            Type("txt1", "1234");
            Click("btnok");
            Type("txt1", "7990018720029848");
            Click("btnok");
            Assert.Equal("Setup", Activity);
        }

        [Fact]
        public void ClearEmptiesThePassword()
        {
            Launch();
            Type("txt1", "12");
            Click("btnclear");
            Assert.Equal("", Text("txt1"));
        }

        [Fact]
        public void WifiButtonTurnsWifiOn()
        {
            AndroidDevice.WifiEnabled = false;
            Launch();
            Assert.Equal("ارتباط Wi-Fi غیر فعال است. لطفا از تنظیمات دستگاه این ارتباط را فعال و دوباره تلاش نمائید.", DialogMessage);
            PressDialog("positive");
            Click("btwifitest");
            Assert.True(AndroidDevice.WifiEnabled);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExitAndTheBackKeyCloseTheApp(bool backKey)
        {
            Launch();
            // Both ways must end with no activity stopped and none on top.
            if (backKey) { Screen.Back(); Assert.True(Screen.WaitIdle()); } else Click("btnexit");
            Assert.Null(AndroidDevice.Stopped);
            Assert.Null(AndroidDevice.Top);
        }
    }
}
