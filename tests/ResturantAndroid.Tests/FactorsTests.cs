using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.Host;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>The order screen (Factors) and its notes (Des), from the table list.</summary>
    public class FactorsTests : AppTest
    {
        /// <summary>
        /// Menu names as the app shows them; Lines and Rows are compared with these exact strings.
        /// </summary>
        const string Kabab = "چلو کباب کوبیده", Jooje = "جوجه کباب", Ghormeh = "قورمه سبزی", Doogh = "دوغ";

        /// <summary>An open order on the server, as the app's final save leaves it: lines "code:qty", all sent to the kitchen.</summary>
        void Order(int table, string waiter, int printCount, params string[] lines)
        {
            // FlagPda '1' is what a final save leaves ('3' is a temporary save), and a PrintCount
            // above 0 makes the order read-only.
            Server.Execute("insert into Factor(Branch,Miz,Garson,OPGarson,FlagPda,PrintCount,Tim) values(1,@0,@1,@1,'1',@2,'12:00')", table, waiter, printCount);
            // Each test starts with no Factor rows, so max(Num) is the order just inserted.
            var num = Server.Query("select max(Num) from Factor")[0][0];
            // Columns are positional: order, row, code, quantity, price taken from Kala, quantity
            // again, then the empty note fields.
            foreach (var line in lines.Select(l => l.Split(':')))
                Server.Execute("insert into FactorLine values(@0,0,@1,@2,(select Price from Kala where Code=@1),@2,'','',0)", num, line[0], line[1]);
        }

        /// <summary>Selects the table at that row of the list and opens its order.</summary>
        static void Open(int row)
        {
            // A table must be selected before tvprintmenu opens its order; with none selected, the
            // list asks for one.
            Click("hScrollView/" + row);
            Click("tvprintmenu");
            Assert.Equal("Factors", Activity);
        }

        /// <summary>The n-th item of the food group shown (its rows are 0, 2, 4… between separators).</summary>
        static string Item(int n) => "scrollDicEats/" + 2 * n;

        /// <summary>
        /// Des rows carry more than one text view, so the column picks which one; the menu and the
        /// food groups use column 0.
        /// </summary>
        static string[] Rows(string scroll, int column = 0) =>
            Children(Screen.Find(scroll)).OfType<TableRow>().Select(r => Children(r).OfType<TextView>().ElementAt(column).Text).ToArray();

        /// <summary>The order's lines as shown: "name qty", top first.</summary>
        static string Lines => string.Join(" | ", Children(Screen.Find("scrollkala11/0")).OfType<TableRow>()
            .Select(r => Children(r).OfType<TextView>().Last().Text + " " + ((TextView)r.FindViewById(r.Id + 1000)).Text));

        /// <summary>
        /// Descends through single-child wrappers such as a scroll view's inner layout, but stops
        /// at a TableRow so a one-cell row still yields its cell. A non-group yields an empty
        /// array.
        /// </summary>
        static View[] Children(View view)
        {
            while (view is ViewGroup g && g.ChildCount == 1 && !(view is TableRow)) view = g.GetChildAt(0);
            var group = view as ViewGroup;
            return group == null ? new View[0] : Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).ToArray();
        }

        /// <summary>
        /// Every saved line of every order, ordered by order number and then row, joined by commas;
        /// this is "" when nothing reached the server.
        /// </summary>
        string Saved(string column) => string.Join(",", Server.Query("select " + column + " from Factor f join FactorLine l on l.Factor=f.Num order by f.Num, l.Row").Select(r => r[0]));

        [Fact]
        public void AFreeTableOpensWithItsNameTheFoodGroupsAndTheFirstGroupsItems()
        {
            BehindTheLock();
            Open(2);
            Assert.Equal("میز 2", Text("mizName"));
            // Three food groups, with only the first group's four items listed until another group
            // is picked.
            Assert.Equal(new[] { "غذای اصلی", "نوشیدنی", "دسر" }, Rows("tbodya"));
            Assert.Equal(new[] { Kabab, Jooje, Ghormeh, "زرشک پلو با مرغ" }, Rows("scrollDicEats"));
            Assert.Equal("", Lines);
            Assert.True(View<Button>("btnsave").Enabled);
        }

        [Fact]
        public void AnOwnOrderOpensWithItsLinesCustomerTotalAndReservation()
        {
            Order(2, "101", 0, "101:2", "201:1");
            // No where clause: the order above is the only Factor row.
            Server.Execute("update Factor set CusCode='1001', CusName='رضا محمدی', Nafarat='3'");
            Server.Execute("update Miz set Reserved=1 where Code=2");
            BehindTheLock();
            Open(2);
            Assert.Equal(Kabab + " 2 | " + Doogh + " 1", Lines);
            // (2 × 450,000 + 60,000) = 960,000, plus 10% service is 1,056,000, plus 9% tax is
            // 1,151,040.
            Assert.Equal("1,151,040", Text("txtsum"));
            Assert.Equal("رضا محمدی", Text("cuname"));
            Assert.Equal("3", Text("nafarsize"));
            Assert.True(View<Button>("btnplus").Enabled);
            // The reservation shows as a label only, never as a dialog.
            Assert.Equal("ميز رزو شده است", Text("lblerror"));
            Assert.Null(DialogMessage);
            Assert.Equal(12, View<Spinner>("restabspinner").Adapter.Count);
        }

        /// <summary>
        /// ChangeAllGarson '1' lets a waiter edit another waiter's order. A printed order stays
        /// read-only even for its own waiter.
        /// </summary>
        [Theory]
        [InlineData("103", "0", 0, true)]   // another waiter's order, ChangeAllGarson 0
        [InlineData("103", "1", 0, false)]  // another waiter's order, ChangeAllGarson 1
        [InlineData("101", "1", 1, true)]   // a printed order
        public void AnotherWaitersOrPrintedOrderIsReadOnly(string waiter, string changeAllGarson, int printCount, bool readOnly)
        {
            Server.Execute("update Service set ChangeAllGarson=@0", changeAllGarson);
            Order(2, waiter, printCount, "101:2");
            BehindTheLock();
            Open(2);
            Assert.Equal(Kabab + " 2", Lines);
            Assert.Equal(!readOnly, View<Button>("btnsave").Enabled);
            Assert.Equal(!readOnly, View<Button>("btnplus").Enabled);
        }

        [Fact]
        public void MenuTapsAddLinesWhichTheButtonsEditAndTheTotalFollows()
        {
            BehindTheLock();
            Open(1);
            // Two taps on one item raise that line's quantity, a tap on another item adds a new
            // line, and the newest line is shown on top.
            Click(Item(0));
            Click(Item(0));
            Click(Item(1));
            Assert.Equal(Jooje + " 1 | " + Kabab + " 2", Lines);
            // Each Kabab adds 450,000 × 1.1 × 1.09 = 539,550, so one more takes 1,702,580 to
            // 2,242,130.
            Assert.Equal("1,702,580", Text("txtsum"));
            Click("scrollkala11/2");
            Click("btnplus");
            Assert.Equal(Jooje + " 1 | " + Kabab + " 3", Lines);
            Assert.Equal("2,242,130", Text("txtsum"));
            // Minus drops Kabab back to 2, then btnsabad removes the selected Jooje line outright.
            Click("btnminus");
            Click("scrollkala11/1");
            Click("btnsabad");
            Assert.Equal(Kabab + " 2", Lines);
            // A quantity brought to 0 removes the line.
            Click("btnminus");
            Click("btnminus");
            Assert.Equal("", Lines);
        }

        // A line already sent to the kitchen (own order, Kind 2): what the Service row lets the waiter do with it.
        [Theory]
        [InlineData("0", "1", "btnplus", "3")]
        [InlineData("1", "1", "btnplus", "2")]
        [InlineData("1", "2", "btnplus", "3")]
        [InlineData("0", "1", "btnminus", "1")]
        [InlineData("1", "1", "btnminus", "2")]
        [InlineData("1", "2", "btnminus", "2")]
        [InlineData("0", "1", "btnsabad", "")]
        [InlineData("1", "2", "btnsabad", "2")]
        [InlineData("1", "1", "scrollDicEats/0", "1 | 2")]  // the same item again: a new line
        [InlineData("0", "2", "scrollDicEats/0", "3")]      // added to the line
        [InlineData("1", "2", "scrollDicEats/0", "3")]
        public void TheServiceRowDecidesHowASentLineMayBeEdited(string pdaEditeFac, string printMode, string tap, string quantities)
        {
            Server.Execute("update Service set PdaEditeFac=@0, PrintMode=@1", pdaEditeFac, printMode);
            Order(2, "101", 0, "101:2");
            BehindTheLock();
            Open(2);
            Click("scrollkala11/1");
            Click(tap);
            // Stripping the name leaves the quantities; "1 | 2" is a new line of 1 above the sent
            // line of 2.
            Assert.Equal(quantities, Lines.Replace(Kabab + " ", ""));
        }

        [Fact]
        public void NotesOfTheItemsGroupGoOnTheLineWithTheirPrice()
        {
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btntozihat");
            Assert.Equal("Des", Activity);
            Assert.Equal(new[] { "بدون پیاز", "نان اضافه", "کم نمک" }, Rows("scroll", 1));
            Click("scroll/2");
            Click("scroll/1");
            // Returning from Des writes the picked notes on the selected line: names joined by
            // "-", codes by ";;".
            Click("cmdClear");
            Assert.Equal("Factors", Activity);
            Assert.Equal("نان اضافه-بدون پیاز", Text("scrollkala11/2001"));
            Click("btnsave");
            Assert.Equal("نان اضافه-بدون پیاز", Saved("l.NameT"));
            Assert.Equal("2;;1", Saved("l.CodeT"));
            Assert.Equal("20000", Saved("l.PriceT"));
        }

        [Fact]
        public void TypedNotesBeyondTheListsRowsKeepTheListedOnesPrice()
        {
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btntozihat");
            // Only the two notes found in the list get codes, in typed order; the three unlisted
            // ones add no code and no price.
            Type("tozihat", "کم نمک-داغ-بدون نمک-زود-نان اضافه");
            Click("cmdClear");
            Assert.Equal("Factors", Activity);
            Click("btnsave");
            Assert.Equal("3;;2", Saved("l.CodeT"));
            Assert.Equal("20000", Saved("l.PriceT"));
        }

        [Fact]
        public void NotesThatCannotBeReadStayOnTheNotesScreen()
        {
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btntozihat");
            Click("scroll/2");
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant.db3")))
            {
                connection.Open();
                // The device's notes table is dropped between the pick and the return, so reading
                // the notes back fails.
                using (var command = new SqliteCommand("drop table TOZIHAT", connection)) command.ExecuteNonQuery();
            }
            Click("cmdClear");
            Assert.Equal("Des", Activity);
            Assert.Equal("دوباره تلاش کنید", DialogMessage);
        }

        [Fact]
        public void AnItemIsAddedByItsCode()
        {
            BehindTheLock();
            Open(1);
            Type("manualname", "301");
            // The second field takes the quantity here: code 301 is added with quantity 2.
            Type("manualprice", "2");
            Click("imgbtnmanual");
            Assert.Equal("بستنی سنتی 2", Lines);
            // The code field is emptied after the item is added.
            Assert.Equal("", Text("manualname"));
        }

        [Fact]
        public void ACustomerIsFoundByCode()
        {
            BehindTheLock();
            Open(1);
            Type("cucode", "1002");
            Click("imgbtncustomerid");
            Assert.Equal("سارا حسینی", Text("cuname"));
        }

        [Fact]
        public void TheOrderMovesToAFreeTable()
        {
            Order(3, "102", 0, "101:1");
            BehindTheLock();
            Open(1);
            // The spinner lists the current table first and leaves out tables with an open order,
            // such as table 3.
            var tables = (ArrayAdapter)View<Spinner>("restabspinner").Adapter;
            var names = Enumerable.Range(0, tables.Count).Select(i => tables.GetItem(i).ToString()).ToList();
            Assert.Equal("میز 1", names[0]);
            Assert.DoesNotContain("میز 3", names);
            Assert.Null(Screen.Select("restabspinner", names.IndexOf("میز 4")));
            // The table is reserved only after it is picked: the move still happens, and the
            // reservation is shown as a warning.
            Server.Execute("update Miz set Reserved=1 where Code=4");
            Click("btnresetmiz");
            Assert.Equal("میز 4", Text("mizName"));
            Assert.Equal("ميز رزو شده است", Text("lblerror"));
            Click(Item(0));
            Click("btnsave");
            Assert.Equal(4L, Server.Query("select Miz from Factor where Garson='101'")[0][0]);
        }

        [Fact]
        public void ASavedOrderIsOnTheServerAndInTheTableList()
        {
            BehindTheLock();
            Open(2);
            Click(Item(0));
            Click(Item(0));
            Click("btnsave");
            Assert.Equal("ListTable", Activity);
            // A final save stores FlagPda '1' and returns to the table list, which now shows the
            // waiter on that table.
            Assert.Equal(new object[] { 2L, "101", "1" }, Server.Query("select Miz,Garson,FlagPda from Factor")[0]);
            Assert.Equal("101", Saved("l.Code"));
            Assert.Equal("2", Saved("l.Ted"));
            Assert.Equal("علی رضایی", Text("hScrollView/1002"));
        }

        [Theory]
        [InlineData("PdaNafarat", "nafarsize", "تعداد نفرات بايد مقداردهي شود")]
        [InlineData("NecessaryCustomer", "cuname", "نام مشتری بايد مقداردهي شود")]
        public void AFieldTheServiceRowAsksForIsNeededToSave(string setting, string field, string message)
        {
            // The setting name is concatenated into the SQL; it only ever comes from the
            // InlineData above.
            Server.Execute("update Service set " + setting + "='1'");
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btnsave");
            Assert.Equal(message, Text("lblerror"));
            // A refused save writes nothing to the server. "4" is then enough for either field.
            Assert.Empty(Server.Query("select * from Factor"));
            Type(field, "4");
            Click("btnsave");
            Assert.Equal("ListTable", Activity);
        }

        [Theory]
        [InlineData("1", false)]
        [InlineData("0", true)]
        public void TheStockCheckStopsASaveThatTakesTheStockBelowZero(string hasCheckAmount, bool saved)
        {
            Server.Execute("update Service set HasCheckAmount=@0", hasCheckAmount);
            BehindTheLock();
            Open(1);
            // Three Ghormeh taps take its stock to -1, and the message carries that figure.
            for (int i = 0; i < 3; i++) Click(Item(2));
            Click("btnsave");
            Assert.Equal(saved ? null : "موجودی کالای " + Ghormeh + " به تعداد -1 منفی شده است ", DialogMessage);
            Assert.Equal(saved ? "3" : "", Saved("l.Ted"));
        }

        [Fact]
        public void TheStockCheckNamesEachItemItTakesBelowZero()
        {
            Server.Execute("update Service set HasCheckAmount='1'");
            // With stock 0, one Jooje takes it to -1. Both items are named, Ghormeh first, which
            // is the reverse of the taps, and the messages are joined by a newline.
            Server.Execute("update Kala set Stock=0 where Code=102");
            BehindTheLock();
            Open(1);
            Click(Item(1));
            for (int i = 0; i < 3; i++) Click(Item(2));
            Click("btnsave");
            Assert.Equal("موجودی کالای " + Ghormeh + " به تعداد -1 منفی شده است " + System.Environment.NewLine +
                "موجودی کالای " + Jooje + " به تعداد -1 منفی شده است ", DialogMessage);
        }

        [Fact]
        public void EachSaveAfterARefusalIsAnsweredOnce()
        {
            // Bijak '2' prints a kitchen slip, so the single match below shows the two refused
            // saves printed nothing.
            Server.Execute("update Service set HasCheckAmount='1', Bijak='2'");
            var printer = AndroidDevice.AddBluetoothDevice("SPP-R200");
            BehindTheLock();
            Open(1);
            for (int i = 0; i < 3; i++) Click(Item(2));
            Click("btnsave");
            PressDialog("positive"); // the stock check's refusal
            Server.Execute("update Kala set Stock=10");
            Server.Execute("insert into Factor(Branch,Miz,Garson) values(1,1,'102')");
            Click("btnsave");
            Assert.Equal("میز، قبلا اشغال شده است", DialogMessage);
            PressDialog("neutral");
            Server.Execute("delete from Factor");
            Click("btnsavetemp");
            Assert.Equal("ListTable", Activity);
            // The slip is recognised by this string among the bytes the printer received.
            Assert.Single(Regex.Matches(Encoding.ASCII.GetString(printer.Received), "021-12345678").Cast<Match>());
        }

        [Fact]
        public void AnItemOutOfStockIsWarnedOfWhenAdded()
        {
            BehindTheLock();
            // Flagged on the server after login, yet the warning still appears, so the flag is
            // checked when the item is added. The next add of an item in stock clears the label.
            Server.Execute("update Kala set KiuskFlag=1 where Code=102");
            Open(1);
            Click(Item(1));
            Assert.Equal("موجودي کالاي " + Jooje + " منفي شده است", Text("lblerror"));
            Click(Item(0));
            Assert.Equal("", Text("lblerror"));
        }

        [Theory]
        [InlineData("insert into Factor(Branch,Miz,Garson) values(1,1,'102')", "میز، قبلا اشغال شده است")]
        [InlineData("delete from Miz where Code=1", "شماره میز، مقداردهی نشده است")]
        [InlineData("update Kala set KiuskFlag=1 where Code=101", "کالای " + Kabab + " موجودی ندارد")]
        [InlineData("delete from Garson where Code='101'", "خطا در عملیات")]
        public void TheServersRefusalIsShown(string change, string message)
        {
            BehindTheLock();
            Open(1);
            Click(Item(0));
            // The server changes after the line is added and before the save, so the save itself
            // is what gets refused. The screen stays open and nothing is stored.
            Server.Execute(change);
            Click("btnsave");
            Assert.Equal(message, DialogMessage);
            Assert.Equal("Factors", Activity);
            Assert.Equal("", Saved("l.Code"));
        }

        [Fact]
        public void ATemporarySaveKeepsTheOrderOpenForMore()
        {
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btnsavetemp");
            Assert.Equal("ListTable", Activity);
            // A temporary save stores FlagPda '3'. Reopening the table keeps the lines and the
            // temporary-save button.
            Assert.Equal("3", Server.Query("select FlagPda from Factor")[0][0]);
            Open(1);
            Assert.Equal(Kabab + " 1", Lines);
            Assert.Equal(ViewStates.Visible, View<Button>("btnsavetemp").Visibility);
        }

        [Fact]
        public void AtTheCounterEachSaveClearsThePageForANewOrder()
        {
            // Factors keeps its content in a static field. Clearing it makes this test start like
            // a fresh process instead of inheriting the previous test's order.
            typeof(Factors).GetField("content", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null); // a new app process
            // isShowPageList "2" opens the order screen straight after login. Each save there
            // clears the page, and the orders carry no table.
            BehindTheLock(isShowPageList: "2");
            Assert.Equal("Factors", Activity);
            Click(Item(0));
            Click("btnsave");
            Assert.Equal("Factors", Activity);
            Assert.Equal("", Lines);
            Click(Item(1));
            Click("btnsave");
            Assert.Equal("101,102", Saved("l.Code"));
            Assert.Equal(",", Saved("ifnull(f.Miz,'')"));
        }

        [Theory]
        [InlineData("2", true)]
        [InlineData("1", false)]
        public void TheKitchenSlipIsPrintedWhenTheServiceRowAsks(string bijak, bool printed)
        {
            // Bijak '2' prints the kitchen slip on save and '1' does not; either way the save
            // returns to the table list.
            Server.Execute("update Service set Bijak=@0", bijak);
            var printer = AndroidDevice.AddBluetoothDevice("SPP-R200");
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btnsave");
            Assert.Equal("ListTable", Activity);
            Assert.Equal(printed, Encoding.ASCII.GetString(printer.Received).Contains("021-12345678"));
        }

        [Fact]
        public void AKitchenSlipThePrinterCannotTakeIsReported()
        {
            Server.Execute("update Service set Bijak='2'");
            // With the printer off the save still completes, and the failure surfaces only as a
            // toast.
            AndroidDevice.AddBluetoothDevice("SPP-R200").PoweredOn = false;
            BehindTheLock();
            Open(1);
            Click(Item(0));
            Click("btnsave");
            Assert.Equal("ListTable", Activity);
            Assert.Contains("خطا در عملیات: read failed, socket might closed or timeout", AndroidDevice.Toasts);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BackAsksFirstThenGoesToTheTableList(bool backKey)
        {
            BehindTheLock();
            Open(1);
            for (int i = 0; i < 2; i++)
            {
                // The back key needs WaitIdle before its dialog can be read. Both paths ask the
                // same question: "negative" stays on the order, "positive" leaves it.
                if (backKey) { Screen.Back(); Assert.True(Screen.WaitIdle()); } else Click("btnback");
                Assert.Equal("آيا مایل به خروج هستيد؟", DialogMessage);
                Assert.Equal("Factors", Activity);
                PressDialog(i == 0 ? "negative" : "positive");
            }
            Assert.Equal("ListTable", Activity);
        }
    }
}
