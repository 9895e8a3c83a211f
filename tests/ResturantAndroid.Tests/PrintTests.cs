using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Views;
using Android.Widget;
using Com.Altadex.Sdk.Hybrid.Api;
using Mono.Data.Sqlite;
using Xunit;
using Dal = Com.Pax.Neptunelite.Api.NeptuneLiteUser.Dal;

namespace ResturantAndroid.Tests
{
    /// <summary>The bill screen (PrintTable): preview, print at the server, settle-print on the device's printer.</summary>
    public class PrintTests : AppTest
    {
        // Order 5 on table 2 (row 2 of the first hall) by waiter 101: 2 × 450000 and 1 × 60000; service 10%, tax 9%: 1151040.
        static readonly string[] Amounts = { "900000", "450000", "60000", "1151040" };

        void OpenTheBill()
        {
            // Num is fixed at 5 so the bill's order number is known in advance.
            Server.Execute("insert into Factor(Num,Branch,Miz,Garson,OPGarson,FlagPda,Tim) values(5,1,2,'101','101','1','12:30')");
            Server.Execute("insert into FactorLine values(5,0,101,2,450000,'2','','',0),(5,1,201,1,60000,'1','','',0)");
            BehindTheLock();
            Click("hScrollView/2");
            Click("tvState");
            Assert.Equal("PrintTable", Activity);
        }

        static List<string> Texts(View view)
        {
            // The test host's Bitmap records the text drawn on it, so a 1×1 page is enough to read
            // a view's text in drawing order.
            var page = Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
            view.Draw(new Canvas(page));
            return page.Text;
        }

        [Fact]
        public void TheBillShowsTheTableTheOrderTheWaiterTheAmountAndARowPerItem()
        {
            OpenTheBill();
            Assert.Equal("میز 2", Text("ptlblTableName"));
            Assert.Equal("5", Text("ptlblFactorNum"));
            Assert.Equal("علی رضایی", Text("ptlblWaiter"));
            Assert.Equal("1,151,040", Text("ptlblTime"));
            var rows = ((ViewGroup)View<ScrollView>("scrollView1").GetChildAt(0)).Children.OfType<TableRow>();
            // Each row reads quantity, name and code.
            Assert.Equal(new[] { "2|چلو کباب کوبیده|101", "1|دوغ|201" }, rows.Select(r => string.Join("|", Texts(r))));
        }

        [Fact]
        public void PrintingAtTheServerMarksTheOrderPrintedAndTheTableOpensAsPrinted()
        {
            OpenTheBill();
            // With no network the print button leaves the bill open. Once connected, it sets
            // PrintCount to 1, and reopening the order is read-only.
            AndroidDevice.NetworkConnected = false;
            Click("bNewTab_table");
            Assert.Equal("PrintTable", Activity);
            AndroidDevice.NetworkConnected = true;
            Click("bNewTab_table");
            Assert.Equal("ListTable", Activity);
            Assert.Equal(1L, Server.Query("select PrintCount from Factor where Num=5")[0][0]);
            Click("hScrollView/2");
            Click("tvprintmenu");
            Assert.Equal("Factors", Activity);
            Assert.False(View<Button>("btnsave").Enabled);
        }

        [Fact]
        public void SettlePrintSendsTheBillToAnSppPrinterInItsCodePage()
        {
            // A device that is not a printer is skipped in favour of the SPP one.
            AndroidDevice.AddBluetoothDevice("JBL");
            var printer = AndroidDevice.AddBluetoothDevice("SPP-R200");
            // The renamed item gives the standalone-alef check below its input.
            Server.Execute("update Kala set Name='غذا' where Code=201");
            OpenTheBill();
            Click("bNewTab_TasfieHesab");
            Assert.Equal("ListTable", Activity);
            var bytes = printer.Received;
            // ISO-8859-1 maps each byte to one char, so byte sequences can be searched as strings.
            var latin = Encoding.GetEncoding("ISO-8859-1").GetString(bytes);
            Assert.All(Amounts.Concat(new[] { "021-12345678" }), a => Assert.Contains(a, latin));
            // The Service row's header رستوران نمونه, right to left, in the printer's contextual code page.
            var header = new byte[] { 0xF9, 0xF7, 0xF8, 0xF5, 0xF7, 0x20, 0xF6, 0x90, 0xA4, 0xF8, 0x97, 0xA8, 0xA4, 0x0A };
            Assert.Contains(Encoding.GetEncoding("ISO-8859-1").GetString(header), latin);
            // غذا: the alef after ذ, which joins nothing after it, stands alone (0x90), not in its final form (0x91).
            Assert.Contains("\x90\xA3", latin);
        }

        [Fact]
        public void SettlePrintSendsTheBillToAWoosimPrinter()
        {
            var printer = AndroidDevice.AddBluetoothDevice("WOOSIM");
            OpenTheBill();
            Click("bNewTab_TasfieHesab");
            Assert.Equal("ListTable", Activity);
            // A Woosim printer receives UTF-8, so the Persian text appears as it is.
            var text = Encoding.UTF8.GetString(printer.Received);
            Assert.All(Amounts.Concat(new[] { "رستوران نمونه", "چلو کباب کوبیده", "دوغ", "021-12345678" }), a => Assert.Contains(a, text));
        }

