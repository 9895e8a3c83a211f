using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using System.Threading;
using System.Data;
using Java.Net;
using Android.Net;
using Mono.Data.Sqlite;
using Android.Text.Format;
using Android.Graphics;
using System.Data.Common;
using SignalRClient;
using Newtonsoft.Json;
using SignalRClient.Models;
using ResturantAndroid.Common;
using ResturantAndroid.localhost;
using Android.Net.Wifi;
using ResturantAndroid.Models;
using Java.Util;
using ResturantAndroid.PosConnect;
using System.Threading.Tasks;

namespace ResturantAndroid
{
    /// <summary>
    /// Orientation changes do not recreate the activity, so fields such as gPass and ic survive a
    /// rotation. OnCreate also locks the screen to portrait.
    /// </summary>
    [Activity(Label = "Ixnovo Order App", MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class Activity1 : Activity
    {
        #region تعریف متغیرها

        readonly IRestrurantDBservice tc = new IRestrurantDBservice();
        string[] gCode;
        string[] gName;
        string[] gPass;

        string[] DGroup;
        string[] AllGroup;
        string[] Tasfie;

        string url, db;

        string ConnectionString;
        string LockIp;
        string MizGroup;

        int ic;
        
        readonly int KalaCount;
        ProgressDialog _progressDialog;
        Typeface font;

        bool IsRun = false;

        bool IsExit = false;

        #endregion

       

        protected override void OnCreate(Bundle bundle)
        {
            #region تعریف فرم

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Main);
            this.Window.SetSoftInputMode(SoftInput.MaskAdjust);
            this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            font = Typeface.CreateFromAsset(Application.Context.Assets, "BYekan.ttf");
            
            #endregion

            #region تعریف دکمه ها و تکست باکس ها

            var pass1 = FindViewById<EditText>(Resource.Id.txt1);

            // Done on the keyboard goes through buttonok_Click, Wi-Fi check included. The keyboard
            // is hidden at once, without waiting for the login to finish.
            pass1.EditorAction += (object sender, TextView.EditorActionEventArgs e) =>
            {
                if (e.ActionId == ImeAction.Done)
                {
                    buttonok_Click(null, null);
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(pass1.WindowToken, HideSoftInputFlags.None);
                }
            };
            _progressDialog = new ProgressDialog(this);
            _progressDialog.Indeterminate = true;
            _progressDialog.SetTitle("در حال بارگذاری");
            _progressDialog.SetMessage("لطفا صبر نمایید...");

            var btnexit = FindViewById<Button>(Resource.Id.btnexit);
            btnexit.Click += new EventHandler(buttonexit_Click);
            btnexit.SetTypeface(font, TypefaceStyle.Normal);
            btnexit.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);

            var btnclear = FindViewById<Button>(Resource.Id.btnclear);
            btnclear.Click += new EventHandler(buttonclear_Click);
            btnclear.SetTypeface(font, TypefaceStyle.Normal);
            btnclear.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);

            var btnok = FindViewById<Button>(Resource.Id.btnok);            
            btnok.Click += new EventHandler(buttonok_Click);            
            btnok.SetTypeface(font, TypefaceStyle.Normal);
            btnok.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);

            var btbwifitest = FindViewById<Button>(Resource.Id.btwifitest);
            btbwifitest.Click += new EventHandler(buttonbtwifitest_Click);
            
