using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Graphics;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Altadex.Sdk.Hybrid.Api;
using Com.Pax.Dal;
using Com.Pax.Neptunelite.Api;
using Mono.Data.Sqlite;
using Org.Json;
using ResturantAndroid.Common;
using ResturantAndroid.localhost;
using ResturantAndroid.Models;
using ResturantAndroid.PosConnect;
using Exception = System.Exception;
using Math = System.Math;
using Thread = Java.Lang.Thread;
using static ResturantAndroid.Common.ShareData;

namespace ResturantAndroid
{
    /// <summary>
    /// Because the orientation change is listed in ConfigurationChanges, rotating the device does
    /// not recreate the activity, and OnCreate also locks the screen to portrait.
    /// </summary>
    [Activity(Label = "Ixnovo Order App", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class ListTable : Activity
    {
        /// <summary>
        /// Receives the result of the payment request that tc_setPosTasfieTosan sends with the
        /// DO_PAYMENT action. On success it stores the terminal data in static fields and starts
        /// the confirm step, whose result goes to ConfirmResultReceiver.
        /// </summary>
        public class PurchaseResultReceiver : ResultReceiver
        {

            /// <summary>
            /// Set through SetServiceId. OnReceiveResult acts only when this is 2100, the id
            /// tc_setPosTasfieTosan assigns, so a receiver left at the default 0 ignores every
            /// result.
            /// </summary>
            private int serviceId;

            /// <summary>
            /// The activity used to start the confirm request. The nested receiver is not itself an
            /// Activity, so SetActivity must be called before a result can arrive, or
            /// StartActivityForResult below is called on null.
            /// </summary>
            private Activity activity;


            /// <summary>
            /// The handler is passed to the base ResultReceiver, which posts OnReceiveResult onto
            /// that handler's thread.
            /// </summary>
            public PurchaseResultReceiver(global::Android.OS.Handler handler) : base(handler)
            {
            }

            public void SetServiceId(int serviceId)
            {
                this.serviceId = serviceId;
            }

            public void SetActivity(Activity activity)
            {
                this.activity = activity;
            }


            /// <summary>
            /// Result code 1 is treated as an approved payment; any other code is ignored, and the
            /// settlement then stays unfinished.
            /// </summary>
            protected override void OnReceiveResult(int resultCode, Bundle resultData)
            {
                if (serviceId != 2100){
                    return;
                }

                if (resultCode == 1)
                {

                    // The approval code goes only into the confirm request. The terminal, merchant
                    // and trace values go into static fields, because ConfirmResultReceiver reads
                    // them later when it saves the price factor.
                    var ApprovalCode = resultData.GetString("ApprovalCode");
                    fTerminalID = resultData.GetString("TerminalID");
                    fMerchantID = resultData.GetString("MerchantID");
                    fTraceNo = resultData.GetString("TraceNo");

                    // new Handler() binds to the looper of the thread running this callback, so
                    // the confirm result is delivered on that same thread.
                    Handler handler = new Handler();
                    var preceiver = new ConfirmResultReceiver(handler);
                    preceiver.SetServiceId(2200);
                    var intent2 = new Intent("com.tosantechno.pahpat.DO_CONFIRM");
                    intent2.PutExtra("ApprovalCode", ApprovalCode);
                    intent2.PutExtra("DecideType", true);
                    // receiverForSending turns the subclass into a plain parcelled ResultReceiver,
                    // so the receiving app can rebuild it without knowing ConfirmResultReceiver.
                    intent2.PutExtra("ResultReceiver", receiverForSending(preceiver));
                    // This reuses request code 2100. OnActivityResult returns without acting on it
                    // while aPosfinish is true, which is its state unless processENTasfie is
                    // waiting for request 1002.
                    activity.StartActivityForResult(intent2, 2100);
                }
            }

        }


        /// <summary>
        /// Receives the confirm step's result. On success it saves the paid factor with the stored
        /// terminal, merchant and trace values, and tc_savePriceFactorTosan then goes on to print
        /// the receipt.
        /// </summary>
        public class ConfirmResultReceiver : ResultReceiver
        {

            /// <summary>
            /// Only the value 2200 set by PurchaseResultReceiver lets OnReceiveResult proceed.
            /// </summary>
            private int serviceId;


            public ConfirmResultReceiver(global::Android.OS.Handler handler) : base(handler)
            {
            }

            public void SetServiceId(int serviceId)
            {
                this.serviceId = serviceId;
            }


            protected override void OnReceiveResult(int resultCode, Bundle resultData)
            {
                if (serviceId != 2200)
                {
                    return;
                }

                // These are the outer activity's static selection fields. The FactorNum[rowIndex -
                // 1] lookup below needs rowIndex of at least 1, so no selection means no save.
                if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0){
                    return;
                }

                if (resultCode == 1)
                {
                    var Reason = resultData.GetString("Reason");

                    Utility cs = new Utility();

                    // factoramount was set by tc_setPosTasfieTosan, and any extra zero was added
                    // there by RetFactor. The two empty and fixed arguments are passed as they
                    // stand.
                    tc.savePriceFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1], 
                        factoramount, ShareData.Setting.PosCode, fTraceNo, "", "تراکنش موفق", fMerchantID, fTerminalID);
                    // Removing before adding keeps exactly one subscription of this handler on the
                    // shared client, however often a payment is confirmed.
                    tc.savePriceFactorCompleted -= tc_savePriceFactorTosan;
                    tc.savePriceFactorCompleted += tc_savePriceFactorTosan;

                }
            }

        }


        /// <summary>
        /// Set to the package of the external POS app in tc_retFlagPdaFactor and reused by
        /// tc_setPosTasfie in intent.SetPackage, so the check there must run before the payment
        /// intent is built.
        /// </summary>
        private string packageName = "";
        /// <summary>
        /// Receipt text built by Utility.retEN. The print methods split it on Environment.NewLine
        /// and draw one bitmap line per entry.
        /// </summary>
        private static string detailfactor = "";
        /// <summary>
        /// Read from the Service table in OnCreate. Only the exact text "True" makes a row click
        /// show the tashifeh button, coloured by the row's FireLevel.
        /// </summary>
        private string IsOrderPrint = "";
        /// <summary>
        /// Static so that the nested receivers can reach them without an activity reference:
        /// PurchaseResultReceiver writes them and ConfirmResultReceiver reads them.
        /// </summary>
        static string fTerminalID = "", fMerchantID = "", fTraceNo = "";
        /// <summary>
        /// Base text size in sp. Setting.FontSize of -1 means the value is computed by
        /// Utility.myFontSize; any other value is lowered by one. For example, a setting of 9 gives
        /// 8, headers and rows use 9, and group buttons use 6.
        /// </summary>
        private int fontsize = 7;

        /// <summary>
        /// Factor number for each displayed row, in row order, so row id n uses index n - 1. It is
        /// replaced on every list load. An entry of "" or "0" counts as a free table in the settle
        /// button.
        /// </summary>
        private static string[] FactorNum;
        /// <summary>
        /// Amount string from setPosTasfie. RetFactor appends a zero when the Service table's
        /// VahedChange is "T" (for example "12500" becomes "125000"), and a successful purchase
        /// through the device intent overwrites it with the returned amount.
        /// </summary>
        static string factoramount = "";

        /// <summary>
        /// Group codes by button position, rebuilt by loadTableList. Button n's click handler
        /// passes MizCode[n - 1] to setTableGarson.
        /// </summary>
        private string[] MizCode;
        /// <summary>
        /// "1" for each of the seven group buttons that loadTableList filled from MIZGROUP.
        /// GetTableGarson shows only those buttons again after a load hid them.
        /// </summary>
        private string[] btVisible;
        private readonly string MizGroup2;
        /// <summary>
        /// Code of the first MIZGROUP row in Code order, used as the fallback group whenever
        /// MizGroup is blank.
        /// </summary>
        private string MizGroup3;
        /// <summary>
        /// Last table list received. A row click reads its FireLevel array at rowIndex - 1, so it
        /// must belong to the same load that built the rows.
        /// </summary>
        private TableGarson tableGarson;
        private static string userId;
        private static string userName;
        /// <summary>
        /// Current group code. It is static so that getIntents can set it before the activity
        /// exists. GetTableGarson highlights a button by this code's numeric value, not by its
        /// position in MizCode.
        /// </summary>
        private static string MizGroup;
        /// <summary>
        /// Table number handed in through content. GetTableGarson writes it back into the etno box
        /// after every load that has a selection.
        /// </summary>
        private static string TableNo;
        /// <summary>
        /// Code text of the selected row. It is parsed as an int when a rebuilt list highlights the
        /// row, and when the etno search scrolls, so it must be numeric there.
        /// </summary>
        private static string SelectedTableNo;
        /// <summary>
        /// Vertical scroll offset saved before opening another screen, so that GetTableGarson can
        /// scroll back to it after a reload.
        /// </summary>
        private static int srItem;
        /// <summary>
        /// 1-based id of the selected TableRow; 0 means nothing is selected. Every factor lookup
        /// uses FactorNum[rowIndex - 1].
        /// </summary>
        private static int rowIndex;
        /// <summary>
        /// Counts GetResponse calls since tc_retFactors reset it before GetInit. Only the first "1"
        /// response prints through LorranexPos.PrintFactor.
        /// </summary>
        static int finishResponse = 0;
        /// <summary>
        /// Reset in tc_retFactors and raised in tc_retFlagPdaFactor, so only the first flag result
        /// per settlement is processed.
        /// </summary>
        private int cnTasfie = 0;
        /// <summary>
        /// tc_retTableGarson builds the list only while this is true and clears it afterwards, so a
        /// completion that arrives while it is false is dropped.
        /// </summary>
        private bool IsRun;
        /// <summary>
        /// Reset before each flag request made by the tvState button. Its inline handler raises it
        /// and acts only when the result is 1.
        /// </summary>
        private static int IsActive;
        /// <summary>
        /// Context for the static tc_savePriceFactorTosan dialog. It is assigned only in GetInit.
        /// </summary>
        private static Context thiscontext;
        /// <summary>
        /// The factor being settled. It is built in tc_retFactors or passed to getIntents, and it
        /// supplies the payment amount, factor number and receipt lines.
        /// </summary>
        private static Factor _factor;
        /// <summary>
        /// Set by getIntents before the activity starts. OnCreate, OnResume and ShowMessage
        /// dereference it, so the activity has to be started through getIntents.
        /// </summary>
        private static IntentContent content;
        /// <summary>
        /// The running instance; reLoad finishes it after starting a fresh one.
        /// </summary>
        private static Activity myactivity;
        /// <summary>
        /// Loaded from the BYekan.ttf asset. It is static because the static tc_setPrintTosan
        /// passes it to Utility.ToView.
        /// </summary>
        private static Typeface font;

        /// <summary>
        /// Re-entrancy counters. Each is zeroed before a request and raised by that request's
        /// completion handler, which proceeds only on the first (or, for aENPrint, the first few)
        /// increments. HasfactorShow is shared by the firstFire and IsNewFactor handlers, and
        /// busyTas blocks the settle button until the list reloads.
        /// </summary>
        private static int aENPrint = 0, aENTas = 0, HasTas = 0, HasfactorShow = 0, busyTas = 0, firstFire = 0;
        /// <summary>
        /// False while a list load or a payment is running. setTableGarson and the config button
        /// refuse to start another load, and tc_setPosTasfieTosan and tc_savePriceFactorTosan stop,
        /// whenever it is not in the state they expect.
        /// </summary>
        static bool finishTread = true;
        /// <summary>
        /// Set right before a print request. tc_setPrintKamariEN clears it on first use, so a later
        /// completion of the same event prints nothing.
        /// </summary>
        static bool ENHasPrint = false;
        /// <summary>
        /// Guard for the print menu button. It is reset only in OnResume, by getIntents, and on
        /// that button's own early exits.
        /// </summary>
        private static int BusyTable = 0;
        /// <summary>
        /// One static web service client shared by every request here. Its Completed events are
        /// where all results arrive, and OnPause removes most of this activity's handlers from it.
        /// </summary>
        private static readonly IRestrurantDBservice tc = new IRestrurantDBservice();
        /// <summary>
        /// False only between the start of request 1002 in tc_setPosTasfie and its result;
        /// OnActivityResult ignores every result while it is true.
        /// </summary>
        bool aPosfinish = true;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                MemoryCleaner.SetMemoryCleaner();
                base.OnCreate(bundle);
                LorranexPos.IsSolrirexPos(Application.Context);
                SetContentView(Resource.Layout.ListTable);
                Window.SetSoftInputMode(SoftInput.AdjustMask);
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                myactivity = this;

                Utility cs = new Utility();
                // For example, Setting.FontSize 7 gives fontsize 6; -1 asks Utility for a
                // device-based size instead.
                fontsize = Setting.FontSize;
                if (fontsize == -1)
                {
                    fontsize = cs.myFontSize();
                }
                else
                {
                    fontsize = fontsize - 1;
                }

                // Without the database file, OnCreate returns before any button is wired, leaving
                // a bare layout.
                string dbName = "resturant.db3";
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                string path = System.IO.Path.Combine(folderPath, dbName);
                bool fileExists = System.IO.File.Exists(path);
                if (!fileExists)
                {
                    finishTread = true;
                    return;
                }

