using System.Reflection;
using Android.Graphics;
using Android.Host;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using ResturantAndroid.Common;
using ResturantAndroid.Models;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>A test on the table list: orders put on the server, the rows of the list.</summary>
    public abstract class TableListTest : AppTest
    {
        /// <summary>Puts an open order of one line (two of item 101) on a table; returns its number.</summary>
        protected long Order(int table, string waiter = "101", int printCount = 0)
        {
            // CusName and Tim are set so that the row shows the customer and "12:30_میز N".
            Server.Execute("INSERT INTO Factor(Branch,Miz,Garson,OPGarson,CusName,FlagPda,Tim,PrintCount) VALUES(1,@0,@1,@1,'رضا محمدی','1','12:30',@2)",
                table, waiter, printCount);
            long no = (long)Server.Query("SELECT max(Num) FROM Factor")[0][0];
            // Line columns are positional: order, row, code 101, quantity 2, price 450000, and so
            // on.
            Server.Execute("INSERT INTO FactorLine VALUES(@0,0,101,2,450000,'2','','',0)", no);
            return no;
        }

        /// <summary>
        /// Rows are addressed by path index under the first hall's list; the columns are waiter,
        /// time and table, customer, and table number.
        /// </summary>
        protected static string Row(int row, int column) => ((TextView)((ViewGroup)Screen.Find("hScrollView/0/" + row)).Children[column]).Text;
        /// <summary>
        /// The list holds two children per table, hence the halving.
        /// </summary>
        protected static int Rows => ((ViewGroup)Screen.Find("hScrollView/0")).ChildCount / 2;
        protected static void SelectTable(int row) => Click("hScrollView/0/" + row);
    }

    /// <summary>The table list behind the lock: halls and their tables, select and find, open the order, the bill, fire, exit.</summary>
    public class ListTableTests : TableListTest
    {
        /// <summary>
        /// Background of the selected row only; the other rows keep theirs.
        /// </summary>
        static readonly Color Selected = new Color(60, 166, 199);

        [Fact]
        public void OpensWithTheHallsAndTheTablesOfTheWaitersHall()
        {
            Order(2);
            BehindTheLock();
            Assert.Equal(new[] { "سالن اصلی", "تراس", "سالن VIP" }, new[] { Text("Miz1"), Text("Miz2"), Text("Miz3") });
            // Only three halls exist, so the fourth hall button stays hidden.
            Assert.Equal(ViewStates.Invisible, View<Button>("Miz4").Visibility);
            Assert.Equal(6, Rows);
            Assert.Equal(new[] { "علی رضایی", "12:30_میز 2", "رضا محمدی", "2" }, new[] { Row(2, 0), Row(2, 1), Row(2, 2), Row(2, 3) });
            Assert.Equal("میز 1", Row(1, 1));
            // Six tables less the one open order leaves five free.
            Assert.Equal("میز خالی: 5", Text("tvTable"));
        }

        [Fact]
        public void AWaiterWithoutAHallSeesTheFirstHall()
        {
            // A waiter with no hall must not stop the app; the first hall is shown instead.
            Server.Execute("UPDATE Garson SET DGroup = ''");
            BehindTheLock();
            Assert.Null(AndroidDevice.Stopped);
            Assert.Equal(6, Rows);
            Assert.Equal("1", Row(1, 3));
        }

        [Fact]
        public void WithNoHallsOnTheDeviceTheListOpensOnTheFirstHall()
        {
            Server.Execute("UPDATE Garson SET DGroup = ''");
            BehindTheLock();
            using (var connection = new SqliteConnection("Data Source=" + System.IO.Path.Combine(Files, "resturant.db3")))
            {
                connection.Open();
                // This empties the halls in the device's copy, not on the server, and then
                // restarts the list on top with an empty MizGroup.
                using (var command = new SqliteCommand("DELETE FROM MIZGROUP", connection)) command.ExecuteNonQuery();
            }
            var list = AndroidDevice.Top;
            var content = new IntentContent { FactorNum = "0", userId = "101", MizGroup = "", TableNo = "", Kind = 1, branchcode = "1" };
            // StartActivity runs on the device loop, as UI calls must.
            AndroidDevice.Loop.Run(() => list.StartActivity(ListTable.getIntents(list, content, null)));
            Assert.True(Screen.WaitIdle());
            Assert.Null(AndroidDevice.Stopped);
            Assert.Equal(6, Rows);
        }

        [Fact]
        public void AnotherHallButtonShowsItsTables()
        {
            BehindTheLock();
            Click("Miz2");
            Assert.Equal(4, Rows);
            Assert.Equal("7", Row(1, 3));
            Assert.Equal("میز خالی: 4", Text("tvTable"));
        }

        [Fact]
        public void RefreshShowsAnOrderTakenSince()
        {
            BehindTheLock();
            Order(5, "102");
            Click("imbConfig");
            Assert.Equal("مریم احمدی", Row(5, 0));
            // The refresh reloads rows from the server: the order placed after login appears, and
            // the free count is back to five.
            Assert.Equal("میز خالی: 5", Text("tvTable"));
        }

        [Fact]
        public void ClickingARowSelectsItsTable()
        {
            BehindTheLock();
            SelectTable(3);
            Assert.Equal("3", Text("etno"));
            Assert.Equal(Selected, Screen.Find("hScrollView/0/3").BackgroundColor);
            Assert.NotEqual(Selected, Screen.Find("hScrollView/0/2").BackgroundColor);
        }

        [Fact]
        public void ATypedTableNumberFindsItsRowAndItsOrderOpens()
        {
            BehindTheLock();
            Type("etno", "4");
            // The editor's done action selects the matching row without stopping the app, and the
            // order screen receives the number as typed.
            Done("etno");
            Assert.Null(AndroidDevice.Stopped);
            Assert.Equal(Selected, Screen.Find("hScrollView/0/4").BackgroundColor);
            Click("tvprintmenu");
            Assert.Equal("Factors", Activity);
            Assert.Equal("4", OrderScreenContent.TableNo);
        }

        /// <summary>
        /// The Kind and TableNo handed to the order screen are read from its static content field.
        /// </summary>
        static IntentContent OrderScreenContent =>
            (IntentContent)typeof(Factors).GetField("content", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        [Theory]
        [InlineData(1, 1)] // free table
        [InlineData(2, 2)] // the waiter's own order
        [InlineData(3, 3)] // another waiter's order
        [InlineData(4, 4)] // a printed order
        public void OpeningATablesOrderGivesTheOrderScreenItsKind(int table, int kind)
        {
            // Table 1 is free. Table 2 is the waiter's own order, table 3 belongs to waiter 102,
            // and table 4 has been printed.
            Order(2);
            Order(3, "102");
            Order(4, printCount: 1);
            BehindTheLock();
            SelectTable(table);
            Click("tvprintmenu");
            Assert.Equal("Factors", Activity);
            Assert.Equal(kind, OrderScreenContent.Kind);
            Assert.Equal(table.ToString(), OrderScreenContent.TableNo);
        }

        [Fact]
        public void OpeningAnOrderWithNoTableSelectedAsksForOne()
        {
            BehindTheLock();
            Click("tvprintmenu");
            Assert.Equal(MiddleMessage.EmptyTable, DialogMessage);
            PressDialog("positive");
            SelectTable(2);
            Click("tvprintmenu");
            Assert.Equal("Factors", Activity);
        }

        [Fact]
        public void TheBillOfAFreeTableIsRefusedAndOfAnOrderShown()
        {
            long no = Order(2);
            BehindTheLock();
            SelectTable(1);
            Click("tvState");
            // A free table has no bill. After the dialog is dismissed, an ordered table opens
            // PrintTable on its own order number.
            Assert.Equal("میز مورد نظر خالی می باشد", DialogMessage);
            PressDialog("positive");
            SelectTable(2);
            Click("tvState");
            Assert.Equal("PrintTable", Activity);
            Assert.Equal(no.ToString(), Text("ptlblFactorNum"));
        }

        [Fact]
        public void FireSendsTheOrderToTheKitchen()
        {
            long no = Order(2);
            BehindTheLock();
            SelectTable(1);
            // Fire is hidden for a free table and shown once a table with an order is selected.
            Assert.Equal(ViewStates.Invisible, View<Button>("tashifeh").Visibility);
            SelectTable(2);
            Click("tashifeh");
            Assert.Equal("دستور پخت مرحله 1 فاکتور " + no + " به آشپزخانه ارسال شد", DialogMessage);
            // The first fire sets FireLevel to 1, and the message names that level and the order
            // number.
            Assert.Equal(1L, Server.Query("SELECT FireLevel FROM Factor WHERE Num=@0", no)[0][0]);
        }

        [Fact]
        public void ExitAsksThenShowsTheLoginScreen()
        {
            BehindTheLock();
            Click("tvExit");
            Assert.Equal("آيا مایل به خروج هستيد؟", DialogMessage);
            PressDialog("positive");
            Assert.Equal("Activity1", Activity);
        }
    }
}