            var lblTitle = FindViewById<TextView>(Resource.Id.textView1);
            lblTitle.SetTypeface(font, TypefaceStyle.Normal);
            lblTitle.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);

            var lblName = FindViewById<TextView>(Resource.Id.textView2);
            lblName.SetTypeface(font, TypefaceStyle.Normal);
            lblName.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);
         
            Utility utility = new Utility();
            var fontsize = utility.myFontSize();

            var lblBranchName = (TextView)FindViewById(Resource.Id.lblBranchName);
            lblBranchName.SetTypeface(font, TypefaceStyle.Normal);
            lblBranchName.SetTextSize(Android.Util.ComplexUnitType.Dip, fontsize);

            #endregion

            loadGarson();

            if(LorranexPos._context == null)
            {
                LorranexPos.IsLorranex(this);
            }

            LorranexPos.IsNovin = isENPackageInstalled();
                        
        }

        /// <summary>
        /// GetPackageInfo throws when the package is absent. Any exception, whatever its cause, is
        /// read as not installed.
        /// </summary>
        private bool isENPackageInstalled()
        {
            try
            {
                string page = "ir.co.pna.pos";

                PackageInfo packageInfo = PackageManager.GetPackageInfo(page, 0);
                return true;
            }
            catch
            {
                return false;
            }

        }


        private void ShowMessage(string ErrorMessage)
        {
            var dlg = new AlertDialog.Builder(this);
            dlg.SetMessage(ErrorMessage);
            dlg.SetPositiveButton("قبول", (a, e) => {
                dlg.Dispose();
            });
            dlg.Show();
        }
        
      

        void loadGarson()
        {
            
            // Without a network the waiter list is not requested at all. gPass then stays null and
            // btnok reports that the waiters could not be loaded.
            if (!chkWiFiState())
            {
                var dlg = new AlertDialog.Builder(this);
                dlg.SetMessage("ارتباط Wi-Fi غیر فعال است. لطفا از تنظیمات دستگاه این ارتباط را فعال و دوباره تلاش نمائید.");
                dlg.SetPositiveButton("قبول", (a, e) => {
                    dlg.Dispose();
                });
                dlg.Show();
                return;
            }

            // loadUrlFromDisk returns false when resturant_2.db3 or its Settings row is missing.
            // gPass then stays null, and only the Setup entry works at login.
            if (loadUrlFromDisk() == false)
            {                
                return;
            }     
            
            // tc.Url must be set before any tc call, because every later request from this
            // activity goes to this address.
            tc.Url =url;
            tc.retGarsonAsync(ShareData.Setting.BranchCode, null,null,null,null,null,null,null,null,null,null);
            tc.retGarsonCompleted += tc_retGarsonCompleted;
        }
        private void tc_echoDoubleCompleted(object sender, echoDoubleCompletedEventArgs e)
        {
            Double a = e.Result;
        }
        void tc_retGarsonCompleted(object sender, retGarsonCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                try
                {
                    // A null Name1 is taken as no reply from the server. The arrays stay unset and
                    // gPass remains null.
                    if (e.Name1 == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("ارتباط با سرور برقرار نیست. لطفا بعد از آزمایش سرور، دوباره تلاش نمائید.");
                        dlg.SetPositiveButton("قبول", (a, dd) => {
                            dlg.Dispose();
                        });
                        dlg.Show();
                        return;
                    }


                    gCode = e.Code1;
                    gName = e.Name1;
                    gPass = e.Pass1;
                    DGroup = e.DGroup;
                    AllGroup = e.AllGroup;
                    Tasfie = e.Tasfie;
                    ConnectionString = e.ConnectionString;
                    LockIp = e.LockServerIP;

                    var txt = (EditText)FindViewById(Resource.Id.txt1);
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(txt.WindowToken, HideSoftInputFlags.None);

                    var txtNum = (EditText)FindViewById(Resource.Id.txtNum);
                    imm.HideSoftInputFromWindow(txtNum.WindowToken, HideSoftInputFlags.None);
                    var adapter = new MyCustomBaseAdapter(this, e.Name1);
                    var fooSpinner = FindViewById<Spinner>(Resource.Id.spinner1);
                    fooSpinner.Adapter = adapter;
                    var lblBranchName = (TextView)FindViewById(Resource.Id.lblBranchName);
                    lblBranchName.Text = "نام شعبه:" + e.BranchName + "\n نسخه وب " + e.WebServiceVersion;                    
                    
                    // A version mismatch only warns. The waiter list is still shown and login
                    // remains possible.
                    if (MiddleMessage.ApkVersion != e.WebServiceVersion)
                    {
                        ShowMessage(MiddleMessage.VersionError);
                    }
                }
                catch (Exception p)
                {
                    EditText txt1 = FindViewById<EditText>(Resource.Id.txt1);
                    txt1.RequestFocus();
                    ShowMessage(MiddleExeption.PushExeption(p));
                    
                }
            });
        }


        void buttonbtwifitest_Click(object sender, EventArgs e)
        {
            // This only turns Wi-Fi on; it never turns it off.
            WifiManager wifi = (WifiManager)GetSystemService(Context.WifiService);

            // If Wi-Fi is not enabled
            if (wifi.IsWifiEnabled == false)
                wifi.SetWifiEnabled(true);
        }

        void buttonclear_Click(object sender, EventArgs e)
        {

            EditText h1 = FindViewById<EditText>(Resource.Id.txt1);
            h1.Text = "";
           
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                // Back closes the lock-server client and finishes every activity in the task.
                // Returning true consumes the key so the default Back handling does not run.
                ClientApi.CloseAsync();
                FinishAffinity();
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        } 
        void buttonexit_Click(object sender, EventArgs e)
        {
            ClientApi.CloseAsync();
            FinishAffinity();
        }

        async void buttonok_Click(object sender, EventArgs e)
        {
            // btnok starts only after the Wi-Fi level check has passed. btnok is not awaited, so
            // this handler ends while the login is still running.
            await EmergencyError();                
            btnok();
           
        }

        async void btnok()
        {
            try
            {
                // IsRun blocks a second login while one is running. Every path that ends an
                // attempt must clear it. Dialog paths clear it only when the user taps the button.
                // A successful login keeps it set until StopLoading or the final navigation.
                if (IsRun)
                {
                    return;
                }

                var txt = FindViewById<EditText>(Resource.Id.txt1);
                IsRun = true;

                #region setting


                // This fixed entry opens Setup instead of logging in. It is checked before gPass,
                // so Setup can still be reached when the waiter list could not be loaded. IsRun
                // stays set because this activity finishes.
                if (txt.Text == "7990018720029848")
                {
                    var frm = new Intent();
                    frm.SetClass(this, typeof(Setup));
                    frm.AddFlags(ActivityFlags.SingleTop);
                    StartActivity(frm);
                    Finish();
                    return;
                }

                #endregion

                if (gPass == null)
                {
                    {
                        var dlg1 = new AlertDialog.Builder(this);
                        dlg1.SetMessage("اطلاعات گارسون ها قابل بارگذاری نیست");
                        dlg1.SetPositiveButton("قبول", (a, e1) =>
                        {
                            dlg1.Dispose();
                            IsRun = false;
                        });

                        dlg1.Show();

                        return;
                    }
                }

                var fooSpinner = FindViewById<Spinner>(Resource.Id.spinner1);
                int ii = fooSpinner.SelectedItemPosition;
                if (ii < 0)
                {
                    IsRun = false;
                    return;
                }

                // gCode, gName, gPass, DGroup, AllGroup and Tasfie are parallel arrays from the
                // same retGarson reply. The spinner is filled from Name1 in that same order, so
                // the spinner position indexes every one of them.
                if (txt.Text == gPass[ii])
                {
                    // ic holds the chosen waiter for the whole load chain. loadTables,
                    // tc_TableFactor, FinishPage and tc_SendLogo all index with it, so it must be
                    // set before TestLock can start the load.
                    ic = ii;
                    await TestLock();
                    return;
                }
                else
                {
                    var dlg = new AlertDialog.Builder(this);
                    dlg.SetMessage("اسم رمز اشتباه است");
                    dlg.SetPositiveButton("قبول", (a, e) =>
                    {
                        dlg.Dispose();
                        IsRun = false;
                    });

                    dlg.Show();
                }

                // Reached only after a wrong password, so the box is cleared while the error
                // dialog is open. The correct-password path returns before this line.
                txt.Text = "";

            }
            catch (Exception er)
            {
                ShowMessage(MiddleExeption.PushExeption(er));
            }
        }
        
        /// <summary>
        /// The new thread only posts setOffline back to the UI thread, so the database rebuild and
        /// the first service call start on the UI thread. The progress dialog is shown first so it
        /// is visible during that work.
        /// </summary>
        void offlineWithThread()
        {
            _progressDialog.Show();
            new Thread(new ThreadStart(delegate
            {
                RunOnUiThread(() => setOffline());
            })).Start();
            

        }
      

        string retMacAddress()
        {
            var wifiMgr = (WifiManager)GetSystemService(WifiService);
            var wifiInfo = wifiMgr.ConnectionInfo;            
            return wifiInfo.MacAddress;
        }

        void setOffline()
        {                        
            var btnok1 = FindViewById<Button>(Resource.Id.btnok);
            btnok1.Enabled = false;

            string dbName = "resturant.db3";
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            db = System.IO.Path.Combine(folder, dbName);

            // The local database is deleted on every login. Each table starts empty and holds only
            // what this session downloads, so nothing from an earlier waiter or branch remains.
            if(System.IO.File.Exists(db))
                System.IO.File.Delete(db);

            bool d = System.IO.File.Exists(db);               
            if (d == false)
            {
                SqliteConnection.CreateFile(db);
            }                
            
            // Load order: schema, FoodType, KalaToleed, TOZIHAT, Service, MIZGROUP, logo, then
            // navigation. Each step starts the next one from its completion handler. A failed step
            // calls StopLoading and ends the chain.
            createTables();           
            

        }

        void createTables()
        {        
            SqliteConnection conn = new SqliteConnection("Data Source=" + db);
            
            // Every statement uses IF NOT EXISTS, so running them again on an existing file does
            // not fail. The Service table holds one row, replaced as a whole by tc_TableFactor.
            string[] strSqls = new string[]{"CREATE TABLE IF NOT EXISTS MIZGROUP (CODE INT, NAME VARCHAR(50))",
                "CREATE TABLE IF NOT EXISTS FoodType (CODE INT, NAME VARCHAR(50))",                
                "CREATE TABLE IF NOT EXISTS KalaToleed(FoodType INT, Code INT,Name varchar(50),Price INT,Print1 INT, KiuskFlag INT)",
                "CREATE INDEX IF NOT EXISTS IDX_KalaToleedFoodType on KalaToleed(FoodType)",
                "CREATE INDEX IF NOT EXISTS IDX_KalaToleedCode on KalaToleed(Code)",
                "CREATE TABLE IF NOT EXISTS TOZIHAT (CodeGroup INT,CODE INT, NAME VARCHAR(20),Price INT)",
                "CREATE TABLE IF NOT EXISTS MIZ (CodeGroup INT,CODE INT, NAME VARCHAR(50))",
                "CREATE INDEX IF NOT EXISTS IDX_TozCodeGroup on TOZIHAT(CodeGroup)",
                "CREATE INDEX IF NOT EXISTS IDX_MizGroup on MIZ(CodeGroup)",
                "CREATE TABLE IF NOT EXISTS Customers (CODE INT, NAME VARCHAR(75))",
                "CREATE INDEX IF NOT EXISTS IDX_CustomerCode on Customers(Code)",
                "CREATE TABLE IF NOT EXISTS Service (VisiKeyPPC INT,PdaNafarat INT,PdaEditeFac INT,ChangeAllGarson INT,PrintMode INT,FarsiName VARCHAR(100),Tel VARCHAR(100),Bijak INT,Tasfie VARCHAR(20),PPCHeader VARCHAR(50),PDAShowPrice INT,PrintPSalon INT,Maliat INT,Price INT,VahedChange VARCHAR(1) ,NecessaryCustomer VARCHAR(2),DotinQuantity VARCHAR(2),HasCheckAmount VARCHAR(6) ,IsOrderPrint VARCHAR(6))"
            };

            try
            {
                conn.Open();

                foreach (string strSql in strSqls)
                {
                    using (SqliteCommand SQLCommandCreate = conn.CreateCommand())
                    {

                        SQLCommandCreate.CommandText = strSql;
                        SQLCommandCreate.CommandType = CommandType.Text;
                        SQLCommandCreate.ExecuteNonQuery();
                        SQLCommandCreate.Dispose();
                    }
                }
                
            }            
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                conn.Dispose();
            }

            // The FoodType load starts only after the schema exists and this connection is
            // disposed. Each handler opens its own connection to the same file.
            loadFoodType();

        }
        
        void loadFoodType()
        {
            if (!chkWiFiState())
            {                
                StopLoading();
                ShowMessage(MiddleMessage.CheckWifiState);
                return;
            }

            tc.retFoodTypeAsync(ShareData.Setting.BranchCode, null, null, null);
            tc.retFoodTypeCompleted += tc_retFoodType;
        }

        void tc_retFoodType(object sender, retFoodTypeCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;
            try
            {
                RunOnUiThread(() =>
                {
                    // IsEmpty "1" means the server sent no food types. That ends the load, whereas
                    // an empty TOZIHAT reply is accepted.
                    if (e.IsEmpty == "1")
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at FoodType Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();

                        return;
                    }
                    
                    if (e.Code1 == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at FoodType Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }        
                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);
                    try
                    {
                        conn.Open();
                        SqliteTransaction CTran = conn.BeginTransaction();
                        // The delete is committed on its own, and then each row gets its own
                        // transaction. A failure partway leaves the rows inserted so far in the
                        // table.
                        strSql = "DELETE FROM FoodType";
                        sqlc = new SqliteCommand()
                        {
                            Connection = conn,
                            CommandText = strSql,
                            CommandType = CommandType.Text
                        };
                        
                        sqlc.ExecuteNonQuery();
                        sqlc.Dispose();
                        CTran.Commit();
                        strSql = "INSERT INTO FoodType (CODE, NAME) VALUES (@CODE, @NAME)";
                        // Code1 must be at least as long as Name1. A shorter array throws
                        // IndexOutOfRangeException, which leaves the table partly filled and skips
                        // loadKalaTooled.
                        for (int i = 0; i < e.Name1.Length; i++)
                        {
                            CTran = conn.BeginTransaction();
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };                            
                            sqlc.Parameters.Add(new SqliteParameter("@CODE", e.Code1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@NAME", e.Name1[i]));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                       
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }
                    loadKalaTooled();
                });
            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }
        }



        private void loadKalaTooled()
        {
            if (!chkWiFiState())
            {
                StopLoading();
                ShowMessage(MiddleMessage.CheckWifiState);
                return;
            }

            tc.retKalaToleedAsync(ShareData.Setting.BranchCode, null, null, null, null, null, null, null);
            tc.retKalaToleedCompleted += tc_retKalaTooled;
        }

        void tc_retKalaTooled(object sender, retKalaToleedCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;
            try
            {

                RunOnUiThread(() =>
                {
                    if (e.IsEmpty == "1")
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at KalaToleed Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();

                        return;

                    }

                    if (e.Code1 == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at KalaToleed Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }
                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);

                    try
                    {
                        conn.Open();
                        SqliteTransaction CTran = conn.BeginTransaction();
                        strSql = "DELETE FROM KalaToleed";
                        sqlc = new SqliteCommand()
                        {
                            Connection = conn,
                            CommandText = strSql,
                            CommandType = CommandType.Text
                        };

                        sqlc.ExecuteNonQuery();
                        sqlc.Dispose();
                        CTran.Commit();
                        strSql = "INSERT INTO KalaToleed (FoodType,CODE, NAME,Price,Print1,KiuskFlag) VALUES (@FoodType,@CODE, @NAME,@Price,@Print,@KiuskFlag)";
                        // FoodType, Code1, Price1, Print1 and KiuskFlag are read at Name1's
                        // positions, so each must be at least as long as Name1.
                        for (int i = 0; i < e.Name1.Length; i++)
                        {
                            CTran = conn.BeginTransaction();
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };
                            sqlc.Parameters.Add(new SqliteParameter("@FoodType", e.FoodType[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@CODE", e.Code1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@NAME", e.Name1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@Price", e.Price1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@Print", e.Print1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@KiuskFlag", e.KiuskFlag[i]));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }
                    loadTozihat();

                });

            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }

        }

        void loadTozihat()
        {
            if (!chkWiFiState())
            {
                StopLoading();
                ShowMessage(MiddleMessage.CheckWifiState);
                return;
            }
            tc.retTozihatAsync(null, null, null, null, null);
            tc.retTozihatCompleted += tc_retToz;
        }
        void tc_retToz(object sender, retTozihatCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;
            try
            {
                RunOnUiThread(() =>
                {
                    // An empty TOZIHAT reply is not an error. The chain moves on with the table
                    // left empty, as setOffline created it.
                    if (e.IsEmpty == "1")
                    {
                        loadMiz();
                        return;
                    }

                    if (e.Code1 == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at TOZIHAT Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }

                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);

                    try
                    {
                        conn.Open();
                        SqliteTransaction CTran = conn.BeginTransaction();
                        strSql = "DELETE FROM TOZIHAT";
                        sqlc = new SqliteCommand()
                        {
                            Connection = conn,
                            CommandText = strSql,
                            CommandType = CommandType.Text
                        };

                        sqlc.ExecuteNonQuery();
                        sqlc.Dispose();
                        CTran.Commit();
                        strSql = "INSERT INTO TOZIHAT (CodeGroup,CODE, NAME,Price) VALUES (@CodeGroup,@CODE, @NAME,@Price)";
                        for (int i = 0; i < e.Name1.Length; i++)
                        {
                            CTran = conn.BeginTransaction();
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };
                            sqlc.Parameters.Add(new SqliteParameter("@CodeGroup", e.CodeGroup[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@CODE", e.Code1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@NAME", e.Name1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@Price", e.Price1[i]));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }
                    loadMiz();
                });
            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }

        }

        void loadTables()
        {
            if (!chkWiFiState())
            {
                StopLoading();
                ShowMessage(MiddleMessage.CheckWifiState);
                return;
            }


            int myPageList;

            // AllGroup is compared as text, so "1" and "True" both select page list 1. Any other
            // value, null included, selects 2. DGroup for the chosen waiter is always sent.
            if (AllGroup[ic] == "1" || AllGroup[ic] == "True")
            {
                myPageList = 1;
            }
            else
            {
                myPageList = 2;
            }

            // MizGroup is kept for the ListTable intent built after the logo step.
            MizGroup = DGroup[ic];

            tc.retPageMizAsync(ShareData.Setting.BranchCode, myPageList, DGroup[ic], null, null, null);
            tc.retPageMizCompleted += tc_retPageMiz;
        }
        void tc_retPageMiz(object sender, retPageMizCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;

            try
            {
                RunOnUiThread(() =>
                {
                    if (e.IsEmpty == "1")
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at MizGroup Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }
                    if (e.MizGroupCode == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at MizGroup Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }

                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);

                    try
                    {
                        conn.Open();

                        SqliteTransaction CTran = conn.BeginTransaction();
                        strSql = "DELETE FROM MIZGROUP";
                        sqlc = new SqliteCommand()
                        {
                            Connection = conn,
                            CommandText = strSql,
                            CommandType = CommandType.Text
                        };
                        sqlc.ExecuteNonQuery();
                        CTran.Commit();
                        strSql = "INSERT INTO MIZGROUP (CODE, NAME) VALUES (@CODE, @NAME)";
                        // The loop runs over MizGroupCode, so MizGroupName must be at least as
                        // long.
                        for (int i = 0; i < e.MizGroupCode.Length; i++)
                        {
                            CTran = conn.BeginTransaction();
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };
                            sqlc.Parameters.Add(new SqliteParameter("@CODE", e.MizGroupCode[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@NAME", e.MizGroupName[i]));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }

                    // The logo request is the last download, and tc_SendLogo leaves this activity.
                    // So it must start only after MIZGROUP has been written.
                    try
                    {

                        tc.SendLogoAsync(ShareData.Setting.BranchCode);
                        tc.SendLogoCompleted += tc_SendLogo;
                    }
                    catch (Exception ex)
                    {                
                        StopLoading();
                        ShowMessage(MiddleExeption.PushExeption(ex));
                    }
                });
            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }
        }
        void FinishPage()
        {
            if (ShareData.Setting.IsShowPageList != "2")
            {
                var content = new IntentContent()
                {
                    FactorNum = "0",
                    userId = gCode[ic],
                    userName = gName[ic],
                    Kind = 1,
                    MizGroup = MizGroup,
                    webserviceURL = tc.Url,
                    TableNo = "",
                    srItem = 0,
                    LTRowIndex = 0,
                    branchcode = ShareData.Setting.BranchCode,                    
                };
                var btnok1 = FindViewById<Button>(Resource.Id.btnok);
                btnok1.Enabled = true;
                IsRun = false;
                IsExit = true;
                StartActivity(ListTable.getIntents(this, content, null));

            }
            else
            {
                var frm = new Intent();
                frm.SetClass(this, typeof(Factors));

                frm.AddFlags(ActivityFlags.SingleTop);
                frm.PutExtra("FactorNum", "0");
                frm.PutExtra("userId", gCode[ic]);
                frm.PutExtra("userName", gName[ic]);
                frm.PutExtra("Kind", (1).ToString());
                frm.PutExtra("MizGroup", "");
                frm.PutExtra("TableNo", "10");
                frm.PutExtra("srItem", "0");
                frm.PutExtra("rowIndex", "0");
                StartActivity(frm);
                Finish();
            }
            _progressDialog.Hide();
            _progressDialog.Dismiss();

        }

        /// <summary>
        /// This is the common reset after a failed load step. It re-enables the OK button, disabled
        /// in TestLock and setOffline, and clears IsRun so another login can start.
        /// </summary>
        void StopLoading()
        {
            _progressDialog.Dismiss();
            FindViewById<Button>(Resource.Id.btnok).Enabled = true;
            IsRun = false;
        }

        void tc_SendLogo(object sender, SendLogoCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    byte[] Logo = e.Result;

                    if (Logo != null)
                    {
                        string name = "a";
                        string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string pathf = System.IO.Path.Combine(folder, name);


                        // The logo is written only when file "a" does not exist yet. A logo
                        // received later never replaces the saved one while that file remains.
                        if (System.IO.File.Exists(pathf) == false)
                        {

                            var fs = new FileStream(pathf, FileMode.OpenOrCreate);
                            fs.Write(Logo, 0, Logo.Length);
                            fs.Close();
                        }


                    }

                    EditText txt1 = FindViewById<EditText>(Resource.Id.txt1);

                    ShareData.Setting.url = url;
                    // RowHeight takes the measured pixel height of the password box, which is 0
                    // before the layout has been done.
                    ShareData.Setting.RowHeight = txt1.Height;

                    // IsShowPageList "2" skips the table list and opens Factors directly, with
                    // table "10" and an empty group. Any other value opens ListTable for MizGroup.
                    // Factors receives every extra as a string, Kind included.
                    if (ShareData.Setting.IsShowPageList != "2")
                    {
                        var content = new IntentContent()
                        {
                            FactorNum = "0",
                            userId = gCode[ic],
                            userName = gName[ic],
                            Kind = 1,
                            MizGroup = MizGroup,
                            webserviceURL = tc.Url,
                            TableNo = "",
                            srItem = 0,
                            LTRowIndex = 0,
                            branchcode = ShareData.Setting.BranchCode,
                        };

                        var btnok1 = FindViewById<Button>(Resource.Id.btnok);
                        btnok1.Enabled = true;
                        IsRun = false;
                        IsExit = true;
                        StartActivity(ListTable.getIntents(this, content, null));

                    }
                    else
                    {
                        var frm = new Intent();
                        frm.SetClass(this, typeof(Factors));

                        frm.AddFlags(ActivityFlags.SingleTop);
                        frm.PutExtra("FactorNum", "0");
                        frm.PutExtra("userId", gCode[ic]);
                        frm.PutExtra("userName", gName[ic]);
                        frm.PutExtra("Kind", (1).ToString());
                        frm.PutExtra("MizGroup", "");
                        frm.PutExtra("TableNo", "10");
                        frm.PutExtra("srItem", "0");
                        frm.PutExtra("rowIndex", "0");
                        StartActivity(frm);
                    }

                    _progressDialog.Hide();
                    _progressDialog.Dismiss();
                    // This activity finishes on both branches, so Back from the next screen does
                    // not return to login. On the ListTable branch IsExit is set first.
                    Finish();

                });
            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }
        }
        void loadMiz()
        {
            loadService();
            
        }
        void loadCustomers()
        {
            if (!chkWiFiState())
            {
                // Without a network this returns silently. The other load steps call StopLoading
                // and show a message instead.
                return;
            }

            tc.CustomersAsync(ShareData.Setting.BranchCode, null, null, null);
            tc.CustomersCompleted += tc_Customers;

        }
        void tc_Customers(object sender, CustomersCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;
            
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.IsEmpty == "1")
                    {

                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at Moshtarek Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        dlg.Show();

                        return;
                    }

                    if (e.Code1 == null)
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at Moshtarek Table");
                        dlg.SetPositiveButton("قبول", (a, dc) =>
                        {
                            dlg.Dispose();
                        });
                        dlg.Show();
                        return;
                    }

                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);

                    try
                    {
                        conn.Open();
                        SqliteTransaction CTran = conn.BeginTransaction();
                        strSql = "DELETE FROM Customers";
                        sqlc = new SqliteCommand()
                        {
                            Connection = conn,
                            CommandText = strSql,
                            CommandType = CommandType.Text
                        };

                        sqlc.ExecuteNonQuery();
                        CTran.Commit();
                        strSql = "INSERT INTO Customers (CODE, NAME) VALUES (@CODE, @NAME)";
                        for (int i = 0; i < e.Name1.Length; i++)
                        {
                            CTran = conn.BeginTransaction();
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };
                            sqlc.Parameters.Add(new SqliteParameter("@CODE", e.Code1[i]));
                            sqlc.Parameters.Add(new SqliteParameter("@NAME", e.Name1[i]));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {

            }
            // Because this call sits outside the try, loadService runs on every path, including
            // when the customer download failed.
            loadService();

        }
        void loadService()
        {
            if (!chkWiFiState())
            {
                StopLoading();
                ShowMessage(MiddleMessage.CheckWifiState);
                return;
            }
            tc.TableFactorsAsync(ShareData.Setting.BranchCode, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            tc.TableFactorsCompleted += tc_TableFactor;
        }
        void tc_TableFactor(object sender, TableFactorsCompletedEventArgs e)
        {
            string strSql;
            SqliteCommand sqlc;
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.IsEmpty == "1")
                    {
                        var dlg = new AlertDialog.Builder(this);
                        dlg.SetMessage("Error at Service Table");
                        dlg.SetPositiveButton("قبول", (a, d) =>
                        {
                            dlg.Dispose();
                        });
                        StopLoading();
                        dlg.Show();
                        return;
                    }

                    SqliteConnection conn = new SqliteConnection("Data Source=" + db);

                    try
                    {
                        conn.Open();
                        SqliteTransaction CTran = conn.BeginTransaction();
                        // Unlike the list tables, the Service delete and its single insert share
                        // one transaction. On error both are rolled back and the chain stops
                        // before loadTables.
                        try
                        {
                            strSql = "DELETE FROM Service";
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };

                            sqlc.ExecuteNonQuery();
                            strSql = "INSERT INTO Service (VisiKeyPPC,PdaNafarat,PdaEditeFac,ChangeAllGarson,PrintMode,FarsiName,Tel,Bijak,Tasfie,PPCHeader,PDAShowPrice,PrintPSalon,Maliat,Price,VahedChange,NecessaryCustomer,DotinQuantity,HasCheckAmount,IsOrderPrint) VALUES (@VisiKeyPPC, @PdaNafarat,@PdaEditeFac,@ChangeAllGarson,@PrintMode,@FarsiName,@Tel,@Bijak,@Tasfie,@PPCHeader,@PDAShowPrice,@PrintPSalon,@Maliat,@Price,@VahedChange,@NecessaryCustomer,@DotinQuantity,@HasCheckAmount,@IsOrderPrint)";
                            sqlc = new SqliteCommand()
                            {
                                Connection = conn,
                                CommandText = strSql,
                                CommandType = CommandType.Text
                            };
                            sqlc.Parameters.Add(new SqliteParameter("@VisiKeyPPC", e.VisiKeyPPC));
                            sqlc.Parameters.Add(new SqliteParameter("@PdaNafarat", e.PdaNafarat));
                            sqlc.Parameters.Add(new SqliteParameter("@PdaEditeFac", e.PdaEditeFac));
                            sqlc.Parameters.Add(new SqliteParameter("@ChangeAllGarson", e.ChangeAllGarson));
                            sqlc.Parameters.Add(new SqliteParameter("@PrintMode", e.PrintMode));
                            sqlc.Parameters.Add(new SqliteParameter("@FarsiName", e.FarsiName));
                            sqlc.Parameters.Add(new SqliteParameter("@Tel", e.Tel));
                            sqlc.Parameters.Add(new SqliteParameter("@Bijak", e.Bijak));
                            // Tasfie comes from the login reply for the chosen waiter, not from
                            // this service reply, so ic must still point at that waiter.
                            sqlc.Parameters.Add(new SqliteParameter("@Tasfie", Tasfie[ic]));
                            sqlc.Parameters.Add(new SqliteParameter("@PPCHeader", e.PPCHeader));
                            sqlc.Parameters.Add(new SqliteParameter("@PDAShowPrice", e.PDAShowPrice));
                            sqlc.Parameters.Add(new SqliteParameter("@PrintPSalon", e.PrintPSalon));
                            sqlc.Parameters.Add(new SqliteParameter("@Maliat", e.Maliat));
                            sqlc.Parameters.Add(new SqliteParameter("@Price", e.Price));
                            sqlc.Parameters.Add(new SqliteParameter("@VahedChange", e.VahedChange));
                            sqlc.Parameters.Add(new SqliteParameter("@NecessaryCustomer", e.NecessaryCustomer));
                            sqlc.Parameters.Add(new SqliteParameter("@DotinQuantity", e.DotinQuantity));
                            sqlc.Parameters.Add(new SqliteParameter("@HasCheckAmount", e.HasCheckAmount));
                            sqlc.Parameters.Add(new SqliteParameter("@IsOrderPrint", e.IsOrderPrint));
                            sqlc.ExecuteNonQuery();
                            sqlc.Dispose();
                            CTran.Commit();
                        }
                        catch (Exception ex)
                        {
                            CTran.Rollback();
                            StopLoading();
                            ShowMessage(MiddleExeption.PushExeption(ex));
                            return;
                        }
                    }
                    finally
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                        conn.Dispose();
                    }
                    // loadTables runs only after the Service row has been committed and the
                    // connection disposed. The early return in the catch skips it.
                    loadTables();
                });
            }
            catch (Exception ex)
            {
                StopLoading();
                ShowMessage(MiddleExeption.PushExeption(ex));
            }
        }




        public void delay(int milliseconds)
        {
            // Any exception from Thread.Sleep is ignored.
            try
            {
                Thread.Sleep(milliseconds);
            }
            catch
            {
            }
        }

        private bool loadUrlFromDisk()
        {
            try
            {
                string db1;
                string dbName1 = "resturant_2.db3";
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                db1 = System.IO.Path.Combine(folder, dbName1);
       
                bool fileExistCheck1 = System.IO.File.Exists(db1);

                if (fileExistCheck1 == false)
                {
                    return false;
                }


                SqliteConnection conn = new SqliteConnection("Data Source=" + db1);
                try
                {
                    conn.Open();
                    string strSQL1 = "select * from Settings";

                    SqliteCommand SQLCommand1 = new SqliteCommand(strSQL1, conn)
                    {
                        CommandType = CommandType.Text
                    };
                    SqliteDataReader SQLReader1 = SQLCommand1.ExecuteReader();


                    // An empty Settings table counts the same as a missing file.
                    if (!SQLReader1.Read())
                    {
                        SQLReader1.Close();
                        SQLReader1.Dispose();

                        return false;
                    }

                    SQLReader1.Close();
                    SQLReader1.Dispose();
                    url = "http://" + ShareData.Setting.IP + ":" + ShareData.Setting.Port + "/ResturantSaopWSDll.dll/soap/IRestrurantDB";
                    
                }
                finally
                {
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                }

            }
            catch
            {
                // On any failure, focus returns to the password box before false is returned.
                EditText txt1 = FindViewById<EditText>(Resource.Id.txt1);
                txt1.RequestFocus();

                return false;
                
            }

            int x = url.IndexOf("B");
            url = url.Substring(0, x + 1);
            return true;
        }



        private async Task TestLock()
        {          
           
            // Any earlier lock-server connection is closed first, waiting at most 20 seconds. Wait
            // blocks the calling thread for that time.
            Task t = Task.Run(() => ClientApi.CloseAsync());

            t.Wait(TimeSpan.FromSeconds(20));

            string result = "";

            Button button1 = FindViewById<Button>(Resource.Id.btnok);
            // The OK button stays disabled while the lock server is asked. It is enabled again
            // before the status is checked.
            button1.Enabled = false;

            try
            {
                #region نبود آدرس سرور

                // An empty lock-server address from the retGarson reply stops the login here,
                // before anything is sent.
                if (LockIp == "")
                {

                    var dlg = new AlertDialog.Builder(this);
                    dlg.SetMessage("خطا در پیدا کردن آدرس سرور قفل");
                    dlg.SetPositiveButton("قبول", (a, e) =>
                    {
                        dlg.Dispose();
                        IsRun = false;
                    });

                    dlg.Show();
                    return;


                }
                #endregion

                var response = new List<Response>();
                response.Add(new Response() { SystemCheck = false, SystemId = (int)SystemList2.Android });

                var u = new UsersInfo()
                {
                    UserName = gName[ic],
                    UserId = gCode[ic],
                    Kind = (int)UserType.Garcon,
                    BranchId = ShareData.Setting.BranchCode,
                    Password = gPass[ic],
                    Response = response,
                    Connection = ConnectionString ?? "",
                    ClientName = "AndroidOrderApp  " ,
                    IxnovoVersion = MiddleMessage.ApkVersion
                };
                // The payload carries the chosen waiter's name, code and password, the branch, the
                // connection string (null is sent as "") and MiddleMessage.ApkVersion.
                string posString = JsonConvert.SerializeObject(u);

                result = ClientApi.ClientConnectionAsync(posString, LockIp);

                UsersInfo r1 = JsonConvert.DeserializeObject<UsersInfo>(result);

                button1.Enabled = true;
                // Status 1 admits the device and starts the offline load. Status 4 shows the
                // server's Error text followed by MiddleMessage.ClientCount. Any other status
                // shows only the Error text.
                if (r1.Status == 1)
                {
                    offlineWithThread();
                }
                else if(r1.Status == 4)
                {
                    var dlg = new AlertDialog.Builder(this);
                    dlg.SetMessage(r1.Error+"\n"+ MiddleMessage.ClientCount );
                    dlg.SetPositiveButton("قبول", (a, e) =>
                    {
                        dlg.Dispose();
                        IsRun = false;
                    });
                    dlg.Show();
                }
                else
                {
                    var dlg = new AlertDialog.Builder(this);
                    dlg.SetMessage(r1.Error);
                    dlg.SetPositiveButton("قبول", (a, e) =>
                    {
                        dlg.Dispose();
                        IsRun = false;
                    });

                    dlg.Show();

                }

            }
            catch
            {

                button1.Enabled = true;
                var dlg = new AlertDialog.Builder(this);
                // result is still "" when the connection call itself threw. A reply that cannot be
                // deserialized, or that deserializes to null, also lands here.
                dlg.SetMessage("خطا در پیدا کردن آدرس سرور قفل  "+result);
                dlg.SetPositiveButton("قبول", (a, e) =>
                {
                    dlg.Dispose();
                    IsRun = false;
                });

                dlg.Show();

            }
        }

        private void tc_setinput(object sender, setInputCompletedEventArgs e)
        {
            try
            {
                // true starts the same offline load as status 1 in TestLock. false shows the
                // user-limit message and clears IsRun when dismissed.
                if (e.Result == true)
                {
                    offlineWithThread();
                }
                else
                {

                    var dlg = new AlertDialog.Builder(this);
                    dlg.SetMessage("تعداد کاربران از حد مجاز بیشتر شده است");
                    dlg.SetPositiveButton("قبول", (a, h) =>
                    {
                        dlg.Dispose();
                        IsRun = false;
                    });

                    dlg.Show();
                }
            }
            catch
            {
                var dlg = new AlertDialog.Builder(this);
                dlg.SetMessage("قفل خراب است یا وجود ندارد");
                dlg.SetPositiveButton("قبول", (a, s) =>
                {
                    dlg.Dispose();
                    IsRun = false;
                });

                dlg.Show();

            }

        }


        /// <summary>
        /// The result follows Utility.chkNetwork for the ConnectivityManager, not the Wi-Fi radio
        /// alone. The status icon is updated on every call.
        /// </summary>
        bool chkWiFiState()
        {
            string wifiState;
            wifiState = "Enabled";
            Utility helper = new Utility();
            ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            if (helper.chkNetwork(connectivityManager) == false)
                wifiState = "Disabled";

            var img = FindViewById<ImageView>(Resource.Id.imageView1);

            if (wifiState == "Enabled")
            {
                img.SetImageResource(Resource.Drawable.wifiGreen);
                return true;
            }

            img.SetImageResource(Resource.Drawable.wifiRed);
            return false;
        }

        void ToastMessage(string message)
        {
            Toast toastLayout = Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long);
            toastLayout.SetGravity(GravityFlags.Center, 0, 0);
            toastLayout.Show();
        }

        async Task<bool> EmergencyError()
        {
            // wifilevel gives 0 to 4. Below 2 the warning is shown, and after each tap the level
            // is read again and the check repeats by recursion. So the method returns only once
            // the level is 2 or more, and its result is always true.
            if (wifilevel() < 2)
            {
                bool b = await ShowEmergencyError();

                if (b == true)
                {
                    if (wifilevel() < 2)
                    {
                        await EmergencyError();
                    }
                }

            }

            return true;

        }

        async Task<bool> ShowEmergencyError()
        {
            bool Busy = false;

            var dlg = new AlertDialog.Builder(this);
            dlg.SetMessage(MiddleMessage.CheckWifiState);
            dlg.SetPositiveButton("قبول", (a, e) =>
            {
                Busy = true;
                dlg.Dispose();

            });

            dlg.Show();
            // Polling every 25 ms with await leaves the UI thread free, so the dialog's button can
            // run and set Busy. A blocking wait here would stop the tap from ever being handled.
            while (!Busy)
            {
                await Task.Delay(25);
            }

            return true;


        }

        public class MyArrayAdapter : ArrayAdapter
        {
            public MyArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId)
            {
            }

            public TextView GetView(int position, View convertView, ViewGroup parent)
            {
                Typeface font = Typeface.CreateFromAsset(Context.Assets, "BYekan.ttf");
                var v = (TextView)base.GetView(position, convertView, parent);
                v.SetTypeface(font, TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                return v;
            }

            public TextView GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                Typeface font = Typeface.CreateFromAsset(Context.Assets, "BYekan.ttf");
                var v = GetView(position, convertView, parent);
                v.SetTypeface(font, TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                return v;
            }
        }

        class myCustomAdapter : ArrayAdapter
        {
            public myCustomAdapter(Context context, int textViewResourceId, string[] itemList) : base(context, textViewResourceId, itemList)
            {

            }

            public TextView getView(int position, View convertView, ViewGroup parent)
            {
                Typeface font = Typeface.CreateFromAsset(Context.Assets, "BYekan.ttf");
                var v = (TextView)GetView(position, convertView, parent);
                v.SetTypeface(font, TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);
                v.Gravity = GravityFlags.Center;
                return v;
            }

            public TextView getDropDownView(int position, View convertView, ViewGroup parent)
            {

                Typeface font = Typeface.CreateFromAsset(Context.Assets, "BYekan.ttf");
                var v = (TextView)GetView(position, convertView, parent);
                v.SetTypeface(font, TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Dip, 7);
                v.Gravity = GravityFlags.Right;
                return v;
            }
        }

        
        int wifilevel()
        {
            Utility helper = new Utility();
            ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            if (helper.chkNetwork(connectivityManager) == false)
                return 0;

            WifiManager wifiManager = (WifiManager)GetSystemService(WifiService);

            if (wifiManager.IsWifiEnabled)
            {
                WifiInfo info = wifiManager.ConnectionInfo;
                // CalculateSignalLevel with 5 levels maps the RSSI to 0..4. A strong signal gives
                // 4 and a very weak one gives 0.
                return WifiManager.CalculateSignalLevel(info.Rssi, 5);
            }
            else
            {
                // When a network is present but Wi-Fi is off, the level counts as full (4). So
                // EmergencyError does not hold up a login over another kind of connection.
                return 4;
            }

        }
        
        public void SetFlag()
        {
            IsExit = true;
        }



    }
}