                var dbConnection = new SqliteConnection("Data Source=" + path);
                try
                {
                    dbConnection.Open();
                    var selectq = "select * from Service";
                    SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                    selectc.CommandType = CommandType.Text;

                    var readerS = selectc.ExecuteReader();
                    // A Service row with VisiKeyPPC "1", or no Service row at all, also ends
                    // OnCreate here before the handlers are attached. IsOrderPrint is kept from
                    // the row before that check.
                    if (readerS.Read())
                    {
                        var VisiKeyPPC = readerS["VisiKeyPPC"].ToString();
                        IsOrderPrint = readerS["IsOrderPrint"].ToString();
                        if (VisiKeyPPC == "1")
                        {
                            readerS.Close();
                            readerS.Dispose();
                            return;
                        }
                    }
                    else
                    {
                        finishTread = true;
                        readerS.Close();
                        readerS.Dispose();
                        return;
                    }

                    readerS.Close();
                    readerS.Dispose();
                }
                finally
                {
                    if (dbConnection.State != ConnectionState.Closed)
                    {
                        dbConnection.Close();
                    }
                    dbConnection.Dispose();
                }

                // Pressing Done in the table number box clears every row highlight, then selects
                // the row whose code column equals the typed text.
                font = Typeface.CreateFromAsset(Assets, "BYekan.ttf");
                var etno = (EditText)FindViewById(Resource.Id.etno);
                etno.SetTypeface(font, TypefaceStyle.Normal);
                etno.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                etno.EditorAction += (s, e) =>
                {
                    if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                    {
                        var sc = (ScrollView)FindViewById(Resource.Id.scrtable);
                        var sv = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                        // Id 0 is the TableLayout that GetTableGarson adds to the horizontal
                        // scroll view.
                        var view = sv.FindViewById(0);
                        if (sv.ChildCount == 0)
                            return;

                        // Row ids run from 1 to the number of factors, matching the count ids
                        // given while building rows.
                        int falength = FactorNum.Length;
                        for (int i = 1; i <= falength; i++)
                        {
                            view.FindViewById(i).SetBackgroundColor(new Color(200, 200, 200));
                        }

                        for (int i = 1; i <= falength; i++)
                        {
                            var dview = view.FindViewById(i);
                            // Code cells carry id row + 2000, so row 3's code text view has id
                            // 2003.
                            var tvCod = dview.FindViewById<TextView>(i + 2000);

                            // A missing code cell ends the search here, before the keyboard is
                            // hidden.
                            if (tvCod == null)
                                return;

                            if (tvCod.Text == etno.Text)
                            {
                                rowIndex = i;
                                SelectedTableNo = tvCod.Text;
                                e.Handled = true;
                                dview.SetBackgroundColor(new Color(60, 166, 199));

                                // The Java Thread is used only as a Runnable posted to the view's
                                // queue, so the scroll runs later on the UI thread and is never
                                // started as a thread. The target offset is RowHeight times the
                                // table number; for example, 60 and table "5" scroll to 300.
                                Thread t = new Thread(() => { sv.ScrollTo(0, Setting.RowHeight * int.Parse(SelectedTableNo)); });
                                sv.Post(t);
                                break;
                            }
                        }

                        InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        inputManager.HideSoftInputFromWindow(etno.WindowToken, HideSoftInputFlags.None);
                    }
                };

                var headerGarsonName = (TextView)FindViewById(Resource.Id.headerGarsonName);
                headerGarsonName.SetTypeface(font, TypefaceStyle.Normal);
                headerGarsonName.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                var tvTable = (TextView)FindViewById(Resource.Id.tvTable);
                tvTable.SetTypeface(font, TypefaceStyle.Normal);
                tvTable.SetTextSize(ComplexUnitType.Sp, fontsize);

                // Hidden until a row click decides, from the row's FireLevel, whether to show it.
                var tashifeh = (Button)FindViewById(Resource.Id.tashifeh);
                tashifeh.Visibility = ViewStates.Invisible;

                // The selection and group come from the content prepared by getIntents, so a
                // return from another screen restores the same row.
                userId = content.userId;
                userName = content.userName;
                tc.Url = ShareData.Setting.url;
                TableNo = content.TableNo;
                srItem = content.srItem;
                SelectedTableNo = content.TableNo;
                rowIndex = content.LTRowIndex;
                MizGroup = content.MizGroup;
                // All seven group buttons start as not filled; loadTableList sets "1" for each
                // MIZGROUP row it uses.
                btVisible = new string[7];

                for (int i = 0; i <= 6; i++)
                {
                    btVisible[i] = "0";
                }

                // Marks a load as running before loadofflineTables, so the config button and group
                // buttons refuse to start a second one meanwhile.
                finishTread = false;

                loadofflineTables();

                var imbt = (ImageButton)FindViewById(Resource.Id.imbConfig);
                imbt.RequestFocus();
                // Reloads the current group. EmergencyError first waits for a usable signal, and
                // the click does nothing while a load is running or no group is set.
                imbt.Click += async (s, e) =>
                {
                    await EmergencyError();
                    if (!string.IsNullOrWhiteSpace(MizGroup))
                    {
                        if (!finishTread)
                        {
                            return;
                        }

                        // The config and group buttons stay hidden until GetTableGarson shows them
                        // again after the rows are built.
                        imbt.Visibility = ViewStates.Invisible;
                        IsRun = true;

                        var Miz1 = (Button)FindViewById(Resource.Id.Miz1);
                        var Miz2 = (Button)FindViewById(Resource.Id.Miz2);
                        var Miz3 = (Button)FindViewById(Resource.Id.Miz3);
                        var Miz4 = (Button)FindViewById(Resource.Id.Miz4);
                        var Miz5 = (Button)FindViewById(Resource.Id.Miz5);
                        var Miz6 = (Button)FindViewById(Resource.Id.Miz6);
                        var Miz7 = (Button)FindViewById(Resource.Id.Miz7);

                        Miz1.Visibility = ViewStates.Invisible;
                        Miz2.Visibility = ViewStates.Invisible;
                        Miz3.Visibility = ViewStates.Invisible;
                        Miz4.Visibility = ViewStates.Invisible;
                        Miz5.Visibility = ViewStates.Invisible;
                        Miz6.Visibility = ViewStates.Invisible;
                        Miz7.Visibility = ViewStates.Invisible;

                        // IsRun was set just above, so tc_retTableGarson accepts this completion.
                        tc.retTableGarsonAsync(ShareData.Setting.BranchCode, MizGroup, null, null, null, null, null, null, null, null, null, null, null);
                        tc.retTableGarsonCompleted -= tc_retTableGarson;
                        tc.retTableGarsonCompleted += tc_retTableGarson;
                    }

                };

                var editor = FindViewById<Button>(Resource.Id.tashifeh);
                editor.SetTypeface(font, TypefaceStyle.Normal);
                editor.SetTextSize(ComplexUnitType.Sp, 6);

