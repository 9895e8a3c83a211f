using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Host;
using Android.Views;
using Android.Widget;
using Com.Altadex.Sdk.Hybrid.Api;
using Mono.Data.Sqlite;
using Org.Json;
using ResturantAndroid.Common;
using Xunit;

namespace ResturantAndroid.Tests
{
    /// <summary>Settling a table's order from the table list: plainly, or paid on a Lorranex terminal, the Parsian or the PNA POS app.</summary>
    public class SettleTests : TableListTest, IDisposable
    {
        /// <summary>
        /// {0} takes the order number and is followed directly by the amount text, so the expected
        /// message must match with no separator; 1079100 is the total charged for table 2's order
        /// in these tests.
        /// </summary>
        const string Paid = "پرداخت با موفقیت انجام شد.\nکد فاکتور: {0}مبلغ تراکنش: 1079100";

        /// <summary>
        /// Terminal and PrinterManager.Printed are static and outlive a test, so purchases and
        /// prints from an earlier test are cleared first; Printed is cleared under its own lock.
        /// </summary>
        public SettleTests() { Terminal.Reset(); lock (PrinterManager.Printed) PrinterManager.Printed.Clear(); }
        /// <summary>
        /// Hides the base Dispose to reset the terminal again, so a host chosen by Become doesn't
        /// carry into the next test.
        /// </summary>
        public new void Dispose() { Terminal.Reset(); base.Dispose(); }

