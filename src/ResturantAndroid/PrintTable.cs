/*
 * Shows the items of one table's invoice and lets the waiter send a table print request or print a
 * settlement receipt. getIntent stores an IntentContent in a static field, and OnCreate copies it
 * into instance fields. loadTablePrint then asks the web service for the invoice, and
 * tc_retTablePrint fills the header labels and builds one row per item. The settlement button
 * requests the same data again, and tc_setPrintKamari prints it through an installed POS package,
 * PosCode "300", the LorranexPos devices, or as a fallback a bonded Bluetooth printer. The
 * finishTread flag blocks a second request while one is pending.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using Android.Content.PM;
using ResturantAndroid.Models;
using Android.Net;
using ResturantAndroid.localhost;
using ResturantAndroid.Common;
using Android.Views;
using Android.Graphics;
using Mono.Data.Sqlite;
using System.IO;
using Android.Bluetooth;
using Java.Util;
using Android.Content;
using Android.Content.Res;
using Android.Text;
using Android.Util;
using SignalRClient;
using Android.Graphics.Drawables;
using Xamarin.Essentials;
using Image = Android.Media.Image;
using Newtonsoft.Json;
using Point = Android.Graphics.Point;
using Color = Android.Graphics.Color;

namespace ResturantAndroid
{
    /// <summary>
    /// Listing Orientation in ConfigurationChanges keeps rotation from recreating the activity;
    /// OnCreate also pins it to portrait.
    /// </summary>
    [Activity(Label = "Ixnovo Order App"
        , ConfigurationChanges = ConfigChanges.Orientation)]
    public class PrintTable : Activity
    {

        string userId;
        string FactorNum;
        string userName;
        string MizGroup;
        string TableNo;

        private readonly string PDAShowPrice;
        int srItem;
        int LTRowIndex;
        private int fontsize = 7;
        /// <summary>
        /// Busy flag shared by both buttons. A click sets it to false before its web request, and
        /// the completion handlers set it back to true; while it is false, further clicks return at
        /// once.
        /// </summary>
        private bool finishTread = true;

        /// <summary>
        /// Web service client. OnCreate sets its Url from content before any request, and all
        /// completion events used here are raised on this one instance.
        /// </summary>
        private readonly IRestrurantDBservice tc = new IRestrurantDBservice();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PrintTable);
            RequestedOrientation = ScreenOrientation.Portrait;

            // getIntent must already have set content; these values identify the invoice, waiter
            // and table for every later request.
            FactorNum = content.FactorNum;
            userId = content.userId;
            userName = content.userName;
            MizGroup = content.MizGroup;
            tc.Url = content.webserviceURL;
            TableNo = content.TableNo;
            srItem = content.srItem;
            LTRowIndex = content.LTRowIndex;
            // Only starts the asynchronous fetch; tc_retTablePrint draws the rows later.
            loadTablePrint();
            Typeface tf = Typeface.CreateFromAsset(Assets, "BYekan.ttf");
            Button btnBack = FindViewById<Button>(Resource.Id.bNewTab_back);
            btnBack.SetTypeface(tf, TypefaceStyle.Normal);
            btnBack.SetTextSize(ComplexUnitType.Dip, 11);

            btnBack.Click += (a, e) =>
            {
                Finish();

            };
            Button bTable = FindViewById<Button>(Resource.Id.bNewTab_table);
            bTable.SetTypeface(tf, TypefaceStyle.Normal);
            bTable.SetTextSize(ComplexUnitType.Dip, 11);

            bTable.Click += (a, e) =>
            {
                // Ignores the click while an earlier request is still pending.
                if (!finishTread)
                {
                    return;
                }

                finishTread = false;


                // Without a network connection the flag is released again, so the user can retry.
                if (!chkWiFiState())
                {
                    finishTread = true;
                    return;
                }
                else
                {
                    // The completion handler tc_setPrintTable closes the screen when the service
                    // answers "1".
                    tc.setPrintTableAsync(ShareData.Setting.BranchCode, FactorNum, null);
                    tc.setPrintTableCompleted += tc_setPrintTable;
                }
            };


            Button btnTasfie = FindViewById<Button>(Resource.Id.bNewTab_TasfieHesab);

            btnTasfie.Click += (a, e) =>
            {
                if (!finishTread)
                {
                    return;
                }

                finishTread = false;


                if (!chkWiFiState())
                {
                    finishTread = true;
                    return;
                }
                else
                {
                    // Asks for the invoice again with only branch, invoice number and user set;
                    // tc_setPrintKamari turns the answer into a printed receipt.
                    tc.retTablePrintAsync(ShareData.Setting.BranchCode, FactorNum, userId, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                    tc.retTablePrintCompleted += tc_setPrintKamari;

                }
            };

            Utility c = new Utility();
            // A setting of -1 means the size Utility picks for the device. Any other value is
            // lowered by one because every label is drawn at fontsize + 1, so a setting of 9 gives
            // 9 dip text.
            fontsize = ShareData.Setting.FontSize;
            if (fontsize == -1)
                fontsize = c.myFontSize();
            else fontsize--;
        }

        /// <summary>
        /// Renders the invoice to a bitmap with LorranexPos.SolrirexPrint and stores it as PNG
        /// bytes in the shared TargetIntent, together with the print type and action extras. It
        /// then starts that intent with request code 666. It does nothing unless IsSolrirexDevice
        /// is true, and any exception is shown as a long toast.
        /// </summary>
        public void SolrirexPrint(Factor fact)
        {
            try
            {
                if (PosConnect.LorranexPos.IsSolrirexDevice)
                {
                    PosConnect.LorranexPos.action = "Print";
                    PosConnect.LorranexPos.TargetIntent.PutExtra("printType", "bitmap");
                    MemoryStream stream = new MemoryStream();
                    var bitmap = PosConnect.LorranexPos.SolrirexPrint(fact);
                    // PNG is lossless, so the quality value 20 does not change the image.
                    bitmap.Compress(Bitmap.CompressFormat.Png, 20, stream);
                    byte[] byteArray = stream.ToArray();
                  
                    PosConnect.LorranexPos.TargetIntent.PutExtra("imageToPrint", byteArray);
                    // SetFlags replaces all flags, clearing any left on the shared intent from an
                    // earlier use.
                    PosConnect.LorranexPos.TargetIntent.SetFlags((ActivityFlags)0);
                    PosConnect.LorranexPos.TargetIntent.PutExtra("action", PosConnect.LorranexPos.action);
                    StartActivityForResult(PosConnect.LorranexPos.TargetIntent, 666);



                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Application.Context, MiddleExeption.PushExeption(ex), ToastLength.Long).Show();
            }

        }


        /// <summary>
        /// True only when the intent is non-null and at least one installed activity can handle it.
        /// </summary>
        public static bool IsAvailable(Intent intent)
        {
            return intent != null && Application.Context.PackageManager.QueryIntentActivities(intent, 0).Count != 0;
        }


        /// <summary>
        /// Completion handler for the settlement button. It stops when the service reports an
        /// error, an empty invoice or no item codes. Otherwise it reads shop details from the local
        /// database and sends the receipt to one or more printers.
        /// </summary>
        private void tc_setPrintKamari(object sender, retTablePrintCompletedEventArgs e)
        {
            if (e.Error != null || e.IsEmpty == "1")
            {
                return;
            }
            else
            {
                if (e.Code1 == null)
                {
                    return;
                }
            }

            // The local database resturant.db3 sits in the app's personal folder; without it there
            // is no header, phone or print setting, so nothing is printed.
            var dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

            var dbName = "resturant.db3";

            var dbPath = System.IO.Path.Combine(dir, dbName);
            var exists = System.IO.File.Exists(dbPath);
            if (!exists)
            {
                return;
            }


            var connection = new SqliteConnection("Data Source=" + dbPath);

            string tel = "";
            string ppcHeader = "";
            string pdaShowPrice = "";
            string printPSalon = "";

            try
            {
                connection.Open();
                // Only the first row of Service is read; if there is no row, the busy flag is
                // released and nothing is printed.
                string res = "select FarsiName,Tel,PPCHeader,PDAShowPrice , PrintPSalon from Service";
                SqliteCommand command = new SqliteCommand(res, connection);
                command.CommandType = System.Data.CommandType.Text;
                SqliteDataReader reader = command.ExecuteReader();

                if (reader.Read())
                {
                    tel = Convert.ToString(reader["Tel"]);
                    ppcHeader = Convert.ToString(reader["PPCHeader"]);
                    pdaShowPrice = Convert.ToString(reader["PDAShowPrice"]);
                    printPSalon = Convert.ToString(reader["PrintPSalon"]);

                    reader.Close();
                    reader.Dispose();
                }
                else
                {
                    finishTread = true;
                    reader.Close();
                    reader.Dispose();
                    return;
                }
            }
            finally
            {
                // The finally runs on both the success path and the early return, so the
                // connection is closed and disposed either way.
                if (connection.State != System.Data.ConnectionState.Closed)
                {
                    connection.Close();
                }
                connection.Dispose();
            }
            Utility utility = new Utility();
            string service = e.Service1;
            string maliat = e.Maliat;
            string mizName = e.MizName;
            string factorPrice = e.FactorPrice;
            string takh = e.Takh;
            // The date and time on the receipt come from the device clock at print time, not from
            // the service.
            string tarikh = utility.getTarikh();
            string time = utility.getTime();
            string[] goodsQTy = new string[e.Ted.Length];
            // Each quantity is padded with three spaces on both sides for the text receipts, so
            // "2" becomes "   2   ". The type 2 Bluetooth path below is given the unpadded e.Ted
            // instead.
            for (int i = 0; i < e.Ted.Length; i++)
            {
                goodsQTy[i] = "   " + e.Ted[i] + "   ";
            }


            // HentiPrint is cleared once the installed package prints, so the PosCode check is
            // skipped. print records whether any route handled the receipt, so the Bluetooth
            // fallback can be skipped.
            bool HentiPrint = true;
            bool print = false;

            try
            {
                string packageName = "ir.co.pna.pos";
                // When this package is installed, printEN prints the receipt.
                if (isENPackageInstalled(packageName))
                {
                    HentiPrint = false;
                    print = true;
                    utility.printEN(ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, goodsQTy, e.SPrice, pdaShowPrice, printPSalon);
                }

                if (HentiPrint)
                {
                    string printerModel = ShareData.Setting.PosCode;
                    // PosCode "300" selects utility.printTosan.
                    if (printerModel == "300")
                    {
                        print = true;
                        utility.printTosan(ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, goodsQTy, e.SPrice, pdaShowPrice, printPSalon);
                    }
                }

                // The two LorranexPos checks do not depend on the routes above, so a device that
                // matches several of them prints through each.
                if (PosConnect.LorranexPos.IsSolrirexDevice)
                {
                    print = true;
                    // Factor carries the same fields as the text receipts, except that the total
                    // comes from e.RialPrice rather than e.FactorPrice.
                    var fac = new Factor
                    {
                        FactorNumber = FactorNum,
                        DiscountPrice = takh,
                        GoodsName = e.Name1,
                        GoodsQty = goodsQTy,
                        GoodsCode = e.Code1,
                        Description = e.Toz,
                        GoodsUnitPrice = e.SPrice,
                        ServicePrice = service ,
                        Phone = tel,
                        TableName = mizName,
                        Tax = maliat,
                        Totalprice = e.RialPrice,
                        WaiterName = userName,
                    };
                    SolrirexPrint(fac);
                }


                if (PosConnect.LorranexPos.IsLorranex(this))
                {
                    print = true;
                    var fac = new Factor
                    {
                        FactorNumber = FactorNum,
                        DiscountPrice = takh,
                        GoodsName = e.Name1,
                        GoodsQty = goodsQTy,
                        GoodsCode = e.Code1,
                        Description = e.Toz,
                        GoodsUnitPrice = e.SPrice,
                        ServicePrice = service,
                        Phone = tel,
                        TableName = mizName,
                        Tax = maliat,
                        Totalprice = e.RialPrice,
                        WaiterName = userName,
                    };
                    PosConnect.LorranexPos.PrintFactor(this, fac);
                }

                // Finish only marks the activity for closing and the method keeps running, so the
                // Bluetooth fallback below still runs when print is false.
                Finish();




            }
            catch (Exception ex)
            {
                Toast.MakeText(Application.Context, MiddleExeption.PushExeption(ex), ToastLength.Long).Show();
            }
            // Bluetooth printing runs only when none of the routes above printed.
            if (print) return;
            BluetoothDevice device = null;
            BluetoothSocket socket = null;
            try
            {
                Result requestCode = Result.Ok;
                BluetoothAdapter mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                // When Bluetooth is off, the user is asked to enable it, and the scan of bonded
                // devices continues in the same call.
                if (!mBluetoothAdapter.IsEnabled)
                {
                    Intent enableIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                    SetResult(requestCode);
                    StartActivityForResult(enableIntent, (int)requestCode);
                }
                var bondedDevices = mBluetoothAdapter.BondedDevices;
                int typeDvice = -1;
                // Takes the first bonded device whose name, in upper case, starts with "SPP" (type
                // 1) or "WOOSIM" (type 2). With no match the method returns without printing.
                foreach (BluetoothDevice dv in bondedDevices)
                {
                    if (dv != null && dv.Name.ToUpper().StartsWith("SPP"))
                    {
                        device = dv;
                        typeDvice = 1;
                        break;
                    }
                    else if (dv.Name.ToUpper().StartsWith("WOOSIM"))
                    {
                        device = dv;
                        typeDvice = 2;
                        break;
                    }
                }
                if (typeDvice == -1)
                {
                    return;
                }
                string paperSize = "";
                string sendString = "";
                // retSettings supplies the paper size: "1" selects the 8 cm layout and any other
                // value the 57 mm one. Case 1 replaces the returned sendString with its own text.
                utility.retSettings(out paperSize, out sendString);

                switch (typeDvice)
                {
                    case 1:
                        // This is the standard Bluetooth Serial Port Profile UUID. An insecure
                        // RFCOMM socket to it carries the receipt text built for the chosen paper
                        // size.
                        UUID applicationUUID = UUID.FromString("00001101-0000-1000-8000-00805f9b34fb");
                        socket = device.CreateInsecureRfcommSocketToServiceRecord(applicationUUID);
                        socket.Connect();
                        if (paperSize == "1")
                        {
                            sendString = utility.retBixolon8cm(ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, goodsQTy, e.SPrice, pdaShowPrice, printPSalon);
                        }
                        else
                        {
                            sendString = utility.retBixolon57mm(ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, goodsQTy, e.SPrice, pdaShowPrice, printPSalon);
                        }
                        utility.BixlonSend_Data(sendString, socket);
                        socket.Close();
                        socket.Dispose();
                        break;
                    case 2:
                        // Type 2 devices go through Woosim.BluetoothService, which is handed the
                        // device itself rather than a socket.
                        Woosim.BluetoothService woosimPrinter = new Woosim.BluetoothService();
                        if (paperSize == "1")
                        {
                            woosimPrinter.print8cm(device, ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, e.Ted, e.SPrice, pdaShowPrice, printPSalon);
                        }
                        else
                        {
                            woosimPrinter.print57mm(device, ppcHeader, time, tarikh, FactorNum, mizName, userName, tel, service, maliat, factorPrice, takh, e.Code1, e.Name1, e.Toz, e.Ted, e.SPrice, pdaShowPrice, printPSalon);
                        }
                        break;
                    default:
                        break;
                }

                device.Dispose();
            }
            catch (System.Exception ex)
            {
                socket?.Close();
                socket?.Dispose();
                device?.Dispose();
                Toast.MakeText(Application.Context, MiddleExeption.PushExeption(ex), ToastLength.Long).Show();
            }

            Intent returnIntent = new Intent();
            SetResult(Result.Ok, returnIntent);
            Finish();
        }

        /// <summary>
        /// Completion handler that only releases the busy flag.
        /// </summary>
        private void tc_setPrinterKamariTasfie(object sender, ResturantAndroid.localhost.setPrinterKamariTasfieCompletedEventArgs e)
        {

            finishTread = true;
        }

        /// <summary>
        /// Closes the screen when the table print request succeeds with result "1"; in every case
        /// the flag is released so the buttons work again.
        /// </summary>
        private void tc_setPrintTable(object sender, ResturantAndroid.localhost.setPrintTableCompletedEventArgs e)
        {
            if (e.Error == null && e.result == "1")
            {
                Finish();
            }
            finishTread = true;
        }

        #region loadTablePrint
        /// <summary>
        /// With no network the request is not sent, so the item list stays empty for this screen.
        /// </summary>
        private void loadTablePrint()
        {
            if (!chkWiFiState())
            {
                return;
            }
            else
            {
                tc.retTablePrintAsync(ShareData.Setting.BranchCode, FactorNum, userId, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                tc.retTablePrintCompleted += tc_retTablePrint;
            }
        }

        private void tc_retTablePrint(object sender, retTablePrintCompletedEventArgs e)
        {
            // View changes must happen on the UI thread, so the whole handler body runs through
            // RunOnUiThread.
            RunOnUiThread(() =>
            {
                if (e.Error != null || e.IsEmpty == "1")
                {
                    return;
                }
                else
                {
                    if (e.Code1 == null)
                    {
                        return;
                    }
                }

                ScrollView scrollView = (ScrollView)FindViewById(Resource.Id.scrollView1);

                Typeface tf = Typeface.CreateFromAsset(Assets, "BYekan.ttf");



                // The header captions only get the font and size; their widths and heights are
                // reused below for the row cells.
                TextView lblTable = (TextView)FindViewById(Resource.Id.lblTableName);
                lblTable.SetTypeface(tf, TypefaceStyle.Normal);
                lblTable.SetTextSize(ComplexUnitType.Dip, fontsize + 1);


                TextView lblFactornum = (TextView)FindViewById(Resource.Id.lblFactorNum);
                lblFactornum.SetTypeface(tf, TypefaceStyle.Normal);
                lblFactornum.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView lblWaiter = (TextView)FindViewById(Resource.Id.lblWaiter);
                lblWaiter.SetTypeface(tf, TypefaceStyle.Normal);
                lblWaiter.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView lblTime = (TextView)FindViewById(Resource.Id.lblTime);
                lblTime.SetTypeface(tf, TypefaceStyle.Normal);
                lblTime.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView xlblTable = (TextView)FindViewById(Resource.Id.ptlblTableName);
                xlblTable.Text = e.MizName;
                xlblTable.SetTypeface(tf, TypefaceStyle.Normal);
                xlblTable.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView xlblFactornum = (TextView)FindViewById(Resource.Id.ptlblFactorNum);
                xlblFactornum.Text = FactorNum;
                xlblFactornum.SetTypeface(tf, TypefaceStyle.Normal);
                xlblFactornum.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView xlblWaiter = (TextView)FindViewById(Resource.Id.ptlblWaiter);
                xlblWaiter.Text = e.NameG;
                xlblWaiter.SetTypeface(tf, TypefaceStyle.Normal);
                xlblWaiter.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                // ptlblTime receives the invoice total from e.FactorPrice, formatted with
                // thousands separators.
                TextView xlblTime = (TextView)FindViewById(Resource.Id.ptlblTime);
                xlblTime.SetTypeface(tf, TypefaceStyle.Normal);
                xlblTime.SetTextSize(ComplexUnitType.Dip, fontsize + 1);
                // The integer part is grouped and the decimal part is appended unchanged, so
                // "1234567.5" shows as "1,234,567.5" and "2500" as "2,500". A zero integer part,
                // as in "0.5" or "0", leaves the label's text as it was.
                if (e.FactorPrice != "" && e.FactorPrice.Contains('.'))
                {
                    Int64 hh = Convert.ToInt64(e.FactorPrice.Split('.')[0]);
                    if (hh != 0)
                    {
                        xlblTime.Text = hh.ToString("#,##0") + "." + e.FactorPrice.Split('.')[1];
                    }
                }
                else if (e.FactorPrice != "")
                {
                    Int64 hh = Convert.ToInt64(e.FactorPrice);
                    if (hh != 0)
                    {
                        xlblTime.Text = hh.ToString("#,##0");
                    }
                }
                TextView lblTed = (TextView)FindViewById(Resource.Id.lableTed);
                lblTed.SetTypeface(tf, TypefaceStyle.Normal);
                lblTed.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView lblCode = (TextView)FindViewById(Resource.Id.lableCode);
                lblCode.SetTypeface(tf, TypefaceStyle.Normal);
                lblCode.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                TextView lblTakhfif = (TextView)FindViewById(Resource.Id.lableTakhfif);
                lblTakhfif.SetTypeface(tf, TypefaceStyle.Normal);
                lblTakhfif.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                View loutPrint = FindViewById(Resource.Id.loutPrint);

                // Items are collected in a new TableLayout, which is added to the scroll view only
                // when it has children.
                TableLayout tl = new TableLayout(this)
                {
                    LayoutParameters = new TableLayout.LayoutParams(
                   ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
                };

                // e.Code1 sets the row count, and e.Ted and e.Name1 are read at the same index, so
                // the three arrays must be equally long.
                for (int i = 0; i < e.Code1.Length; i++)
                {
                    TableRow tr = new TableRow(this) { LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, lblCode.Height) };
                    tr.SetBackgroundColor(new Color(200, 200, 200));
                    // addition of the textview
                    TextView tex1 = new TextView(this);

                    TextView tex2 = new TextView(this);
                    TextView tex3 = new TextView(this);

                    // Four light gray spacer views sit before, between and after the three cells;
                    // each takes the width of loutPrint and the header height.
                    View vtr1 = new View(this);
                    vtr1.SetBackgroundColor(new Color(219, 219, 219));
                    vtr1.LayoutParameters = new TableRow.LayoutParams(loutPrint.Width, lblCode.Height);
                    View vtr2 = new View(this);
                    vtr2.SetBackgroundColor(new Color(219, 219, 219));
                    vtr2.LayoutParameters = new TableRow.LayoutParams(loutPrint.Width, lblCode.Height);
                    View vtr3 = new View(this);
                    vtr3.SetBackgroundColor(new Color(219, 219, 219));
                    vtr3.LayoutParameters = new TableRow.LayoutParams(loutPrint.Width, lblCode.Height);
                    View vtr4 = new View(this);
                    vtr4.SetBackgroundColor(new Color(219, 219, 219));
                    vtr4.LayoutParameters = new TableRow.LayoutParams(loutPrint.Width, lblCode.Height);

                    // Cell sizes copy the header labels: quantity uses lableTed, name uses
                    // lableCode and code uses lableTakhfif, so the columns line up with the
                    // captions.
                    tex1.Text = e.Ted[i];
                    tex1.SetWidth(lblTed.Width);
                    tex1.Gravity = GravityFlags.Center;
                    tex1.SetHeight(lblTed.Height);
                    tex1.SetTextColor(Color.Black);
                    tex1.SetTypeface(tf, TypefaceStyle.Normal);
                    tex1.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                    tex2.Text = e.Name1[i];
                    tex2.SetWidth(lblCode.Width);
                    tex2.Gravity = GravityFlags.CenterHorizontal;
                    tex2.SetHeight(lblCode.Height);
                    tex2.SetTextColor(Color.Black);
                    tex2.SetTypeface(tf, TypefaceStyle.Normal);
                    tex2.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                    tex3.Text = e.Code1[i];
                    tex3.SetWidth(lblTakhfif.Width);
                    tex3.Gravity = GravityFlags.CenterHorizontal;
                    tex3.SetHeight(lblTakhfif.Height);
                    tex3.SetTextColor(Color.Black);
                    tex3.SetTypeface(tf, TypefaceStyle.Normal);
                    tex3.SetTextSize(ComplexUnitType.Dip, fontsize + 1);

                    tr.AddView(vtr1);
                    tr.AddView(tex1);
                    tr.AddView(vtr2);
                    tr.AddView(tex2);
                    tr.AddView(vtr3);
                    tr.AddView(tex3);
                    tr.AddView(vtr4);

                    tl.AddView(tr);

                    // After each row, a 1 x 1 light gray view is added as a separator.
                    View v1 = new View(this);
                    v1.SetBackgroundColor(new Color(219, 219, 219));
                    v1.LayoutParameters = new TableLayout.LayoutParams(1, 1);
                    tl.AddView(v1);
                }
                if (tl.ChildCount > 0)
                {
                    scrollView.AddView(tl);
                }
                // Releases the busy flag and unsubscribes, so a later retTablePrint completion
                // from the settlement button reaches only tc_setPrintKamari and does not rebuild
                // the list.
                finishTread = true;

                tc.retTablePrintCompleted -= tc_retTablePrint;
            });

        }
        #endregion loadTablePrint
        #region InsertComma
        /// <summary>
        /// Formats a numeric string with thousands separators and at most three decimals. Null or
        /// empty input becomes "0", and a '.' splits off the fraction only when it is not the first
        /// character.
        /// </summary>
        private string InsertComma(string s)
        {
            string floating = "";
            if (s == "" | s == null)
            {
                s = "0";
            }
            else
            {
                if (s.IndexOf(".") > 0)
                {
                    floating = s.Substring(s.IndexOf(".") + 1);
                    s = s.Substring(0, s.IndexOf("."));
                }

                // Commas go in from the right at Length - 3, - 7, - 11 and - 15; each insert makes
                // the string one longer, so these offsets step over earlier commas. For "1234567",
                // length 7 gives "1234,567", and length 8 then gives "1,234,567". At most four
                // commas are added.
                if (s.Substring(0, 1) != "-")
                {
                    if (s.Length > 3)
                    {
                        s = s.Insert(s.Length - 3, ",");
                    }
                    if (s.Length > 7)
                    {
                        s = s.Insert(s.Length - 7, ",");
                    }
                    if (s.Length > 11)
                    {
                        s = s.Insert(s.Length - 11, ",");
                    }
                    if (s.Length > 15)
                    {
                        s = s.Insert(s.Length - 15, ",");
                    }
                }
                else
                {
                    // With a leading '-', every threshold is one higher so the sign is not counted
                    // as a digit: "-1234" becomes "-1,234", while "-123" is left alone.
                    if (s.Length > 4)
                    {
                        s = s.Insert(s.Length - 3, ",");
                    }
                    if (s.Length > 8)
                    {
                        s = s.Insert(s.Length - 7, ",");
                    }
                    if (s.Length > 12)
                    {
                        s = s.Insert(s.Length - 11, ",");
                    }
                    if (s.Length > 16)
                    {
                        s = s.Insert(s.Length - 15, ",");
                    }
                }
            }

            if (floating != "")
            {
                // A fraction longer than four digits is cut to four, and a four-digit fraction is
                // rounded to three by its last digit: "1234" gives "123" and "1237" gives "124".
                // Shorter fractions are kept as they are.
                string flo99 = floating.Length > 4 ? floating.Substring(0, 4) : floating;
                if (flo99.Length >= 4)
                {
                    if (Convert.ToInt16(flo99.Substring(3, 1)) > 4)
                    {
                        floating = (Convert.ToInt32(flo99.Substring(0, 3)) + 1).ToString();
                    }
                    else
                    {
                        floating = flo99.Substring(0, 3);
                    }
                }
                return s + "." + floating;
            }
            else
            {
                return s;
            }

        }
        #endregion
        /// <summary>
        /// GetPackageInfo throws when the package is not installed, and the catch turns that into
        /// false.
        /// </summary>
        private bool isENPackageInstalled(String packagename)
        {
            try
            {
                PackageInfo it = PackageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks connectivity through Utility.chkNetwork and shows the result as the green or red
        /// icon in imageWifi. Both buttons and loadTablePrint skip their requests when this returns
        /// false.
        /// </summary>
        private bool chkWiFiState()
        {
            string s = "";

            s = "Enabled";
            Utility c = new Utility();
            ConnectivityManager connectivitymanager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            if (!c.chkNetwork(connectivitymanager))
            {
                s = "Disabled";
            }

            ImageView im_wifi = FindViewById<ImageView>(Resource.Id.imageWifi);
            if (s == "Enabled")
            {
                im_wifi.SetImageResource(ResturantAndroid.Resource.Drawable.wifi_g);
                return true;
            }
            else
            {
                im_wifi.SetImageResource(ResturantAndroid.Resource.Drawable.wifi_r);
                return false;
            }

        }

        /// <summary>
        /// The Back key closes the screen and is still passed to the base class.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Finish();
            }
            return base.OnKeyDown(keyCode, e);
        }




        /// <summary>
        /// Being static, it is shared by every PrintTable instance; getIntent must set it before
        /// the activity starts, and the latest call wins.
        /// </summary>
        private static IntentContent content;
        #region content

        private readonly Stream GoutStream;
        private readonly Stream GinStream;
        /// <summary>
        /// Builds the intent that opens this screen; the content travels through the static field
        /// rather than through intent extras.
        /// </summary>
        public static Intent getIntent(Context context, IntentContent _content)
        {
            Intent intent = new Intent(context, typeof(PrintTable));
            content = _content;
            return intent;

        }
        #endregion

        /// <summary>
        /// Closes the screen whenever it leaves the foreground, including when another activity is
        /// started from it, so it never stays in the back stack.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            Finish();
        }
    }
}