                // Asks the server about the selected row's factor and shows the returned text
                // through tc_firstFire. The button is visible only after a row click has set
                // rowIndex.
                editor.Click += (s, e) =>
                {
                    HasfactorShow = 0;
                    // HasfactorShow was zeroed just above, so only the first firstFire completion
                    // shows a message.
                    tc.firstFireAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1]);
                    tc.firstFireCompleted -= tc_firstFire;
                    tc.firstFireCompleted += tc_firstFire;
                };

                var exit = FindViewById<Button>(Resource.Id.tvExit);
                exit.SetTypeface(font, TypefaceStyle.Normal);
                exit.SetTextSize(ComplexUnitType.Sp, 6);
                // Exit confirmation: the negative button only clears IsRun, while the positive one
                // closes the SignalR client, drops LorranexPos._context and brings Activity1
                // forward with SingleTop.
                exit.Click += (s, e) =>
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetMessage("آيا مایل به خروج هستيد؟");
                    builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    builder.SetNegativeButton("خير", (h, eq) =>
                    {
                        builder.Dispose();
                        IsRun = false;
                    });
                    builder.SetPositiveButton("بله", (ss, ee) =>
                    {
                        SignalRClient.ClientApi.CloseAsync();
                        LorranexPos._context = null;
                        builder.Dispose();
                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(Activity1));
                        intent.AddFlags(ActivityFlags.SingleTop);
                        StartActivity(intent);
                    });

                    builder.Show();
                };

                var tvState = FindViewById<Button>(Resource.Id.tvState);
                tvState.SetTypeface(font, TypefaceStyle.Normal);
                tvState.SetTextSize(ComplexUnitType.Sp, 6);

                // Opens PrintTable for the selected row, but only when the factor exists and its
                // flag is neither "-1" nor "1".
                tvState.Click += async (s, e) =>
                {
                    await EmergencyError();
                    var factor = (EditText)FindViewById(Resource.Id.etno);
                    if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                    {
                        ShowMessage(MiddleMessage.EmptyTable);
                        return;
                    }
                    // A list that has not loaded yet leaves FactorNum null, and an empty factor
                    // number means there is nothing to print.
                    if (FactorNum == null)
                    {
                        return;
                    }
                    else if (FactorNum[rowIndex - 1] == "")
                    {
                        return;
                    }

                    HorizontalScrollView sv = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                    if (sv.ChildCount == 0)
                        return;

                    factor.Text = "";

                    // IsActive is zeroed right after the request is sent and before the handler is
                    // attached; the handler then counts its own invocations.
                    tc.retFlagPdaFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1]);
                    IsActive = 0;

                    // This lambda is attached anew on every click and never removed. When several
                    // copies fire for one completion, IsActive lets only the first act, since
                    // every later copy sees a count above 1.
                    tc.retFlagPdaFactorCompleted += ((s1, e1) =>
                    {
                        try
                        {
                            IsActive++;
                            if (IsActive > 1)
                            {
                                return;
                            }

                            // "-1" and "1" both stop here with a dialog, and the dialog's button
                            // zeroes IsActive again.
                            if (e1.Result == "-1" | e1.Result == "1")
                            {

                                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                                builder.SetMessage("میز مورد نظر خالی می باشد");
                                builder.SetPositiveButton("قبول", (dd1, dd) =>
                                {
                                    builder.Dispose();
                                    IsActive = 0;
                                });
                                builder.Show();
                                finishTread = false;
                                return;
                            }

                            HorizontalScrollView sv1 = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                            var view = sv1.FindViewById(0);
                            var dv = view.FindViewById(rowIndex);
                            // Waiter cells carry id row + 1000. If the selected row has none,
                            // nothing is opened.
                            var txt = dv.FindViewById<TextView>(rowIndex + 1000);
                            if (txt == null)
                                return;

                            EditText txtno = (EditText)FindViewById(Resource.Id.etno);

                            IntentContent content = new IntentContent();
                            content.FactorNum = FactorNum[rowIndex - 1];
                            content.userId = userId;
                            content.userName = userName;
                            content.MizGroup = MizGroup;
                            content.webserviceURL = tc.Url;
                            // Dots are stripped from the table number before it is passed on; for
                            // example, "1.2" becomes "12".
                            content.TableNo = SelectedTableNo.Replace(".", "");
                            content.srItem = srItem;
                            content.LTRowIndex = rowIndex;
                            content.branchcode = ShareData.Setting.BranchCode;

                            StartActivity(PrintTable.getIntent(this, content));
                        }
                        catch (Exception ee)
                        {
                            ShowMessage(MiddleExeption.PushExeption(ee));
                        }
                    });
                };

                var print = FindViewById<Button>(Resource.Id.tvprintmenu);
                print.SetTypeface(font, TypefaceStyle.Normal);
                print.SetTextSize(ComplexUnitType.Sp, 6);
                // Opens the order screen for the selected table. BusyTable lets only one press
                // through until OnResume or getIntents resets it, and the early exits below reset
                // it themselves.
                print.Click += async (s, e) =>
                {
                    await EmergencyError();

                    BusyTable++;
                    if (BusyTable > 1)
                    {
                        return;
                    }
                    var texts1 = (EditText)FindViewById(Resource.Id.etno);

                    if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                    {
                        ShowMessage(MiddleMessage.EmptyTable);
                        BusyTable = 0;
                        return;
                    }

                    ScrollView scv = (ScrollView)FindViewById(Resource.Id.scrtable);
                    HorizontalScrollView hScrollView = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                    // The scroll offset is saved now so that the reload after returning can scroll
                    // back to the same place.
                    srItem = hScrollView.ScrollY;

                    if (hScrollView.ChildCount == 0)
                    {
                        BusyTable = 0;
                        return;
                    }

                    // IsNewFactor and firstFire share HasfactorShow, so it is zeroed here for
                    // tc_InNewFactor's first-completion check.
                    HasfactorShow = 0;

                    tc.IsNewFactorAsync(ShareData.Setting.BranchCode, SelectedTableNo.Replace(".", ""), null, null, null);
                    tc.IsNewFactorCompleted -= tc_InNewFactor;
                    tc.IsNewFactorCompleted += tc_InNewFactor;
                };

                var tasfie = FindViewById<Button>(Resource.Id.tasfie);
                // Settles the selected table. Only the press that brings busyTas to 1 does any
                // work; later presses wait five seconds and do nothing until a failure path or a
                // list reload zeroes busyTas.
                tasfie.Click += async (s, e) =>
                {
                    try
                    {
                        busyTas++;
                        if (busyTas == 1)
                        {
                            await EmergencyError();

                            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                            {
                                ShowMessage(MiddleMessage.EmptyTable);
                                busyTas = 0;
                                return;
                            }

                            // "0" and "" both mean the row has no open factor, so there is nothing
                            // to settle.
                            if (FactorNum[rowIndex - 1] == "0" || FactorNum[rowIndex - 1] == "")
                            {
                                ShowMessage(MiddleMessage.FreeTable);
                                tasfie.Enabled = true;
                                busyTas = 0;
                                return;
                            }

                            TasfieFactor();
                        }
                        else
                        {
                            await Task.Delay(TimeSpan.FromSeconds(5));
                        }
                    }
                    catch (Exception eror) { }
                };

                // Shows or hides the settle button according to the Service table's Tasfie value.
                showTasfieButton();
            }
            catch (Exception er)
            {
                // An exception anywhere during setup appears in a dialog, and the handlers after
                // the failing step stay unwired.
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage(MiddleExeption.PushExeption(er));
                builder.SetPositiveButton("قبول", (s, e) =>
                {
                    builder.Dispose();
                });
                builder.Show();
            }

        }

        /// <summary>
        /// Starts a settlement by asking for the selected factor's details with the configured
        /// payment code. The result is routed to tc_retFactors.
        /// </summary>
        private void TasfieFactor()
        {
            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
            {
                ShowMessage(MiddleMessage.EmptyTable);
                return;
            }
            // HasTas is zeroed so that tc_retFactors handles only the first detail completion.
            HasTas = 0;

            // Marks a payment in progress; the route chosen later sets it back to true on its own
            // failure or finish paths.
            finishTread = false;
            tc.retDetailFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1],
                userId, ShareData.Setting.PaymentCode, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, 0);
            tc.retDetailFactorCompleted -= tc_retFactors;
            tc.retDetailFactorCompleted += tc_retFactors;

        }

        /// <summary>
        /// Builds _factor from the detail result and picks a payment route: the SDK route through
        /// GetInit, the device intent route through SolrirexPurchase, or the flag check that leads
        /// to the external POS app or a direct setTasfie.
        /// </summary>
        private async void tc_retFactors(object sender, retDetailFactorCompletedEventArgs e)
        {
            HasTas++;
            if (HasTas > 1)
            {
                return;
            }

            // A blank or "0" total means there is nothing to charge, so the settle button and load
            // flag are released here.
            if (string.IsNullOrWhiteSpace(e.RialPrice) || e.RialPrice == "0")
            {
                ShowMessage(MiddleMessage.PriceInvalid);
                busyTas = 0;
                finishTread = true;
                return;
            }

            var factor = (EditText)FindViewById(Resource.Id.etno);
            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
            {
                ShowMessage(MiddleMessage.EmptyTable);
                return;
            }
            ScrollView scv = (ScrollView)FindViewById(Resource.Id.scrtable);
            HorizontalScrollView hScrollView = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
            srItem = hScrollView.ScrollY;

            if (hScrollView.ChildCount == 0)
                return;

            // Totalprice and TotalRialprice both take RialPrice, and WaiterName is the logged-in
            // user rather than a value from the server.
            _factor = new Factor
            {
                FactorNumber = FactorNum[rowIndex - 1],
                DiscountPrice = e.Takh,
                GoodsName = e.Name1,
                GoodsQty = e.Ted,
                GoodsUnitPrice = e.SPrice,
                ServicePrice = e.Service1,
                GoodsCode = e.Code1,
                Description = e.Toz,
                TableName = e.MizName,
                Tax = e.Maliat,
                Totalprice = e.RialPrice,
                TotalRialprice = e.RialPrice,
                WaiterName = userName,
                PaymentCode = e.PaymentName
            };
            var pcode = _factor.PaymentCode;
            // Route 1, taken only on a device where LorranexPos.IsLorranex holds and the payment
            // code is 16, runs GetInit. finishResponse is zeroed first so that the first response
            // prints.
            if (LorranexPos.IsLorranex(this) && pcode == 16)
            {
                IntentContent content = new IntentContent();
                content.FactorNum = FactorNum[rowIndex - 1];
                content.userId = userId;
                content.userName = userName;
                content.webserviceURL = tc.Url;
                content.TableNo = SelectedTableNo.Replace(".", "");
                content.srItem = srItem;
                content.LTRowIndex = rowIndex;
                content.branchcode = ShareData.Setting.BranchCode;
                content.MizGroup = MizGroup;

                finishResponse = 0;
                GetInit(this, _factor, content);
            }
            else if(LorranexPos.TargetIntent!=null)
            {
                SolrirexPurchase();
            }
            else
            {
                factor.Text = "";
                // cnTasfie is zeroed so that tc_retFlagPdaFactor acts on the first completion
                // only.
                cnTasfie = 0;
                tc.retFlagPdaFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1]);
                tc.retFlagPdaFactorCompleted -= tc_retFlagPdaFactor;
                tc.retFlagPdaFactorCompleted += tc_retFlagPdaFactor;
            }
        }

        /// <summary>
        /// Handles the flag for route 3. "-1" and "1" stop with a dialog and release busyTas and
        /// finishTread. Any other value either sends the factor to the external POS app, when that
        /// package is installed and the payment code is 6, or marks it settled directly.
        /// </summary>
        private void tc_retFlagPdaFactor(object sender, retFlagPdaFactorCompletedEventArgs e)
        {
            cnTasfie++;
            if (cnTasfie > 1)
            {
                return;
            }

            if (e.Result == "-1")
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("فاکتوری صادر نشده است");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });
                builder.Show();
                busyTas = 0;
                finishTread = true;
                return;
            }
            else if (e.Result == "1")
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("فاکتور مورد نظر در حال پردازش می باشد");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });

                builder.Show();
                busyTas = 0;
                finishTread = true;
                return;
            }

            // hasie stays true unless the external app route was taken, and then setTasfieAsync
            // marks the factor settled straight away.
            var hasie = true;
            try
            {
                packageName = "ir.co.pna.pos";
                // isENPackageInstalled must run first, because it is the step that sets
                // packageName for tc_setPosTasfie.
                if (isENPackageInstalled(packageName) && _factor.PaymentCode == 6)
                {
                    hasie = false;
                    processENTasfie();
                }
                if (hasie)
                {
                    tc.setTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1], userName, ShareData.Setting.PaymentCode);
                    tc.setTasfieCompleted -= tc_setTasfie;
                    tc.setTasfieCompleted += tc_setTasfie;
                }
            }
            catch
            {
                // If the package check or the _factor access throws, the factor is still marked
                // settled directly.
                tc.setTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1], userName, ShareData.Setting.PaymentCode);
                tc.setTasfieCompleted -= tc_setTasfie;
                tc.setTasfieCompleted += tc_setTasfie;
            }

        }

        /// <summary>
        /// Final step of a payment. "1" (SDK), "EN" (external POS app) and "Par" (device intent)
        /// count as success; any other text is shown as an error and releases busyTas.
        /// </summary>
        public async void GetResponse(string mes)
        {
            // finishResponse counts every call, including failures, so after a failed first call a
            // later "1" no longer prints.
            finishResponse++;
            IsRun = true;
            if (mes != "1" && mes != "EN" && mes != "Par")
            {
                ShowMessage(mes);
                busyTas = 0;
                return;
            }

            if (mes == "1" || mes == "EN" || mes == "Par")
            {
                await EmergencyError();
                cnTasfie = 0;
                // Only the first response after GetInit prints through LorranexPos.PrintFactor.
                // "EN" is printed by ENPrint in OnActivityResult, and "Par" is printed right
                // below.
                if (finishResponse == 1 && mes != "EN" && mes != "Par")
                {

                    LorranexPos.PrintFactor(this, _factor);
                }

                if (mes == "Par")
                {
                    SolrirexPrint(_factor);
                }

                // With no network the factor is not marked settled at once; the dialog's retry
                // button sends setTasfie and shows the success text, and its negative button sends
                // nothing.
                if (!chkWiFiState())
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetMessage(MiddleMessage.CheckWifiState);
                    builder.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                    builder.SetNegativeButton("خير", (s, e) =>
                    {
                        builder.Dispose();
                    });
                    builder.SetPositiveButton("تلاش مجدد", (s, e) =>
                    {

                        tc.setTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1],
                            userName, ShareData.Setting.PaymentCode);
                        tc.setTasfieCompleted -= tc_setTasfie;
                        tc.setTasfieCompleted += tc_setTasfie;
                        ShowMessage("پرداخت با موفقیت انجام شد.\nکد فاکتور: " + FactorNum[rowIndex - 1] + "مبلغ تراکنش: " + _factor.Totalprice);

                    });

                    builder.Show();
                }
                else
                {
                    // tc_setTasfie reloads the list once the server confirms the settlement.
                    tc.setTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1],
                        userName, ShareData.Setting.PaymentCode);
                    tc.setTasfieCompleted -= tc_setTasfie;
                    tc.setTasfieCompleted += tc_setTasfie;
                    ShowMessage("پرداخت با موفقیت انجام شد.\nکد فاکتور: " + FactorNum[rowIndex - 1] + "مبلغ تراکنش: " + _factor.Totalprice);
                }
            }
        }

        /// <summary>
        /// A true result starts a list reload; a false one changes nothing, so finishTread and
        /// busyTas keep their current values.
        /// </summary>
        private void tc_setTasfie(object sender, setTasfieCompletedEventArgs e)
        {
            if (e.Result)
            {
                finishTread = false;
                loadofflineTables();
            }
        }

        /// <summary>
        /// Shows the firstFire reply text, or a generic error message when it is blank.
        /// HasfactorShow makes only the first completion after a click show anything.
        /// </summary>
        private async void tc_firstFire(object sender, firstFireCompletedEventArgs e)
        {
            HasfactorShow++;
            if (HasfactorShow > 1)
                return;

            if (string.IsNullOrWhiteSpace(e.Result))
            {
                ShowMessage(MiddleMessage.unexpectedError);
            }
            else
            {
                ShowMessage(e.Result);
            }
        }

        /// <summary>
        /// Decides which mode the order screen opens in, then starts Factors with it. Kind 1 means
        /// no factor; kind 4 means the factor has been printed (Print1 of 1 or more) or has no
        /// waiter; kind 2 means the current user's unprinted factor; kind 3 means another waiter's
        /// unprinted factor.
        /// </summary>
        private void tc_InNewFactor(object sender, IsNewFactorCompletedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                {
                    ShowMessage(MiddleMessage.EmptyTable);
                    return;
                }
                // Counted only after the selection check, so a click with no selection does not
                // use up the single allowed completion.
                HasfactorShow++;
                if (HasfactorShow > 1)
                {
                    return;
                }

                ScrollView scv = (ScrollView)FindViewById(Resource.Id.scrtable);
                HorizontalScrollView hScrollView = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                srItem = hScrollView.ScrollY;
                if (hScrollView.ChildCount == 0)
                    return;

                EditText txtno = (EditText)FindViewById(Resource.Id.etno);
                if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                {
                    ShowMessage(MiddleMessage.EmptyTable);
                    return;
                }

                // The server's factor number replaces the row's cached entry, so later lookups by
                // rowIndex use it.
                string no = FactorNum[rowIndex - 1];
                var kind = 4;
                if (e.FactorNumber == "No Factor")
                {
                    kind = 1;
                }
                else
                {
                    no = e.FactorNumber;
                    FactorNum[rowIndex - 1] = no;

                    // An empty Print1 counts as 0. For example, Print1 "" with GName equal to
                    // userName gives kind 2, while Print1 "2" gives 4 whatever the waiter. A
                    // non-numeric Print1 throws here and lands in the catch below.
                    string pr1 = "1";
                    if (e.Print1 == "")
                    {
                        pr1 = "0";
                    }
                    else
                    {
                        pr1 = e.Print1;
                    }

                    if (Convert.ToInt32(pr1) >= 1)
                    {
                        kind = 4;
                    }
                    else
                    {

                        var Garson = e.GName;
                        if (Garson != "")
                        {
                            if (Garson == userName)
                            {
                                kind = 2;
                            }
                            else
                            {
                                kind = 3;
                            }
                        }
                    }
                }

                // The content carries the current scroll position and row, so the list can restore
                // the selection when the user comes back.
                IntentContent content = new IntentContent();
                content.FactorNum = FactorNum[rowIndex - 1];
                content.userId = userId;
                content.userName = userName;
                content.MizGroup = MizGroup;
                content.webserviceURL = tc.Url;
                content.TableNo = SelectedTableNo.Replace(".", "");
                content.srItem = srItem;
                content.LTRowIndex = rowIndex;
                content.branchcode = ShareData.Setting.BranchCode;
                content.Kind = kind;
                StartActivity(Factors.getIntent(this, content));
            }
            catch (Exception er)
            {
                ShowMessage(MiddleExeption.PushExeption(er));
            }

        }

        /// <summary>
        /// The background thread only posts loadTableList to the UI thread, so this returns at once
        /// and the list is rebuilt on a later turn of the UI loop.
        /// </summary>
        private void loadofflineTables()
        {
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                RunOnUiThread(() =>
                {
                    loadTableList();
                });

            });
            thread.Start();
        }

        /// <summary>
        /// Rebuilds the group buttons from MIZGROUP, then asks the server for the current group's
        /// tables. Both Refresh, called from the finally, and the request further down end in
        /// tc_retTableGarson.
        /// </summary>
        private void loadTableList()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // Releases the settle button, since every successful payment path ends in a
                    // reload.
                    busyTas = 0;

                    string dbName = "resturant.db3";

                    string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

                    string path = System.IO.Path.Combine(folderPath, dbName);
                    bool fileExists = System.IO.File.Exists(path);
                    if (!fileExists)
                    {
                        return;
                    }

                    var imbr = (ImageButton)FindViewById(Resource.Id.imbConfig);
                    imbr.Visibility = ViewStates.Visible;

                    var Miz1 = (Button)FindViewById(Resource.Id.Miz1);
                    var Miz2 = (Button)FindViewById(Resource.Id.Miz2);
                    var Miz3 = (Button)FindViewById(Resource.Id.Miz3);
                    var Miz4 = (Button)FindViewById(Resource.Id.Miz4);
                    var Miz5 = (Button)FindViewById(Resource.Id.Miz5);
                    var Miz6 = (Button)FindViewById(Resource.Id.Miz6);
                    var Miz7 = (Button)FindViewById(Resource.Id.Miz7);
                    Typeface font = Typeface.CreateFromAsset(Assets, "BYekan.ttf");
                    // MizCode is recreated on each load, so a click handler attached earlier reads
                    // the newest code for its position.
                    MizCode = new string[7];

                    var dbConnection = new SqliteConnection("Data Source=" + path);
                    // Rows are read in Code order, so button n gets the nth lowest code, and the
                    // first row also becomes the fallback group.
                    var selectq = "select * from MIZGROUP order by Code";
                    SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                    selectc.CommandType = CommandType.Text;

                    try
                    {
                        dbConnection.Open();
                        var readerS = selectc.ExecuteReader();
                        var iw = 0;
                        while (readerS.Read())
                        {

                            // The first row also fills MizGroup when no group was handed in.
                            if (iw == 0)
                            {
                                MizGroup3 = Convert.ToString(readerS["Code"]);
                                if (string.IsNullOrWhiteSpace(MizGroup)) MizGroup = MizGroup3;
                            }
                            // At most seven rows are used; an eighth row ends the loop before any
                            // button is touched.
                            if (iw > 6)
                            {
                                break;
                            }

                            switch (iw)
                            {
                                case 0:
                                    Miz1.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[0] = "1";
                                    MizCode[0] = Convert.ToString(readerS["Code"]);
                                    // Only the first button gets the bold style; the other six use
                                    // the normal style.
                                    Miz1.SetTypeface(font, TypefaceStyle.Bold);
                                    Miz1.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz1.Visibility = ViewStates.Visible;
                                    // Each load adds another click handler to the same button.
                                    // After the first of them sets MizGroup, setTableGarson
                                    // returns early for the others, so one click starts one load.
                                    Miz1.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[0]);
                                    });
                                    break;
                                case 1:
                                    Miz2.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[1] = "1";
                                    MizCode[1] = Convert.ToString(readerS["Code"]);
                                    Miz2.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz2.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz2.Visibility = ViewStates.Visible;
                                    Miz2.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[1]);
                                    });

                                    break;
                                case 2:
                                    Miz3.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[2] = "1";
                                    MizCode[2] = Convert.ToString(readerS["Code"]);
                                    Miz3.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz3.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz3.Visibility = ViewStates.Visible;
                                    Miz3.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[2]);
                                    });

                                    break;
                                case 3:
                                    Miz4.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[3] = "1";
                                    MizCode[3] = Convert.ToString(readerS["Code"]);
                                    Miz4.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz4.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz4.Visibility = ViewStates.Visible;
                                    Miz4.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[3]);
                                    });

                                    break;
                                case 4:
                                    Miz5.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[4] = "1";
                                    MizCode[4] = Convert.ToString(readerS["Code"]);
                                    Miz5.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz5.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz5.Visibility = ViewStates.Visible;
                                    Miz5.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[4]);
                                    });

                                    break;
                                case 5:
                                    Miz6.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[5] = "1";
                                    MizCode[5] = Convert.ToString(readerS["Code"]);
                                    Miz6.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz6.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz6.Visibility = ViewStates.Visible;
                                    Miz6.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[5]);
                                    });


                                    break;
                                case 6:
                                    Miz7.Text = Convert.ToString(readerS["Name"]);
                                    btVisible[6] = "1";
                                    MizCode[6] = Convert.ToString(readerS["Code"]);
                                    Miz7.SetTypeface(font, TypefaceStyle.Normal);
                                    Miz7.SetTextSize(ComplexUnitType.Sp, fontsize - 2);
                                    Miz7.Visibility = ViewStates.Visible;
                                    Miz7.Click += ((s, e) =>
                                    {
                                        readerS.Close();
                                        readerS.Dispose();
                                        setTableGarson(MizCode[6]);
                                    });

                                    break;
                            }
                            iw++;
                        }
                        // The reader and connection are closed before the buttons are used, so the
                        // Close calls inside the click handlers act on a reader that is already
                        // closed.
                        readerS.Close();
                        readerS.Dispose();
                    }
                    finally
                    {
                        if (dbConnection.State != ConnectionState.Closed)
                        {
                            dbConnection.Close();
                        }
                        dbConnection.Dispose();

                        // With no MIZGROUP rows and no group handed in, group "1" is used.
                        if (string.IsNullOrWhiteSpace(MizGroup)) MizGroup = "1";
                        // Refresh runs in the finally, so it also runs after a database error. Its
                        // own retTableGarsonAsync can overlap the request below; IsRun then lets
                        // the first completion build the list and drops the next.
                        Refresh();
                    }

                    if (!string.IsNullOrWhiteSpace(MizGroup2))
                    {
                        MizGroup = MizGroup2;
                        IsRun = true;
                        // Without network the method returns here without requesting the table
                        // list, leaving finishTread false.
                        if (!chkWiFiState())
                        {
                            return;
                        }

                        finishTread = false;
                        tc.retTableGarsonAsync(ShareData.Setting.BranchCode, MizGroup, null, null, null,
                            null, null, null, null, null, null, null, null);
                        tc.retTableGarsonCompleted -= tc_retTableGarson;
                        tc.retTableGarsonCompleted += tc_retTableGarson;
                    }
                    else
                    {
                        IsRun = true;
                        if (!chkWiFiState())
                        {
                            return;
                        }
                        finishTread = false;
                        tc.retTableGarsonAsync(ShareData.Setting.BranchCode, MizGroup, null, null, null,
                            null, null, null, null, null, null, null, null);
                        tc.retTableGarsonCompleted -= tc_retTableGarson;
                        tc.retTableGarsonCompleted += tc_retTableGarson;
                    }
                    
                    finishTread = true;
                });
            }
            catch (Exception er)
            {
                ShowMessage(MiddleExeption.PushExeption(er));
            }
        }

        /// <summary>
        /// Switches to group TN. A click on the group already shown, or any click while a load is
        /// running, does nothing.
        /// </summary>
        private void setTableGarson(string TN)
        {
            if (MizGroup == TN)
                return;

            if (!finishTread)
            {
                return;
            }
            MizGroup = TN;

            var texts = (EditText)FindViewById(Resource.Id.etno);
            texts.Text = "";
            var Miz1 = (Button)FindViewById(Resource.Id.Miz1);
            var Miz2 = (Button)FindViewById(Resource.Id.Miz2);
            var Miz3 = (Button)FindViewById(Resource.Id.Miz3);
            var Miz4 = (Button)FindViewById(Resource.Id.Miz4);
            var Miz5 = (Button)FindViewById(Resource.Id.Miz5);
            var Miz6 = (Button)FindViewById(Resource.Id.Miz6);
            var Miz7 = (Button)FindViewById(Resource.Id.Miz7);

            // The buttons are hidden until GetTableGarson shows them again, which also blocks
            // further group clicks during the load.
            Miz1.Visibility = ViewStates.Invisible;
            Miz2.Visibility = ViewStates.Invisible;
            Miz3.Visibility = ViewStates.Invisible;
            Miz4.Visibility = ViewStates.Invisible;
            Miz5.Visibility = ViewStates.Invisible;
            Miz6.Visibility = ViewStates.Invisible;
            Miz7.Visibility = ViewStates.Invisible;

            IsRun = true;
            tc.retTableGarsonAsync(ShareData.Setting.BranchCode, TN, null, null, null, null,
                null, null, null, null, null, null, null);
            tc.retTableGarsonCompleted -= tc_retTableGarson;
            tc.retTableGarsonCompleted += tc_retTableGarson;
        }


        /// <summary>
        /// Restyles the group buttons, highlights the current one and rebuilds the table rows from
        /// the server result, all on the UI thread. When IsEmpty is "1" only the buttons come back,
        /// and when Code1 is null the method returns with them still hidden.
        /// </summary>
        private void GetTableGarson(TableGarson e)
        {
            RunOnUiThread(() =>
            {
                var Miz1 = (Button)FindViewById(Resource.Id.Miz1);
                var Miz2 = (Button)FindViewById(Resource.Id.Miz2);
                var Miz3 = (Button)FindViewById(Resource.Id.Miz3);
                var Miz4 = (Button)FindViewById(Resource.Id.Miz4);
                var Miz5 = (Button)FindViewById(Resource.Id.Miz5);
                var Miz6 = (Button)FindViewById(Resource.Id.Miz6);
                var Miz7 = (Button)FindViewById(Resource.Id.Miz7);
                // Every button is reset to the unselected style first, so exactly one highlight
                // remains after the switch below.
                Miz1.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz2.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz3.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz4.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz5.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz6.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz7.SetBackgroundResource(Resource.Drawable.redradius2);
                Miz1.SetTextColor(Android.Graphics.Color.Black);
                Miz2.SetTextColor(Android.Graphics.Color.Black);
                Miz3.SetTextColor(Android.Graphics.Color.Black);
                Miz4.SetTextColor(Android.Graphics.Color.Black);
                Miz5.SetTextColor(Android.Graphics.Color.Black);
                Miz6.SetTextColor(Android.Graphics.Color.Black);
                Miz7.SetTextColor(Android.Graphics.Color.Black);

                if (string.IsNullOrWhiteSpace(MizGroup))
                {
                    MizGroup = MizGroup3;
                }


                // The button is picked by the code's numeric value: "3" gives 2 and highlights the
                // third button. A code outside 1 to 7 highlights none, and a non-numeric code
                // throws.
                int xx = Convert.ToInt16(MizGroup) - 1;
                switch (xx)
                {
                    case 0:
                        Miz1.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz1.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 1:
                        Miz2.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz2.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 2:
                        Miz3.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz3.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 3:
                        Miz4.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz4.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 4:
                        Miz5.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz5.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 5:
                        Miz6.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz6.SetTextColor(Android.Graphics.Color.White);
                        break;
                    case 6:
                        Miz7.SetBackgroundResource(Resource.Drawable.redradius);
                        Miz7.SetTextColor(Android.Graphics.Color.White);
                        break;
                }

                // An empty group gets no rows; the load counts as finished, and the filled buttons
                // are shown again.
                if (e.IsEmpty == "1")
                {
                    finishTread = true;

                    if (btVisible[0] == "1")
                    {
                        Miz1.Visibility = ViewStates.Visible;
                    }
                    if (btVisible[1] == "1")
                    {
                        Miz2.Visibility = ViewStates.Visible;
                    }

                    if (btVisible[2] == "1")
                    {
                        Miz3.Visibility = ViewStates.Visible;
                    }
                    if (btVisible[3] == "1")
                    {
                        Miz4.Visibility = ViewStates.Visible;
                    }
                    if (btVisible[4] == "1")
                    {
                        Miz5.Visibility = ViewStates.Visible;
                    }
                    if (btVisible[5] == "1")
                    {
                        Miz6.Visibility = ViewStates.Visible;
                    }
                    if (btVisible[6] == "1")
                    {
                        Miz7.Visibility = ViewStates.Visible;
                    }
                    return;
                }

                if (e.Code1 == null)
                    return;


                // The label shows the server's mcount value.
                var lblTable = (TextView)FindViewById(Resource.Id.tvTable);
                lblTable.Text = "میز خالی: " + e.mcount;

                InputMethodManager inputMana = (InputMethodManager)GetSystemService(Context.InputMethodService);
                var texts = (EditText)FindViewById(Resource.Id.etno);
                inputMana.HideSoftInputFromWindow(texts.WindowToken, HideSoftInputFlags.None);

                RelativeLayout HelpAndServicesWrapper = (RelativeLayout)FindViewById(Resource.Id.HelpAndServicesWrapper);
                var heightHelp = HelpAndServicesWrapper.Height;
                var widthHelp = HelpAndServicesWrapper.Width;
                var llcodes = (LinearLayout)FindViewById(Resource.Id.llcodes);
                widthHelp = llcodes.Width;

                var scrolltable = (ScrollView)FindViewById(Resource.Id.scrtable);
                var hScrollView = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                hScrollView.RemoveAllViews();
                // The list takes 75% of the help wrapper's current height, rounded half away from
                // zero; for example, 802 px gives 601.5, which becomes 602.
                hScrollView.LayoutParameters.Height = Convert.ToInt32(Math.Round(0.75 * heightHelp, MidpointRounding.AwayFromZero));

                hScrollView.RemoveAllViews();


                var headergarson = (TextView)FindViewById(Resource.Id.headerGarsonName);
                var headerdes = (TextView)FindViewById(Resource.Id.headerDes);
                var headercode = (TextView)FindViewById(Resource.Id.headerCode);
                var headerCustomer = FindViewById(Resource.Id.headerCustomer);

                // Id 0 is how the etno search, the tvState button and the restore step below find
                // this table.
                TableLayout tl = new TableLayout(this) { LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent), Id = 0 };
                font = Typeface.CreateFromAsset(Assets, "BYekan.ttf");

                headergarson.SetTypeface(font, TypefaceStyle.Normal);
                headergarson.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                headerdes.SetTypeface(font, TypefaceStyle.Normal);
                headerdes.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                headercode.SetTypeface(font, TypefaceStyle.Normal);
                headercode.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                // FactorNum, Code1, Name1, Tim, CusName, GarsonName and OPName are read by the
                // same index i, so the server's arrays must have matching lengths.
                FactorNum = e.FactorNum.Select(s => s.ToString()).ToArray();
                int count = 0;
                for (int i = 0; i < e.Name1.Length; i++)
                {
                    count++;
                    // Row ids are count, running from 1 to n, and the click handler uses them as
                    // 1-based indexes into Code1, FactorNum and FireLevel.
                    TableRow tr = new TableRow(this) { LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, Setting.RowHeight) };
                    tr.WeightSum = 8f;
                    tr.SetBackgroundColor(new Android.Graphics.Color(200, 200, 200));
                    tr.Id = count;
                    tr.Clickable = true;

                    // The initial highlight goes to the row at position SelectedTableNo - 1 (table
                    // "4" marks the fourth row). It does not compare codes, and a non-numeric
                    // table number throws.
                    if (!string.IsNullOrWhiteSpace(SelectedTableNo) && rowIndex != 0 && Int32.Parse(SelectedTableNo) - 1 == i)
                    {
                        tr.SetBackgroundColor(new Android.Graphics.Color(60, 166, 199));
                    }

                    // A click selects this row: it copies the row's code into the box and
                    // SelectedTableNo, clears every highlight, stores rowIndex, and sets the
                    // tashifeh button from FireLevel.
                    tr.Click += delegate
                    {
                        EditText etName = (EditText)FindViewById(Resource.Id.etno);
                        etName.Text = e.Code1[tr.Id - 1].ToString();
                        SelectedTableNo = e.Code1[tr.Id - 1].ToString();
                        for (int a = 1; a <= FactorNum.Length; a++)
                        {
                            tl.FindViewById(a).SetBackgroundColor(new Android.Graphics.Color(200, 200, 200));
                        }
                        rowIndex = tr.Id;
                        Button tashifeh = (Button)FindViewById(Resource.Id.tashifeh);
                        // With IsOrderPrint "True", FireLevel "0" or "1" shows the button in blue
                        // and "2" or more shows it in red. A blank level, or any other
                        // IsOrderPrint value, hides it.
                        if (IsOrderPrint == "True" && !string.IsNullOrWhiteSpace(tableGarson.FireLevel[rowIndex - 1]) &&
                             int.Parse(tableGarson.FireLevel[rowIndex - 1]) < 2)
                        {
                            tashifeh.Visibility = ViewStates.Visible;
                            tashifeh.SetBackgroundResource(Resource.Drawable.radiusBlue);
                        }
                        if (IsOrderPrint == "True" && !string.IsNullOrWhiteSpace(tableGarson.FireLevel[rowIndex - 1]) &&
                             int.Parse(tableGarson.FireLevel[rowIndex - 1]) >= 2)
                        {
                            tashifeh.Visibility = ViewStates.Visible;
                            tashifeh.SetBackgroundResource(Resource.Drawable.radiusRed);
                        }
                        if (IsOrderPrint != "True" || string.IsNullOrWhiteSpace(tableGarson.FireLevel[rowIndex - 1]))
                        {
                            tashifeh.Visibility = ViewStates.Invisible;
                        }
                        tr.SetBackgroundColor(new Android.Graphics.Color(60, 166, 199));
                    };

                    TextView tvGarson = new TextView(this);
                    tvGarson.SetTypeface(font, TypefaceStyle.Normal);
                    tvGarson.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                    TextView tvDes = new TextView(this);
                    tvDes.SetTypeface(font, TypefaceStyle.Normal);
                    tvDes.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                    TextView tvCode = new TextView(this);
                    tvCode.SetTypeface(font, TypefaceStyle.Normal);
                    tvCode.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                    TextView tvCustomer = new TextView(this);
                    tvCustomer.SetTypeface(font, TypefaceStyle.Normal);
                    tvCustomer.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                    // An empty waiter name falls back to OPName.
                    if (e.GarsonName[i] != "")
                    {
                        tvGarson.Text = e.GarsonName[i];

                    }
                    else
                    {
                        tvGarson.Text = e.OPName[i];
                    }

                    tvGarson.Gravity = GravityFlags.Center;
                    tvGarson.SetTextColor(Android.Graphics.Color.Black);
                    // The waiter cell id is row + 1000 and the code cell id is row + 2000; the
                    // tvState button and the etno search rely on these offsets.
                    tvGarson.Id = count + 1000;
                    // Posted as a Runnable rather than started, so the size is set on the UI
                    // thread after layout, when the header's width is known.
                    Thread sizeGarson = new Thread(delegate ()
                    {
                        tvGarson.SetHeight(Setting.RowHeight);
                        tvGarson.SetWidth(headergarson.Width);
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    });
                    tvGarson.Post(sizeGarson);


                    // A time value is shown before the name, joined by an underscore, for example
                    // "12:30_Name".
                    if (e.Tim[i] != "")
                    {
                        tvDes.Text = e.Tim[i] + "_" + e.Name1[i];

                    }
                    else
                    {
                        tvDes.Text = e.Name1[i];
                    }

                    tvDes.Gravity = GravityFlags.CenterHorizontal;
                    tvDes.SetTextColor(Android.Graphics.Color.Black);
                    Thread sizeDes = new Thread(delegate ()
                    {
                        tvDes.SetHeight(Setting.RowHeight);
                        tvDes.SetWidth(headerdes.Width);

                    });
                    tvDes.Post(sizeDes);

                    tvCode.Text = Convert.ToString(e.Code1[i]);
                    tvCode.Gravity = GravityFlags.CenterHorizontal;
                    tvCode.SetTextColor(Android.Graphics.Color.Black);
                    tvCode.Id = count + 2000;
                    Thread sizeCode = new Thread(delegate ()
                    {
                        tvCode.SetHeight(Setting.RowHeight);
                        tvCode.SetWidth(headercode.Width);

                    });
                    tvCode.Post(sizeCode);

                    tvCustomer.Text = e.CusName[i];
                    tvCustomer.SetTextColor(Android.Graphics.Color.Black);
                    tvCustomer.Gravity = GravityFlags.CenterHorizontal;
                    Thread sizeCustomer = new Thread(delegate ()
                    {
                        tvCustomer.SetHeight(Setting.RowHeight);
                        // The customer cell takes its width from the code header.
                        tvCustomer.SetWidth(headercode.Width);

                    });
                    tvCustomer.Post(sizeCustomer);

                    tr.AddView(tvGarson);
                    tr.AddView(tvDes);
                    tr.AddView(tvCustomer);
                    tr.AddView(tvCode);

                    tl.AddView(tr);
                    // Thin divider between rows: 1 by 2 pixels in light grey.
                    View v = new View(this)
                    {
                        LayoutParameters = new TableLayout.LayoutParams(1, 2)
                    };
                    v.SetBackgroundColor(new Android.Graphics.Color(219, 219, 219));
                    tl.AddView(v);
                }
                hScrollView.AddView(tl);


                // After a rebuild the selection is restored: the box shows TableNo, and the row
                // whose code equals SelectedTableNo is highlighted and scrolled to the saved
                // srItem.
                if (SelectedTableNo != null && SelectedTableNo != "")
                {
                    if (hScrollView.ChildCount == 0)
                        return;
                    var view = hScrollView.FindViewById(0);

                    EditText txtName = (EditText)FindViewById(Resource.Id.etno);
                    txtName.Text = TableNo;

                    for (int i = 1; i <= FactorNum.Length; i++)
                    {
                        var dview = view.FindViewById(i);
                        // dview.FindViewById(i) returns dview itself, because a view matches its
                        // own id, so this clears the row's highlight.
                        dview.FindViewById(i).SetBackgroundColor(new Color(200, 200, 200));
                        var tvCod = dview.FindViewById<TextView>(i + 2000);

                        if (tvCod.Text == SelectedTableNo)
                        {
                            dview.SetBackgroundColor(new Color(60, 166, 199));

                            Thread t = new Thread(() =>
                            {
                                var sv = (HorizontalScrollView)FindViewById(Resource.Id.hScrollView);
                                sv.ScrollTo(0, srItem);
                            });
                            hScrollView.Post(t);
                            break;
                        }
                    }
                }

                // The load is finished: the filled group buttons and the config button are shown
                // again.
                finishTread = true;
                if (btVisible[0] == "1")
                {
                    Miz1.Visibility = ViewStates.Visible;
                }
                if (btVisible[1] == "1")
                {
                    Miz2.Visibility = ViewStates.Visible;
                }

                if (btVisible[2] == "1")
                {
                    Miz3.Visibility = ViewStates.Visible;
                }
                if (btVisible[3] == "1")
                {
                    Miz4.Visibility = ViewStates.Visible;
                }
                if (btVisible[4] == "1")
                {
                    Miz5.Visibility = ViewStates.Visible;
                }
                if (btVisible[5] == "1")
                {
                    Miz6.Visibility = ViewStates.Visible;
                }
                if (btVisible[6] == "1")
                {
                    Miz7.Visibility = ViewStates.Visible;
                }

                var imbr = (ImageButton)FindViewById(Resource.Id.imbConfig);
                imbr.Visibility = ViewStates.Visible;
            });


        }


        /// <summary>
        /// Accepts a table list only while IsRun is set, stores it in tableGarson for later
        /// FireLevel lookups, builds the rows, and clears IsRun so a second completion is ignored.
        /// </summary>
        private async void tc_retTableGarson(object sender, retTableGarsonCompletedEventArgs e)
        {
            try
            {
                if (IsRun)
                {

                    TableGarson b = new TableGarson() {
                        Code1 = e.Code1,
                        CodeG = e.CodeG,
                        CusName = e.CusName,
                        FactorNum = e.FactorNum,
                        GarsonName = e.GarsonName,
                        FireLevel = e.FireLevel,
                        IsEmpty = e.IsEmpty,
                        mcount = e.mcount,
                        Name1 = e.Name1,
                        OPName = e.OPName,
                        Tim = e.Tim
                };

                    tableGarson = b;
                    GetTableGarson(b);
                    IsRun = false;
                }

            }
            catch (Exception eror)
            {

                // After a failure the config button is shown again so the user can retry the load.
                var imbr = (ImageButton)FindViewById(Resource.Id.imbConfig);
                imbr.Visibility = ViewStates.Visible;

            }
        }

        /// <summary>
        /// Back shows the same exit dialog as the exit button; the key event is then still passed
        /// to the base class.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Android.Views.Keycode.Back)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("آيا مایل به خروج هستيد؟");
                builder.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                builder.SetNegativeButton("خير", (h, eq) =>
                {
                    builder.Dispose();
                    IsRun = false;
                });
                builder.SetPositiveButton("بله", (ss, ee) =>
                {
                    SignalRClient.ClientApi.CloseAsync();
                    LorranexPos._context = null;
                    builder.Dispose();
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(Activity1));
                    intent.AddFlags(ActivityFlags.SingleTop);
                    StartActivity(intent);
                });

                builder.Show();

            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// The settle button is visible only when the Service table's Tasfie value equals the
        /// gateway name compared below; any other value removes it from the layout, and a missing
        /// file or empty table only hides it.
        /// </summary>
        private void showTasfieButton()
        {
            var editor = FindViewById<Button>(Resource.Id.tasfie);

            string gateway = "";
            string IsOrderPrint = "";

            string dbName = "resturant.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, dbName);
            bool fileExists = System.IO.File.Exists(path);
            if (!fileExists)
            {
                editor.Visibility = ViewStates.Invisible;
                return;
            }

            var dbConnection = new SqliteConnection("Data Source=" + path);
            try
            {
                dbConnection.Open();
                var selectq = "select * from Service";
                SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                selectc.CommandType = CommandType.Text;

                var readerS = selectc.ExecuteReader();
                if (readerS.Read())
                {
                    gateway = readerS["Tasfie"].ToString();
                    IsOrderPrint = readerS["IsOrderPrint"].ToString();
                }
                else
                {
                    editor.Visibility = ViewStates.Invisible;
                    return;
                }

                readerS.Close();
                readerS.Dispose();
                // Gone frees the button's space in the layout, while Invisible in the early exits
                // keeps it.
                if (gateway == "IXNOVO")
                {
                    editor.Visibility = ViewStates.Visible;
                }
                else
                {
                    editor.Visibility = ViewStates.Gone;
                }

            }
            finally
            {
                if (dbConnection.State != ConnectionState.Closed)
                {
                    dbConnection.Close();
                }
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// GetPackageInfo throws when the package is not installed, and that is mapped to false.
        /// </summary>
        private bool isENPackageInstalled(string packagename)
        {
            try
            {
                var pi = PackageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Asks the server for the amount to charge through the external POS app; tc_setPosTasfie
        /// builds the payment request from the reply.
        /// </summary>
        private void processENTasfie()
        {
            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
            {
                ShowMessage(MiddleMessage.EmptyTable);
                return;
            }

            // The print guards are reset so the print that follows this payment runs once.
            aENPrint = 0;
            aENTas = 0;
            ENHasPrint = true;

            tc.setPosTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1]);
            tc.setPosTasfieCompleted -= tc_setPosTasfie;
            tc.setPosTasfieCompleted += tc_setPosTasfie;
        }

        /// <summary>
        /// Turns the server's amount into a JSON payment request for the external POS app and
        /// starts it as request 1002. A result of "-1" or a JSON error shows a dialog and reloads
        /// instead.
        /// </summary>
        private void tc_setPosTasfie(object sender, setPosTasfieCompletedEventArgs e)
        {

            aENTas++;
            if (aENTas > 1)
            {
                return;
            }

            // factoramount is the amount string, or "-1" when the server refuses.
            factoramount = e.Result;
            if (factoramount == "-1")
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("خطا در عملیات");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });
                builder.Show();
                finishTread = false;
                loadofflineTables();
                return;
            }

            var intent = new Intent("ir.co.pna.pos.view.cart.IAPCActivity");
            intent.SetPackage(packageName);
            var bundle = new Bundle();
            var tasfie = new JSONObject();

            try
            {
                // RetFactor must run before Amount is written, since it may append a zero to
                // factoramount; for example, "12500" is sent as "125000" when VahedChange is "T".
                RetFactor();
                tasfie.Put("AndroidPosMessageHeader", "@@PNA@@");
                tasfie.Put("ECRType", "1");
                tasfie.Put("Amount", factoramount);
                tasfie.Put("TransactionType", "00");
                tasfie.Put("ReceiptType", "1");
            }
            catch (JSONException)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("خطا در عملیات");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });
                builder.Show();
                finishTread = false;
                loadofflineTables();
                return;
            }

            bundle.PutString("Data", tasfie.ToString());
            intent.PutExtras(bundle);

            // OnActivityResult handles results only while aPosfinish is false, which is exactly
            // the wait for this request.
            aPosfinish = false;
            StartActivityForResult(intent, 1002);

        }

        /// <summary>
        /// On a device where LorranexPos.IsSolrirexDevice holds, results first go to
        /// SolrirexOnActivitysianResult. After that, only the pending request 1002 is handled: a
        /// result with Status "OK" marks the factor settled through GetResponse("EN") and prints
        /// with ENPrint, and every other outcome shows a dialog and reloads.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (LorranexPos.IsSolrirexDevice)
            {
                SolrirexOnActivitysianResult(requestCode, resultCode, data);
            }

            // With no request 1002 pending, results of other requests end here.
            if (aPosfinish)
            {
                return;
            }

            if (resultCode == Result.Ok && requestCode == 1002)
            {

                // Cleared before parsing, so a repeated result for 1002 is ignored.
                aPosfinish = true;
                var bundle = data.Extras;
                try
                {
                    JSONObject json = new JSONObject(bundle.GetString("Result"));

                    if (json.GetString("Status").Equals("OK", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var utility = new Utility();

                        if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                        {
                            ShowMessage(MiddleMessage.EmptyTable);
                            return;
                        }
                        // GetResponse("EN") does not print, so ENPrint prints the receipt from
                        // _factor here.
                        GetResponse("EN");
                        ENPrint();
                    }
                    else
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        builder.SetMessage("خطا در تراکنش: " + json.GetString("Description"));
                        builder.SetPositiveButton("قبول", (s, eq) =>
                        {
                            builder.Dispose();
                        });
                        builder.Show();
                        finishTread = false;
                        loadofflineTables();
                    }

                }
                catch (JSONException)
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetMessage("خطا در عملیات");
                    builder.SetPositiveButton("قبول", (s, eq) =>
                    {
                        builder.Dispose();
                    });
                    builder.Show();
                    finishTread = false;
                    loadofflineTables();
                }

            }
            else
            {
                // Any other request code or result code while 1002 is pending is reported as a
                // failed operation.
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("خطا در عملیات");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });
                builder.Show();
                finishTread = false;
                loadofflineTables();
                return;

            }
        }

        /// <summary>
        /// On failure it shows a dialog and reloads. On success it fetches the factor's details
        /// again, and tc_setPrintKamariEN prints them once, because ENHasPrint is set just before.
        /// </summary>
        private void tc_savePriceFactor(object sender, savePriceFactorCompletedEventArgs e)
        {
            if (!e.Result)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("خطا در عملیات");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                });
                builder.Show();
                finishTread = false;
                loadofflineTables();
                return;
            }

            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
            {
                ShowMessage(MiddleMessage.EmptyTable);
                return;
            }

            ENHasPrint = true;

            tc.retDetailFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1],
                userId, ShareData.Setting.PaymentCode, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, 0);
            tc.retDetailFactorCompleted -= tc_setPrintKamariEN;
            tc.retDetailFactorCompleted += tc_setPrintKamariEN;
        }

        /// <summary>
        /// Returns factoramount, with a zero appended in place when VahedChange is "T". Each call
        /// appends again, so calling it twice on "12500" gives "1250000". It returns "0" when the
        /// database file or the Service row is absent.
        /// </summary>
        private string RetFactor()
        {
            string dbName = "resturant.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, dbName);
            bool fileExists = System.IO.File.Exists(path);
            if (!fileExists)
            {
                return "0";
            }

            var dbConnection = new SqliteConnection("Data Source=" + path);
            try
            {
                dbConnection.Open();
                string selectq = "select VahedChange from Service";
                SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                selectc.CommandType = CommandType.Text;

                var readerS = selectc.ExecuteReader();
                if (readerS.Read())
                {
                    // The zero is appended to the static field itself, not to a copy, so callers
                    // that ignore the return value still send the changed amount.
                    if (Convert.ToString(readerS["VahedChange"]) == "T")
                    {
                        factoramount += "0";
                    }
                }
                else
                {
                    finishTread = true;
                    readerS.Close();
                    readerS.Dispose();
                    return "0";
                }

                readerS.Close();
                readerS.Dispose();

                return factoramount;
            }
            finally
            {
                if (dbConnection.State != ConnectionState.Closed)
                {
                    dbConnection.Close();
                }
                dbConnection.Dispose();
            }
        }
        /// <summary>
        /// Prints the receipt for _factor on the device printer: an optional logo first, then the
        /// receipt text drawn as a bitmap. It reloads the list at the end, even after a failure.
        /// </summary>
        private void ENPrint()
        {
            try
            {
                string dbName = "resturant.db3";
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                string path = System.IO.Path.Combine(folderPath, dbName);
                bool fileExists = System.IO.File.Exists(path);
                if (!fileExists)
                {
                    finishTread = true;
                    return;
                }
                // Shop phone, header and display flags from the Service table are passed to retEN
                // to format the receipt.
                string Tel = "", PPCHeader = "", PDAShowPrice = "", PrintPSalon = "";

                var dbConnection = new SqliteConnection("Data Source=" + path);
                try
                {
                    dbConnection.Open();
                    var selectq = "select FarsiName,Tel,PPCHeader,PDAShowPrice , PrintPSalon from Service";
                    SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                    selectc.CommandType = CommandType.Text;

                    var readerS = selectc.ExecuteReader();
                    if (readerS.Read())
                    {
                        Tel = Convert.ToString(readerS["Tel"]);
                        PPCHeader = Convert.ToString(readerS["PPCHeader"]);
                        PDAShowPrice = Convert.ToString(readerS["PDAShowPrice"]);
                        PrintPSalon = Convert.ToString(readerS["PrintPSalon"]);
                    }
                    else
                    {
                        finishTread = true;
                        readerS.Close();
                        readerS.Dispose();
                        return;
                    }

                    readerS.Close();
                    readerS.Dispose();
                }
                finally
                {
                    if (dbConnection.State != ConnectionState.Closed)
                    {
                        dbConnection.Close();
                    }
                    dbConnection.Dispose();
                }

                Utility cs = new Utility();
                var tarikh = cs.getTarikh();
                var time = cs.getTime();
                // Quantities are padded with three spaces on each side; for example, 2 becomes "
                // 2   ".
                string[] tedstring = new string[_factor.GoodsQty.Length];

                for (int i = 0; i < _factor.GoodsQty.Length; i++)
                {
                    tedstring[i] = "   " + _factor.GoodsQty[i] + "   ";
                }

                //انتخاب فرمت پرینت
                detailfactor = cs.retEN(PPCHeader, time, tarikh, FactorNum[rowIndex - 1], _factor.TableName, userName, Tel, _factor.ServicePrice, _factor.Tax, _factor.Totalprice, _factor.DiscountPrice, _factor.GoodsCode, _factor.GoodsName, _factor.Description,
                    tedstring, _factor.GoodsUnitPrice, PDAShowPrice, PrintPSalon);

                PrinterManager printerManager = new PrinterManager();
                Paint paint = new Paint() { TextSize = 23, Color = Color.Black };
                printerManager.SetupPage(384, -1);
                printerManager.ClearPage();

                // A file named "a" in the documents folder is printed as the logo, 130 px from the
                // left, when it exists and decodes.
                var logoFileName = "a";
                folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                var path1 = System.IO.Path.Combine(folderPath, logoFileName);
                bool fileExist = System.IO.File.Exists(path1);
                if (fileExist == true)
                {
                    Bitmap bitLogo = cs.LoadImage(path1);
                    if (bitLogo != null)
                    {
                        printerManager.DrawBitmap(bitLogo, 130, 0);
                        var status = printerManager.PrintPage(0);
                        bitLogo.Dispose();
                    }
                }
                printerManager.Close();

                Bitmap bitmap = null;
                printerManager.SetupPage(384, -1);
                printerManager.ClearPage();

                var options = new Android.Graphics.BitmapFactory.Options
                {
                    InJustDecodeBounds = false,
                    InPurgeable = true,
                    InDither = false,
                    InPreferredConfig = Bitmap.Config.Argb8888
                };
                var conf = Bitmap.Config.Argb8888;

                string[] lines = detailfactor.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                // The canvas is at least 2000 px tall and grows at 30 px per line plus one. For
                // example, 50 lines give max(2000, 1530) = 2000, and 80 lines give 2430.
                bitmap = Bitmap.CreateBitmap(384, Math.Max(2000, 30 * (lines.Length + 1)), conf);

                string colorString = "FFFFFFFF";
                // "FFFFFFFF" parsed in base 16 gives -1 as an Int32, which is opaque white as an
                // ARGB colour.
                bitmap.EraseColor(System.Convert.ToInt32(colorString, 16));
                Canvas canvas = new Canvas(bitmap);

                var hg = 30;

                for (int i = 0; i < lines.Length; i++)
                {
                    canvas.DrawText(lines[i], 0, hg, paint);
                    hg = hg + 30;
                }

                // After the loop hg equals 30 * (lines + 1), so the crop never exceeds the canvas
                // height; for example, 50 lines crop to 1530 px.
                var btm = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, hg);
                var drawBitmap = printerManager.DrawBitmap(btm, 0, 0);
                var status3 = printerManager.PrintPage(0);
                // Feeds the paper after the receipt.
                printerManager.PaperFeed(15);

                if (bitmap != null)
                {
                    bitmap.Dispose();
                }

                if (btm != null)
                {
                    btm.Dispose();
                }

                finishTread = true;
                loadofflineTables();
            }
            catch
            {
                // A print failure is not reported; the list simply reloads.
                finishTread = true;
                loadofflineTables();
            }
        }

        /// <summary>
        /// Same print as ENPrint, but it takes the items and totals from the server's detail result
        /// instead of _factor. aENPrint and ENHasPrint limit it to one print per request.
        /// </summary>
        private void tc_setPrintKamariEN(object sender, retDetailFactorCompletedEventArgs e)
        {
            try
            {
                aENPrint++;
                if (aENPrint > 1 || !ENHasPrint)
                {
                    return;
                }
                // Cleared at once, so another completion of the shared retDetailFactor event does
                // not print again.
                ENHasPrint = false;
                if (e.IsEmpty == "1")
                {
                    finishTread = true;
                    loadofflineTables();
                    return;
                }

                if (e.Code1 == null)
                {
                    finishTread = true;
                    loadofflineTables();
                    return;
                }

                string dbName = "resturant.db3";
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                string path = System.IO.Path.Combine(folderPath, dbName);
                bool fileExists = System.IO.File.Exists(path);
                if (!fileExists)
                {
                    finishTread = true;
                    return;
                }
                string Tel = "", PPCHeader = "", PDAShowPrice = "", PrintPSalon = "";

                var dbConnection = new SqliteConnection("Data Source=" + path);
                try
                {
                    dbConnection.Open();
                    var selectq = "select FarsiName,Tel,PPCHeader,PDAShowPrice , PrintPSalon from Service";
                    SqliteCommand selectc = new SqliteCommand(selectq, dbConnection);
                    selectc.CommandType = CommandType.Text;

                    var readerS = selectc.ExecuteReader();
                    if (readerS.Read())
                    {
                        Tel = Convert.ToString(readerS["Tel"]);
                        PPCHeader = Convert.ToString(readerS["PPCHeader"]);
                        PDAShowPrice = Convert.ToString(readerS["PDAShowPrice"]);
                        PrintPSalon = Convert.ToString(readerS["PrintPSalon"]);
                    }
                    else
                    {
                        finishTread = true;
                        readerS.Close();
                        readerS.Dispose();
                        return;
                    }

                    readerS.Close();
                    readerS.Dispose();
                }
                finally
                {
                    if (dbConnection.State != ConnectionState.Closed)
                    {
                        dbConnection.Close();
                    }
                    dbConnection.Dispose();
                }

                Utility cs = new Utility();
                var Service1 = e.Service1;
                var Maliat = e.Maliat;
                var MizName = e.MizName;
                // The total is the server's FactorPrice, where ENPrint uses _factor.Totalprice.
                var ppc = e.FactorPrice;
                var takh = e.Takh;
                var tarikh = cs.getTarikh();
                var time = cs.getTime();
                string[] tedstring = new string[e.Ted.Length];

                for (int i = 0; i < e.Ted.Length; i++)
                {
                    tedstring[i] = "   " + e.Ted[i] + "   ";
                }

                //انتخاب فرمت پرینت
                detailfactor = cs.retEN(PPCHeader, time, tarikh, FactorNum[rowIndex - 1], MizName, userName, Tel, Service1, Maliat, ppc, takh, e.Code1, e.Name1, e.Toz,
                    tedstring, e.SPrice, PDAShowPrice, PrintPSalon);

                PrinterManager printerManager = new PrinterManager();
                Paint paint = new Paint() { TextSize = 23, Color = Color.Black };
                printerManager.SetupPage(384, -1);
                printerManager.ClearPage();

                var logoFileName = "a";
                folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                var path1 = System.IO.Path.Combine(folderPath, logoFileName);
                bool fileExist = System.IO.File.Exists(path1);
                if (fileExist == true)
                {
                    Bitmap bitLogo = cs.LoadImage(path1);
                    if (bitLogo != null)
                    {
                        printerManager.DrawBitmap(bitLogo, 130, 0);
                        var status = printerManager.PrintPage(0);
                        bitLogo.Dispose();
                    }
                }
                printerManager.Close();

                Bitmap bitmap = null;
                printerManager.SetupPage(384, -1);
                printerManager.ClearPage();

                var options = new Android.Graphics.BitmapFactory.Options
                {
                    InJustDecodeBounds = false,
                    InPurgeable = true,
                    InDither = false,
                    InPreferredConfig = Bitmap.Config.Argb8888
                };
                var conf = Bitmap.Config.Argb8888;

                string[] lines = detailfactor.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                bitmap = Bitmap.CreateBitmap(384, Math.Max(2000, 30 * (lines.Length + 1)), conf);

                string colorString = "FFFFFFFF";
                bitmap.EraseColor(System.Convert.ToInt32(colorString, 16));
                Canvas canvas = new Canvas(bitmap);

                var hg = 30;

                for (int i = 0; i < lines.Length; i++)
                {
                    canvas.DrawText(lines[i], 0, hg, paint);
                    hg = hg + 30;
                }

                var btm = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, hg);
                var drawBitmap = printerManager.DrawBitmap(btm, 0, 0);
                var status3 = printerManager.PrintPage(0);
                printerManager.PaperFeed(15);

                if (bitmap != null)
                {
                    bitmap.Dispose();
                }

                if (btm != null)
                {
                    btm.Dispose();
                }

                finishTread = true;
                loadofflineTables();
            }
            catch
            {
                finishTread = true;
                loadofflineTables();
            }
        }

        /// <summary>
        /// Starts the payment that uses the DO_PAYMENT action by asking the server for the amount.
        /// It returns true only when starting the request throws; both the started case and the
        /// no-selection case return false.
        /// </summary>
        private bool processTosan()
        {
            // aENPrint counts this chain: 1 after the amount arrives, 2 after the price factor is
            // saved, 3 after the receipt prints.
            aENPrint = 0;

            try
            {
                if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                {
                    ShowMessage(MiddleMessage.EmptyTable);
                    return false;
                }

                finishTread = false;
                tc.setPosTasfieAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1]);
                tc.setPosTasfieCompleted -= tc_setPosTasfieTosan;
                tc.setPosTasfieCompleted += tc_setPosTasfieTosan;

                return false;
            }
            catch
            {
                finishTread = true;

                return true;
            }
        }

        /// <summary>
        /// Sends the amount to the external payment app with PurchaseResultReceiver attached. It
        /// stops when no payment is in progress (finishTread true), when the server returns "-1",
        /// or on a repeated completion.
        /// </summary>
        private void tc_setPosTasfieTosan(object sender, setPosTasfieCompletedEventArgs e)
        {
            try
            {
                if (finishTread)
                    return;

                // RetFactor may append a zero to factoramount before the intent reads it, and its
                // return value is not used.
                factoramount = e.Result;
                var x = RetFactor();
                // A "-1" reply ends the chain with finishTread still false.
                if (e.Result == "-1")
                {
                    return;
                }

                if (aENPrint == 0)
                {
                    aENPrint++;
                }
                else
                {
                    return;
                }

                Android.OS.Handler handler = new Android.OS.Handler();
                var receiver = new PurchaseResultReceiver(handler);
                receiver.SetServiceId(2100);
                receiver.SetActivity(this);
                var intent = new Intent("com.tosantechno.pahpat.DO_PAYMENT");
                // The amount goes out as the string in factoramount, with IRR as the currency.
                intent.PutExtra("Amount", factoramount);
                intent.PutExtra("Currency", "IRR");
                intent.PutExtra("Lang", "FA");
                intent.PutExtra("ResNum", "123456");
                intent.PutExtra("TransType", 1);
                intent.PutExtra("ResultReceiver", receiverForSending(receiver));
                StartActivityForResult(intent, 2100);
            }
            catch
            {
                finishTread = true;
            }


        }

        public static Android.OS.ResultReceiver receiverForSending(Android.OS.ResultReceiver actualReceiver)
        {
            // Wrap your receiver in a Parcel
            Android.OS.Parcel parcel = Android.OS.Parcel.Obtain();
            actualReceiver.WriteToParcel(parcel, 0);

            // Important - Reset the position of the Parcel
            parcel.SetDataPosition(0);

            // Create a new ResultReceiver from the Parcel you just wrote to
            var receiverForSending = Android.OS.ResultReceiver.Creator.CreateFromParcel(parcel) as Android.OS.ResultReceiver;

            // Recycle your parcel
            parcel.Recycle();

            return receiverForSending;
        }

        /// <summary>
        /// Runs after ConfirmResultReceiver saves the price factor. With aENPrint at 1 it proceeds
        /// and raises it to 2, so a second completion, which sees 2, is ignored.
        /// </summary>
        private static void tc_savePriceFactorTosan(object sender, savePriceFactorCompletedEventArgs e)
        {
            if (aENPrint > 1)
            {
                return;
            }

            aENPrint++;
            if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
            {
                return;
            }

            // A true finishTread means no payment is in progress, so a stray completion does
            // nothing.
            if (finishTread)
            {
                return;
            }

            // On failure the dialog uses thiscontext, which only GetInit sets, and finishTread is
            // released only when its button is pressed.
            if (!e.Result)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(thiscontext);
                builder.SetMessage("خطا در عملیات");
                builder.SetPositiveButton("قبول", (s, eq) =>
                {
                    builder.Dispose();
                    finishTread = true;
                });
                builder.Show();
                return;
            }
            tc.retDetailFactorAsync(ShareData.Setting.BranchCode, FactorNum[rowIndex - 1],
                userId, ShareData.Setting.PaymentCode, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, 0);
            tc.retDetailFactorCompleted -= tc_setPrintTosan;
            tc.retDetailFactorCompleted += tc_setPrintTosan;
        }

        /// <summary>
        /// Prints the receipt for the paid factor by drawing the view built by Utility.ToView into
        /// a bitmap and sending it to the DAL printer. On a failure it restarts the activity
        /// through reLoad.
        /// </summary>
        private static void tc_setPrintTosan(object sender, retDetailFactorCompletedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(SelectedTableNo) || rowIndex == 0)
                {
                    return;
                }

                if (e.IsEmpty == "1")
                {
                    finishTread = true;
                    return;
                }

                if (e.Code1 == null)
                {
                    finishTread = true;
                    return;
                }

                // aENPrint is 2 after tc_savePriceFactorTosan, so this first completion prints and
                // raises it to 3; any later one sees 3 and returns.
                if (aENPrint > 2)
                {
                    return;
                }

                aENPrint++;
                Utility cs = new Utility();
                var Service1 = e.Service1;
                var Maliat = e.Maliat;
                var MizName = e.MizName;
                var ppc = e.FactorPrice;
                var takh = e.Takh;
                var tarikh = cs.getTarikh();
                var time = cs.getTime();
                string[] tedstring = new string[e.Ted.Length];

                for (int i = 0; i < e.Ted.Length; i++)
                {
                    tedstring[i] = "   " + e.Ted[i] + "   ";
                }

                //انتخاب فرمت پرینت
                View v = cs.ToView(font, time, tarikh, FactorNum[rowIndex - 1], MizName, userName, Service1, Maliat, ppc, takh, e.Code1, e.Name1, e.Toz,
                    tedstring, e.SPrice);

                // The bitmap takes the view's measured size; a size of zero makes CreateBitmap
                // throw, which lands in the catch and reloads.
                Bitmap bitmap = Bitmap.CreateBitmap(v.MeasuredWidth, v.MeasuredHeight, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(bitmap);
                v.Draw(canvas);


                // The printer is reached through NeptuneLiteUser's DAL: it is initialised, given
                // the bitmap and started.
                IDAL magDal = NeptuneLiteUser.Instance.GetDal(global::Android.App.Application.Context);
                magDal.Printer.Init();
                magDal.Printer.PrintBitmap(bitmap);
                magDal.Printer.Start();

                finishTread = true;
            }
            catch
            {
                finishTread = true;
                reLoad();
            }
        }

        /// <summary>
        /// Restarts ListTable from the application context with the current selection in extras,
        /// then finishes the running instance held in myactivity.
        /// </summary>
        private static void reLoad()
        {
            Intent intent = new Intent();
            intent.SetClass(Android.App.Application.Context, typeof(ListTable));
            intent.AddFlags(ActivityFlags.SingleTop);
            intent.PutExtra("userId", userId);
            intent.PutExtra("userName", userName);
            intent.PutExtra("webserviceURL", tc.Url);
            intent.PutExtra("MizGroup", MizGroup);
            intent.PutExtra("TableNo", TableNo);
            intent.PutExtra("ShareData.Setting.RowHeight", ShareData.Setting.RowHeight.ToString());
            intent.PutExtra("srItem", srItem.ToString());
            intent.PutExtra("int.Parse(SelectedTableNo)", Int32.Parse(SelectedTableNo).ToString());
            intent.PutExtra("branchcode", ShareData.Setting.BranchCode);
            // Int32.Parse above throws unless SelectedTableNo is numeric, so a non-numeric
            // selection stops the restart before StartActivity.
            global::Android.App.Application.Context.StartActivity(intent);
            myactivity.Finish();
        }

        /// <summary>
        /// Checks general network state through Utility.chkNetwork, sets the wifi1 or wifi2 icon to
        /// match, and returns whether the network is up.
        /// </summary>
        private bool chkWiFiState()
        {
            string wifiStatus = "";

            wifiStatus = "Enabled";
            Utility cs = new Utility();
            ConnectivityManager connManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

            if (!cs.chkNetwork(connManager))
            {
                wifiStatus = "Disabled";
            }

            var img = FindViewById<ImageView>(Resource.Id.imwifi);
            if (wifiStatus == "Enabled")
            {
                img.SetImageResource(Resource.Drawable.wifi1);
                return true;
            }
            else
            {
                img.SetImageResource(Resource.Drawable.wifi2);
                return false;
            }
        }

        /// <summary>
        /// Reloads the current group's table list, first waiting for a usable signal. When no group
        /// is set it rebuilds the buttons through loadTableList and then falls back to MizGroup3 or
        /// "1".
        /// </summary>
        private async void Refresh()
        {
            busyTas = 0;

            await EmergencyError();

            // loadTableList sets MizGroup before it calls Refresh from its finally, so that nested
            // call skips this branch and does not recurse again.
            if (string.IsNullOrWhiteSpace(MizGroup))
            {
                loadTableList();
                if (string.IsNullOrWhiteSpace(MizGroup3))
                {
                    MizGroup = "1";
                }
                else
                {
                    MizGroup = MizGroup3;
                }
            }

            if (!string.IsNullOrWhiteSpace(MizGroup))
            {
                var imbr = (ImageButton)FindViewById(Resource.Id.imbConfig);
                imbr.Enabled = true;
                imbr.Visibility = ViewStates.Visible;


                // Without network the buttons stay as they were and only a message is shown.
                if (!chkWiFiState())
                {
                    ShowMessage(MiddleMessage.CheckWifiState);
                    return;
                }

                imbr.RequestFocus();

                // IsRun lets tc_retTableGarson accept the completion of the request below.
                IsRun = true;

                var Miz1 = (Button)FindViewById(Resource.Id.Miz1);
                var Miz2 = (Button)FindViewById(Resource.Id.Miz2);
                var Miz3 = (Button)FindViewById(Resource.Id.Miz3);
                var Miz4 = (Button)FindViewById(Resource.Id.Miz4);
                var Miz5 = (Button)FindViewById(Resource.Id.Miz5);
                var Miz6 = (Button)FindViewById(Resource.Id.Miz6);
                var Miz7 = (Button)FindViewById(Resource.Id.Miz7);

                Miz1.Visibility = ViewStates.Invisible;
                Miz2.Visibility = ViewStates.Invisible;
                Miz3.Visibility = ViewStates.Invisible;
                Miz4.Visibility = ViewStates.Invisible;
                Miz5.Visibility = ViewStates.Invisible;
                Miz6.Visibility = ViewStates.Invisible;
                Miz7.Visibility = ViewStates.Invisible;


                tc.retTableGarsonAsync(ShareData.Setting.BranchCode, MizGroup, null, null, null, null, null,
                        null, null, null, null, null, null);
                tc.retTableGarsonCompleted -= tc_retTableGarson;
                tc.retTableGarsonCompleted += tc_retTableGarson;
            }
        }

        /// <summary>
        /// Detaches the instance handlers from the shared client, so results that arrive while
        /// paused do not reach this activity. The static payment handlers and the lambdas added by
        /// the tvState button stay attached.
        /// </summary>
        protected override void OnPause()
        {
            tc.retTableGarsonCompleted -= tc_retTableGarson;
            tc.firstFireCompleted -= tc_firstFire;
            tc.IsNewFactorCompleted -= tc_InNewFactor;
            tc.retDetailFactorCompleted -= tc_retFactors;
            tc.retFlagPdaFactorCompleted -= tc_retFlagPdaFactor;
            tc.setTasfieCompleted -= tc_setTasfie;
            tc.setPosTasfieCompleted -= tc_setPosTasfie;
            tc.retDetailFactorCompleted -= tc_setPrintKamariEN;
            base.OnPause();
        }

        /// <summary>
        /// A pending LorranexMessage skips the refresh; ShowMessage clears it when its dialog is
        /// closed.
        /// </summary>
        protected override void OnResume()
        {
            if (string.IsNullOrWhiteSpace(content.LorranexMessage))
            {
                IsRun = true;
                BusyTable = 0;
                Refresh();
            }
            base.OnResume();
        }

        /// <summary>
        /// Blocks the caller while the signal level is below 2 by showing a dialog, then checks
        /// again after each OK and repeats until the level reaches 2 or more. It returns true in
        /// every case.
        /// </summary>
        private async Task<bool> EmergencyError()
        {
            if (wifilevel() < 2)
            {
                var res = await ShowEmergencyError();
                if (res && wifilevel() < 2)
                {
                    await EmergencyError();
                }
            }

            return true;
        }

        /// <summary>
        /// Polls every 25 ms until the dialog's button sets Busy, which turns the dialog into an
        /// awaitable pause.
        /// </summary>
        private async Task<bool> ShowEmergencyError()
        {
            bool Busy = false;
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage(MiddleMessage.CheckWifiState);
            builder.SetPositiveButton("قبول", (s, e) =>
            {
                Busy = true;
                builder.Dispose();
            });
            builder.Show();
            while (!Busy)
            {
                await Task.Delay(25);
            }
            return true;
        }

        /// <summary>
        /// Returns 0 with no network, 4 when there is a network but Wi-Fi is off, and otherwise the
        /// Wi-Fi signal split into five levels from 0 to 4. EmergencyError treats 0 and 1 as too
        /// weak.
        /// </summary>
        private int wifilevel()
        {
            Utility cs = new Utility();
            ConnectivityManager connManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

            if (!cs.chkNetwork(connManager))
            {
                return 0;
            }

            WifiManager wifi = (WifiManager)GetSystemService(Context.WifiService);
            if (wifi.IsWifiEnabled)
            {
                var wifiInfo = wifi.ConnectionInfo;
                return WifiManager.CalculateSignalLevel(wifiInfo.Rssi, 5);
            }
            return 4;
        }

        private void ShowMessage(string ErrorMessage)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage(ErrorMessage);
            builder.SetPositiveButton("قبول", (s, e) =>
            {
                // Closing any message clears LorranexMessage, so the next OnResume refreshes the
                // list.
                content.LorranexMessage = "";
                builder.Dispose();
            });
            builder.Show();
        }

        /// <summary>
        /// Prepares the static state the activity reads (content, _factor, MizGroup and a cleared
        /// BusyTable) and returns the intent to start it. It must be called before the activity
        /// starts, because OnCreate dereferences content.
        /// </summary>
        public static Intent getIntents(Context context, IntentContent _content, Factor factor)
        {
            MemoryCleaner.SetMemoryCleaner();
            BusyTable = 0;
            Intent intent1 = new Intent(context, typeof(ListTable));
            // A blank group in the content keeps the previous MizGroup.
            if (_content != null && !string.IsNullOrWhiteSpace(_content.MizGroup))
            {
                MizGroup = _content.MizGroup;
            }
            content = _content;

            _factor = factor;
            return intent1;
        }

        /// <summary>
        /// Starts a purchase through the SDK of the host app that SDKManager.Init reports, then
        /// waits until LorranexPos.ErrorMessage is non-blank and passes it to GetResponse.
        /// </summary>
        public async void GetInit(Context context, Factor factor, IntentContent content)
        {
            // Cleared first, so the wait loop below waits for a new value and does not reuse an
            // old one.
            LorranexPos.ErrorMessage = string.Empty;
            thiscontext = this;
            
            HostApp hostApp = Com.Altadex.Sdk.Hybrid.Api.SDKManager.Init(this);


            // The host app's name is upper-cased and matched against each supported SDK; each
            // Purchase call receives the factor number and total.
            switch (hostApp.ToString().ToUpper())
            {
                case "FANAVA":
                    Com.Altadex.Sdk.Fanava.Lorranex.Api.SDKManager.Purchase(
                       this, factor.FactorNumber, factor.Totalprice, new LorranexPos.FanavaPurchasePaymentCallback());
                    break;
                case "IKC":
                    Com.Altadex.Sdk.Quadezo.Lorranex.Api.SDKManager.Purchase(
                           this, factor.FactorNumber, factor.Totalprice, "-1",
                           "تست پیغام تبلیغاتی زیر رسید", "تست پیغام نمایش", new LorranexPos.IKCPurchasePaymentCallback());

                    break;
                case "PEC":
                    Com.Altadex.Sdk.Solrirex.Lorranex.Api.SDKManager.Purchase(this, factor.FactorNumber, factor.Totalprice, new LorranexPos.PecPurchasePaymentCallback());
                    break;
                case "MIMERIA":
                    Com.Altadex.Sdk.Mimeria.Lorranex.Api.SDKManager.Purchase(this, factor.FactorNumber, factor.Totalprice, new LorranexPos.MimeriaPurchasePaymentCallback());

                    break;
                case "TELBEBEX":
                    Com.Altadex.Sdk.Telbebex.Lorranex.Api.SDKManager.Purchase(
                        this, factor.FactorNumber, factor.Totalprice, new LorranexPos.TelbebexPurchasePaymentCallback());

                    break;
                // An unknown host app sets "0" at once, which GetResponse shows as an error
                // message.
                default:
                    LorranexPos.ErrorMessage = "0";
                    break;
            }

            // Polls every 25 ms; this async void method resumes on the UI thread once the message
            // is set.
            while (string.IsNullOrWhiteSpace(LorranexPos.ErrorMessage))
            {
                await Task.Delay(25);
            }

            GetResponse(LorranexPos.ErrorMessage);

        }

        /// <summary>
        /// Sends the amount and the factor number as purchase extras on the stored target intent,
        /// as request 666. Nothing is sent unless LorranexPos.IsSolrirexDevice holds.
        /// </summary>
        public void SolrirexPurchase()
        {
            LorranexPos.action = "Purchase";
            if (LorranexPos.IsSolrirexDevice)
            {
                LorranexPos.TargetIntent.PutExtra("amount", _factor.Totalprice);
                LorranexPos.TargetIntent.PutExtra("PurchaseID", _factor.FactorNumber);
                LorranexPos.TargetIntent.PutExtra("action", LorranexPos.action);
                LorranexPos.TargetIntent.SetFlags(0);
                StartActivityForResult(LorranexPos.TargetIntent, 666);
            }

        }

        /// <summary>
        /// Renders the factor with LorranexPos.SolrirexPrint, compresses it to PNG and sends the
        /// bytes on the target intent as request 666 with the "Print" action.
        /// </summary>
        public void SolrirexPrint(Factor fact)
        {
            try
            {
                if (LorranexPos.IsSolrirexDevice)
                {

                    LorranexPos.action = "Print";
                    LorranexPos.TargetIntent.PutExtra("printType", "bitmap");
                    MemoryStream ms = new MemoryStream();
                    Bitmap bitmap = LorranexPos.SolrirexPrint(fact);

                    // PNG is lossless, so the quality value 20 has no effect on the output.
                    bitmap.Compress(Bitmap.CompressFormat.Png, 20, ms);

                    byte[] byteArray = ms.ToArray();

                    LorranexPos.TargetIntent.PutExtra("imageToPrint", byteArray);
                    LorranexPos.TargetIntent.SetFlags(0);
                    LorranexPos.TargetIntent.PutExtra("action", LorranexPos.action);
                    StartActivityForResult(LorranexPos.TargetIntent, 666);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(MiddleExeption.PushExeption(ex));
            }

        }

        /// <summary>
        /// Dispatches request 666 by the "action" extra. A purchase with code 0 stores the returned
        /// amount and reports "Par" to GetResponse; codes -1, -2 and -3 report failure texts. The
        /// print, card read and barcode results are only logged.
        /// </summary>
        public void SolrirexOnActivitysianResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);
            if (intent != null)
            {

                if (requestCode == 666)
                {
                    string MyAction = intent.GetStringExtra("action");
                    // The enum parse is the result code's integer value, the same as casting
                    // resultCode to int.
                    int code = (int)System.Enum.Parse(resultCode.GetType(), resultCode.ToString());
                    switch (MyAction)
                    {
                        case "Purchase":
                            switch (code)
                            {
                                case 0:
                                    var terminalNo = intent.GetStringExtra("terminalNo");
                                    var merchantId = intent.GetStringExtra("merchantId");
                                    var posSerial = intent.GetStringExtra("posSerial");
                                    var reserveNumber = intent.GetStringExtra("reserveNumber");
                                    var traceNumber = intent.GetStringExtra("traceNumber");
                                    var RRN = intent.GetStringExtra("RRN");
                                    var reff = intent.GetStringExtra("ref");
                                    var amount = intent.GetStringExtra("amount");
                                    var txnDate = intent.GetStringExtra("txnDate");
                                    var txnTime = intent.GetStringExtra("txnTime");
                                    var maskedPan = intent.GetStringExtra("maskedPan");
                                    // The amount the device charged replaces factoramount before
                                    // GetResponse marks the factor settled and prints it.
                                    factoramount = amount;
                                    GetResponse("Par");
                                    break;
                                case -1:

                                    var reserveNumbers = intent.GetStringExtra("reserveNumber");
                                    var maskedPans = intent.GetStringExtra("maskedPan");
                                    var errorDescriptions = intent.GetStringExtra("errorDescription");

                                    GetResponse(" انجام عملیات امکان پذیر نمی باشد");
                                    break;
                                case -2:
                                    var reserveNumberq = intent.GetStringExtra("reserveNumber");
                                    var maskedPanq = intent.GetStringExtra("maskedPan");
                                    var errorDescriptionq = intent.GetStringExtra("errorDescription");

                                    GetResponse("عملیات توسط کاربر لغو گردید");
                                    break;

                                case -3:
                                    var errorCode = intent.GetStringExtra("errorCode");
                                    var errorDescrip = intent.GetStringExtra("errorDescription");
                                    var terminalNoq = intent.GetStringExtra("terminalNo");
                                    var merchantIdq = intent.GetStringExtra("merchantId");
                                    var posSerialq = intent.GetStringExtra("posSerial");
                                    var reserveNumberqq = intent.GetStringExtra("reserveNumber");
                                    var traceNumberq = intent.GetStringExtra("traceNumber");
                                    var RRNq = intent.GetStringExtra("RRN");
                                    var refq = intent.GetStringExtra("ref");
                                    var amountq = intent.GetStringExtra("amount");
                                    var txnDateq = intent.GetStringExtra("txnDate");
                                    var txnTimeq = intent.GetStringExtra("txnTime");
                                    var maskedPanqq = intent.GetStringExtra("maskedPan");

                                    // The device's own error description is passed on, so
                                    // GetResponse shows it as the message.
                                    GetResponse(errorDescrip);
                                    break;

                                default:
                                    break;
                            }


                            break;
                        case "Print":
                            switch (code)
                            {
                                case 5:
                                    Log.Debug("RetPrinter", "Print Successful");
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "CardRead":
                            switch (code)
                            {
                                case 1000:
                                    Log.Debug("CardId", intent.GetStringExtra("CardId"));
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "BarCoder":
                            switch (code)
                            {
                                case 7:
                                    Log.Debug("BarCodeDAta", intent.GetStringExtra("BardcodeData"));
                                    break;
                                case -108:
                                    Log.Debug("error", "Device Force Close ");
                                    break;
                                case -113:
                                    Log.Debug("error", "اسکنر مشغول است. لطفا مجددا تلاش نمایید");
                                    break;
                                case -106:
                                    Log.Debug("error", "زمان اسکن پایان یافت");
                                    break;
                                default:
                                    Log.Debug("error", "خطا در اسکن.لطفا مجددا تلاش نمایید");
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards permission results to Xamarin.Essentials, so its permission requests made from
        /// this activity can complete.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum]global::Android.Content.PM.Permission[] grantResults)
        {
            global::Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