        /// <summary>The payment code Setup saves in the Settings row.</summary>
        static void SavePaymentCode(int code)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant_2.db3")))
            {
                connection.Open();
                // Updates every Settings row; the tests expect this value in the settled order's
                // PaymentCode.
                using (var command = new SqliteCommand("UPDATE Settings SET PaymentCode = " + code, connection)) command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The answer gets the intent the app launches and returns the result code and data intent
        /// it hands back.
        /// </summary>
        static InstalledApp Install(string package, string action, Func<Intent, Tuple<Result, Intent>> answer)
        {
            var app = new InstalledApp(package, action) { Answer = answer };
            AndroidDevice.InstalledApps.Add(app);
            return app;
        }

        /// <summary>
        /// Closed, ClosedBy and PaymentCode of the order; indexing [0] throws if no order has that
        /// number.
        /// </summary>
        object[] Settled(long no) => Server.Query("SELECT Closed, ClosedBy, PaymentCode FROM Factor WHERE Num=@0", no)[0];

        void Settle(int row) { SelectTable(row); Click("tasfie"); }

        /// <summary>Makes the order's receipt longer than a page of 2000 pixels: 70 more lines at no charge.</summary>
        void Lengthen(long no)
        {
            // Product 201 at price 0 on each line, so the total stays 1079100 while the receipt
            // grows.
            for (int row = 1; row <= 70; row++) Server.Execute("INSERT INTO FactorLine VALUES(@0,@1,201,1,0,'1','','',0)", no, row);
        }

        /// <summary>
        /// Only waiter 0 with password 1234 is expected to see the settle button.
        /// </summary>
        [Theory]
        [InlineData(0, "1234", ViewStates.Visible)] // Tasfie IXNOVO
        [InlineData(1, "1111", ViewStates.Gone)]
        public void TheSettleButtonShowsForAWaiterWhoMaySettle(int waiter, string password, ViewStates shown)
        {
            BehindTheLock(waiter, password);
            Assert.Equal(shown, View<Button>("tasfie").Visibility);
        }

        [Fact]
        public void APlainSettleClosesTheOrderAndFreesTheTable()
        {
            long no = Order(2);
            BehindTheLock();
            Settle(2);
            // ClosedBy holds the waiter's name; PaymentCode stays 0 when no payment app is used.
            Assert.Equal(new object[] { 1L, "علی رضایی", 0L }, Settled(no));
            Assert.Null(Screen.Dialog);
            Assert.Equal("", Row(2, 0));
            Assert.Equal("میز خالی: 6", Text("tvTable"));
        }

        [Theory]
        [InlineData(1, MiddleMessage.FreeTable)]
        [InlineData(3, MiddleMessage.PriceInvalid)] // an order of price 0
        [InlineData(4, "فاکتور مورد نظر در حال پردازش می باشد")] // a temporary order
        [InlineData(5, "فاکتوری صادر نشده است")] // settled at the cash desk since the list was loaded
        public void ARefusedSettleSettlesNothingAndAnotherCanBeSettled(int table, string message)
        {
            // Table 2 is settleable, table 3's order is priced 0 and table 4's is flagged '3'.
            long no = Order(2);
            Server.Execute("UPDATE FactorLine SET Price = 0 WHERE Factor = @0", Order(3));
            Server.Execute("UPDATE Factor SET FlagPda = '3' WHERE Num = @0", Order(4));
            long closed = Order(5);
            BehindTheLock();
            // Closed only after BehindTheLock loaded the list, so the list still shows table 5 as
            // open.
            Server.Execute("UPDATE Factor SET Closed = 1 WHERE Num = @0", closed);
            Settle(table);
            Assert.Equal(message, DialogMessage);
            PressDialog("positive");
            Click("Miz2");
            Assert.Equal(4, Rows);
            Click("Miz1");
            Settle(2);
            // Exactly one other order is closed, the table 2 order; none of the refused ones.
            Assert.Equal(1L, Server.Query("SELECT count(*) FROM Factor WHERE Closed = 1 AND Num <> @0", closed)[0][0]);
            Assert.Equal(1L, Settled(no)[0]);
        }

        [Fact]
        public void SettlingWithNoTableSelectedAsksForOne()
        {
            long no = Order(2);
            BehindTheLock();
            // No table is selected yet, so the settle must be refused rather than act on a stale
            // row.
            Click("tasfie");
            Assert.Equal(MiddleMessage.EmptyTable, DialogMessage);
            PressDialog("positive");
            Settle(2);
            Assert.Equal(1L, Settled(no)[0]);
        }

        [Fact]
        public void AfterLoggingOutAndInAgainASettleFreesTheTableOnTheNewList()
        {
            Order(2);
            long no = Order(3);
            BehindTheLock();
            Settle(2);
            // Logging out returns to Activity1; the next login loads a new list, and the settle
            // must act on that list.
            Click("tvExit");
            PressDialog("positive");
            Assert.Equal("Activity1", Activity);
            BehindTheLock();
            Settle(3);
            Assert.Equal(1L, Settled(no)[0]);
            Assert.Equal("", Row(3, 0));
        }

        [Theory]
        [InlineData("Fanava")]
        [InlineData("Ikc")]
        [InlineData("Pec")]
        [InlineData("Mimeria")]
        [InlineData("Telbebex")]
        public void OnALorranexTerminalACancelledPurchaseSettlesNothingAndAnApprovedOneSettles(string host)
        {
            long no = Order(2);
            // host must name a static HostApp property; any other name makes GetProperty return
            // null and this line throw.
            Terminal.Become((HostApp)typeof(HostApp).GetProperty(host).GetValue(null));
            BehindTheLock();
            SavePaymentCode(16);
            Settle(2);
            // Each purchase is recorded as the order number and the amount, both as strings.
            Assert.Equal(new[] { no.ToString(), "1079100" }, Terminal.Purchases.Single());
            // The terminal cancels by default, so the first settle must leave the order open.
            Assert.Equal("فرایند پرداخت با کد فاکتور " + no + " توسط کاربر لغو شد.", DialogMessage);
            Assert.Equal(0L, Settled(no)[0]);
            PressDialog("positive");
            Terminal.ApproveNextPurchase();
            // The table is still selected after the cancellation, so pressing settle again retries
            // the same order.
            Click("tasfie");
            Assert.Equal("جمع کل 1079100", ((TextView)Terminal.Printed.Single().FindViewById(Resource.Id.TextView_SumPriceFinal)).Text);
            Assert.Equal(new object[] { 1L, "علی رضایی", 16L }, Settled(no));
            Assert.Equal(string.Format(Paid, no), DialogMessage);
        }

        [Theory]
        [InlineData(0, null)]
        [InlineData(-1, " انجام عملیات امکان پذیر نمی باشد")]
        [InlineData(-2, "عملیات توسط کاربر لغو گردید")]
        [InlineData(-3, "کارت نامعتبر است")]
        public void TheParsianAppsAnswerToThePurchaseIsFollowed(int code, string error)
        {
            long no = Order(2);
            string purchase = null;
            byte[] receipt = null;
            // Purchase and print reach the same app; the "action" extra tells them apart.
            Install("ir.parsmobiledesign.pmdinterface", Intent.ActionMain, intent =>
            {
                var action = intent.GetStringExtra("action");
                if (action == "Purchase") purchase = intent.GetStringExtra("amount") + " " + intent.GetStringExtra("PurchaseID");
                else receipt = intent.GetByteArrayExtra("imageToPrint");
                var data = new Intent().PutExtra("action", action).PutExtra("errorDescription", error);
                // A print always answers 5; a purchase answers the theory's code, and only 0
                // counts as approved.
                return Tuple.Create((Result)(action == "Print" ? 5 : code), data);
            });
            Lengthen(no);
            BehindTheLock();
            Settle(2);
            Assert.Equal("1079100 " + no, purchase);
            // A refused purchase shows the app's errorDescription exactly, including any leading
            // space.
            Assert.Equal(error ?? string.Format(Paid, no), DialogMessage);
            Assert.Equal(code == 0 ? 1L : 0L, Settled(no)[0]);
            // A receipt image is sent only after an approved purchase; with no print,
            // receipt?.Length > 0 is false.
            Assert.Equal(code == 0, receipt?.Length > 0);
        }

        [Theory]
        [InlineData("R", "1079100")]
        [InlineData("T", "10791000")] // prices in toman, the POS charges rials
        public void ThePnaAppIsChargedTheAmountAndItsOkSettlesAndPrints(string unit, string amount)
        {
            // With "T" the amount sent is ten times the total: 1079100 becomes 10791000.
            Server.Execute("UPDATE Service SET VahedChange = @0", unit);
            long no = Order(2);
            string charged = null;
            Install("ir.co.pna.pos", "ir.co.pna.pos.view.cart.IAPCActivity", intent =>
            {
                charged = new JSONObject(intent.Extras.GetString("Data")).GetString("Amount");
                return Tuple.Create(Result.Ok, new Intent().PutExtra("Result", "{\"Status\":\"OK\",\"Description\":\"\"}"));
            });
            Lengthen(no);
            BehindTheLock();
            SavePaymentCode(6);
            Settle(2);
            Assert.Equal(amount, charged);
            Assert.Equal(new object[] { 1L, "علی رضایی", 6L }, Settled(no));
            // The printed total stays 1079100 even when the POS was charged 10791000.
            Assert.Contains("  جمع کل 1079100", PrinterManager.Printed.Last().Single().Text);
            Assert.Equal(string.Format(Paid, no), DialogMessage);
        }
    }
}