        [Fact]
        public void AWoosimPrinterOffOrABillItCannotFormatLeavesThePrinterFreeForTheNextBill()
        {
            var printer = AndroidDevice.AddBluetoothDevice("WOOSIM");
            printer.PoweredOn = false;
            OpenTheBill();
            Click("bNewTab_TasfieHesab");
            // With the printer off, the app must not stop.
            Assert.Null(AndroidDevice.Stopped);
            Assert.Equal("ListTable", Activity);
            printer.PoweredOn = true;
            foreach (var quantity in new[] { 1.5, 1 }) // a half portion: the 8 cm layout divides by a whole quantity
            {
                Server.Execute("update FactorLine set Ted=@0 where Code=201", quantity);
                Click("hScrollView/2");
                Click("tvState");
                Click("bNewTab_TasfieHesab");
                // The slip string shows whether each bill reached the printer: 1.5 prints nothing,
                // while 1 prints.
                Assert.Equal(quantity == 1, Encoding.UTF8.GetString(printer.Received).Contains("021-12345678"));
            }
        }

        [Fact]
        public void AnSppPrinterThatIsOffLeavesTheBillUnprintedAndSaysSo()
        {
            var printer = AndroidDevice.AddBluetoothDevice("SPP-R200");
            printer.PoweredOn = false;
            OpenTheBill();
            Click("bNewTab_TasfieHesab");
            Assert.Equal("ListTable", Activity);
            // Exactly one toast is shown, carrying the error.
            Assert.StartsWith("خطا در عملیات: ", Assert.Single(AndroidDevice.Toasts));
        }

        [Fact]
        public void WithTheServerDownBothPrintButtonsLeaveTheBillOpen()
        {
            OpenTheBill();
            // With the server gone, neither print button may stop the app or close the bill.
            Server.Dispose();
            Click("bNewTab_table");
            Click("bNewTab_TasfieHesab");
            Assert.Null(AndroidDevice.Stopped);
            Assert.Equal("PrintTable", Activity);
        }

        [Fact]
        public void SettlePrintWithNoPrinterPrintsNothingAndCloses()
        {
            var headset = AndroidDevice.AddBluetoothDevice("Galaxy Buds");
            OpenTheBill();
            Click("bNewTab_TasfieHesab");
            Assert.Equal("ListTable", Activity);
            // A device whose name is not a known printer receives no bytes.
            Assert.Empty(headset.Received);
            Assert.Null(AndroidDevice.Stopped);
        }

        [Fact]
        public void BackButtonAndBackKeyCloseTheBill()
        {
            OpenTheBill();
            Click("bNewTab_back");
            Assert.Equal("ListTable", Activity);
            Click("tvState");
            Screen.Back();
            Assert.True(Screen.WaitIdle());
            Assert.Equal("ListTable", Activity);
        }

        /// <summary>The device's own printer takes the bill before any Bluetooth printer: the PNA POS app's
        /// (Urovo PrinterManager), the PAX printer when PosCode is 300, a Lorranex terminal's (Hybrid Print), the
        /// Parsian POS app's (an image sent to it).</summary>
        [Theory]
        [InlineData("pna")]
        [InlineData("pax")]
        [InlineData("lorranex")]
        [InlineData("parsian")]
        public void TheDevicesOwnPrinterTakesTheBill(string device)
        {
            // These recorders and the terminal are static and shared between tests, so they are
            // cleared first and the terminal is reset again in finally.
            Android.Device.PrinterManager.Printed.Clear();
            Dal.Printed.Clear();
            Terminal.Reset();
            var bluetooth = AndroidDevice.AddBluetoothDevice("SPP-R200");
            if (device == "pna") AndroidDevice.InstalledApps.Add(new InstalledApp("ir.co.pna.pos"));
            if (device == "lorranex") Terminal.Become(HostApp.Fanava);
            var parsian = new InstalledApp("ir.parsmobiledesign.pmdinterface", Intent.ActionMain);
            if (device == "parsian") AndroidDevice.InstalledApps.Add(parsian);
            // The restaurant's logo as wide as it is printed (100 pixels): scaling it gives back the same bitmap.
            var logo = new MemoryStream();
            // A 100-pixel-wide logo means scaling it to the printed width leaves it unchanged.
            Bitmap.CreateBitmap(100, 40, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, logo);
            Server.Execute("update Branch set Logo=@0", System.Convert.ToBase64String(logo.ToArray()));
            try
            {
                OpenTheBill();
                if (device == "pax") SetPosCode("300");
                Click("bNewTab_TasfieHesab");
                // Two device printers record text directly; the others are read from the bitmaps
                // drawn for them.
                var pages = device == "pna" ? Android.Device.PrinterManager.Printed.SelectMany(p => p).SelectMany(b => b.Text)
                    : device == "pax" ? Dal.Printed.SelectMany(p => p).SelectMany(b => b.Text)
                    : Terminal.Printed.SelectMany(Texts);
                var text = string.Join("\n", pages);
                // The Parsian app only receives an intent whose action extra is "Print"; its
                // content is not checked here.
                if (device == "parsian") Assert.Equal("Print", parsian.Received.Single().GetStringExtra("action"));
                else Assert.All(new[] { "1151040", "چلو کباب کوبیده", "دوغ", "021-12345678" }, a => Assert.Contains(a, text));
                // The device's printer goes first, so the paired SPP printer gets nothing.
                Assert.Empty(bluetooth.Received);
                Assert.Equal("ListTable", Activity);
            }
            finally { Terminal.Reset(); }
        }

        static void SetPosCode(string code)
        {
            // The device settings, including PosCode, live in this second database file.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Files, "resturant_2.db3")))
            {
                connection.Open();
                using (var command = new SqliteCommand("update Settings set PosCode=" + code, connection)) command.ExecuteNonQuery();
            }
        }
    }
}
