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
            Assert.Contains("1.0", Text("lblBranchName"));
            Assert.Null(Screen.Dialog);
        }
    }
}
