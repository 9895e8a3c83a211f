/*
 * Runs a setup screen where the user enters a server IP, port, branch, service name and display
 * options, and stores them as one row in the Settings table of a local SQLite file. OnCreate wires
 * the buttons and then calls loadURL, which creates the database and table on first run or reads
 * the stored row, then fills the form. When no IP is stored, loadURL derives one from the device's
 * address. The save handler and loadURL share the file name and the text codes for each radio
 * choice, so what one writes the other restores. The test button calls the SOAP service, and
 * tc_IsWebService shows the answer.
 */
using System;
using System.Collections;
using System.Net;
using System.Data;
using Mono.Data.Sqlite;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using System.IO;
using ResturantAndroid.Common;

using ResturantAndroid.localhost;
namespace ResturantAndroid
{
    [Activity(Label = "Ixnovo Order App")]
    public class Setup : Activity
    {
        /// <summary>
        /// Builds the screen, attaches the save, back and test handlers, and only then fills the
        /// form from storage. Exceptions thrown while setting up are shown in a dialog. The click
        /// delegates run later, outside this try block, so their exceptions are not caught here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.Setup);
                // Lets the window adjust for the soft keyboard, and the next line fixes the screen
                // to portrait.
                this.Window.SetSoftInputMode(SoftInput.MaskAdjust);
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

                //حذف کیبورد اگر به صورت خودکار ظاهر شود 
                EditText txtIpAddress = (EditText)FindViewById(Resource.Id.txtIpAdd);

                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                // The window token is taken from the IP field, so the call targets the window that
                // holds the form.
                imm.HideSoftInputFromWindow(txtIpAddress.WindowToken, HideSoftInputFlags.None);//برای غیر فعال کردن کیبورد

                Button btnSetup = FindViewById<Button>(Resource.Id.btnSave);

                EditText txtURL = (EditText)FindViewById(Resource.Id.txturl);
                TextView version = (TextView)FindViewById(Resource.Id.txtversion);
                // Appends the APK version text to whatever label text the layout already supplies.
                version.Text += MiddleMessage.ApkVersion;

                Utility utility = new Utility();
                // Shows the address returned by Utility.getLocalIpAddress in the URL field. This
                // field is display-only: the save handler never reads it.
                txtURL.Text = utility.getLocalIpAddress();

                // Reads every form field when clicked, turns each radio choice into a
                // one-character code, and writes all values into the single Settings row.
                btnSetup.Click += delegate
                {
                    EditText txtIP = (EditText)FindViewById(Resource.Id.txtIpAdd);
                    EditText txtPort = (EditText)FindViewById(Resource.Id.txtPort);
                    EditText txtBCode = (EditText)FindViewById(Resource.Id.txtbarnch);
                    EditText txtService = (EditText)FindViewById(Resource.Id.txtService);
                    RadioButton rb1 = (RadioButton)FindViewById(Resource.Id.rb1);
                    RadioButton rb4 = (RadioButton)FindViewById(Resource.Id.rb4);
                    RadioButton rb6 = (RadioButton)FindViewById(Resource.Id.rb6);
                    EditText txtSize = (EditText)FindViewById(Resource.Id.txtSize);
                    EditText txtpymant = (EditText)FindViewById(Resource.Id.txt_paymentcode);
                    RadioButton rbtemp = (RadioButton)FindViewById(Resource.Id.rbtemp);

                    // Radio buttons become text codes that loadURL maps back. rb1 gives paper size
                    // "1", otherwise "2". rb4 gives page list "2", otherwise "1". rb6 gives price
                    // "1", otherwise "2". rbtemp gives temp "1", otherwise "2".
                    string paperSize = "2";
                    if (rb1.Checked == true)
                    {
                        paperSize = "1";
                    }

                    string isShowPageList = "1";
                    if (rb4.Checked == true)
                    {
                        isShowPageList = "2";
                    }
                    string isShowPrice = "2";
                    if (rb6.Checked == true)
                    {
                        isShowPrice = "1";
                    }

                    string isShowTemp = "2";
                    if (rbtemp.Checked == true)
                    {
                        isShowTemp = "1";
                    }

                    EditText txtpos = (EditText)FindViewById(Resource.Id.txt_posCode);

                    // Must match the file name in loadURL, or saved settings would go to a
                    // different database than the one read at startup.
                    string fn = "resturant_2.db3";
                    string dpPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string path = System.IO.Path.Combine(dpPath, fn);

                    SqliteConnection cnn = new SqliteConnection("Data Source=" + path);
                    try
                    {
                        cnn.Open();
                        // Counts the existing rows to choose between insert and update, so the
                        // table keeps at most one row created by this screen.
                        string txtSQLQuery2 = ("select count(*) cn from Settings ");
                        SqliteCommand sq = new SqliteCommand { Connection = cnn };
                        sq.CommandText = txtSQLQuery2;
                        sq.CommandType = CommandType.Text;

                        SqliteCommand cmd = sq;
                        SqliteDataReader sr = cmd.ExecuteReader();
                        int out1 = 0;

                        // count(*) always returns exactly one row, so out1 holds the row count: 0
                        // on a fresh table.
                        if (sr.Read())
                        {
                            out1 = Convert.ToInt16(sr["cn"]);
                            sr.Close();
                            sr.Dispose();
                        }

                        if (out1 == 0)
                        {
                            txtSQLQuery2 = "insert into Settings" + " (IP,BranchCode,WebService,PaperSize,Port,IsShowPageList,IsShowPrice,FontSize,IsShowTemp,PosCode,PaymentCode)" +
                                "values(@IP,@BranchCode,@WebService,@PaperSize,@Port,@IsShowPageList,@IsShowPrice,@FontSize,@IsShowTemp,@PosCode,@PaymentCode)";

                        }
                        else
                        {
                            // The update has no WHERE clause, so it rewrites every row. With the
                            // single row kept by the insert-once rule, that row is the only one.
                            txtSQLQuery2 = "update Settings set IP=@IP,BranchCode=@BranchCode,WebService=@WebService,PaperSize=@PaperSize,Port=@Port,IsShowPageList=@IsShowPageList,IsShowPrice=@IsShowPrice,FontSize=@FontSize,IsShowTemp=@IsShowTemp,PosCode=@PosCode,PaymentCode=@PaymentCode";
                        }

                        // The write is committed only after ExecuteNonQuery returns. If it throws,
                        // Commit is skipped and the finally block still closes the connection.
                        var dbTrans = cnn.BeginTransaction();

                        SqliteCommand dbcmd = new SqliteCommand { Connection = cnn };
                        dbcmd.CommandText = txtSQLQuery2;
                        cmd = dbcmd;
                        {
                            // Text field values are bound as strings. For columns declared INT,
                            // SQLite's type affinity stores numeric text such as "12" as an
                            // integer, while empty or non-numeric text stays as text.
                            cmd.Parameters.Add(new SqliteParameter("@IP", txtIP.Text));
                            cmd.Parameters.Add(new SqliteParameter("@BranchCode", txtBCode.Text));
                            cmd.Parameters.Add(new SqliteParameter("@WebService", txtService.Text));
                            cmd.Parameters.Add(new SqliteParameter("@PaperSize", paperSize));
                            cmd.Parameters.Add(new SqliteParameter("@Port", txtPort.Text));
                            cmd.Parameters.Add(new SqliteParameter("@IsShowPageList", isShowPageList));
                            cmd.Parameters.Add(new SqliteParameter("@IsShowPrice", isShowPrice));
                            cmd.Parameters.Add(new SqliteParameter("@FontSize", txtSize.Text));
                            cmd.Parameters.Add(new SqliteParameter("@PaymentCode", txtpymant.Text));
                            cmd.Parameters.Add(new SqliteParameter("@IsShowTemp", isShowTemp));
                            cmd.Parameters.Add(new SqliteParameter("@PosCode", txtpos.Text));
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }

                        dbTrans.Commit();
                    }
                    finally
                    {
                        // Runs on success or failure, so the database file is never left with an
                        // open connection from this handler.
                        if (cnn.State != ConnectionState.Closed)
                        {
                            cnn.Close();
                        }
                        cnn.Dispose();
                    }
                    TextView txtResult = (TextView)FindViewById(Resource.Id.txtResult);
                    // Reached only when the write did not throw, so this message means the row was
                    // stored.
                    txtResult.Text = "The address has successfully saved.";
                };

                Button btnBack = FindViewById<Button>(Resource.Id.btnBack);
                // Starts the launcher home screen and finishes this activity, so returning to the
                // app does not land back on Setup.
                btnBack.Click += delegate
                {
                    var home = new Intent(Intent.ActionMain);
                    home.AddCategory(Intent.CategoryHome);
                    home.AddFlags(ActivityFlags.SingleTop);
                    StartActivity(home);
                    Finish();
                };

                Button btntest = FindViewById<Button>(Resource.Id.btnTestWeb);
                btntest.Click += delegate
                {
                    TextView txtResult = (TextView)FindViewById(Resource.Id.txtResult);
                    // A pending status text is shown at once and stays until tc_IsWebService
                    // replaces it with the result.
                    txtResult.Text = "منتظر بمانید";
                    IRestrurantDBservice tc = new IRestrurantDBservice();
                    EditText txtIP = (EditText)FindViewById(Resource.Id.txtIpAdd);
                    EditText txtPort = (EditText)FindViewById(Resource.Id.txtPort);
                    EditText txtBCode = (EditText)FindViewById(Resource.Id.txtbarnch);

                    // The endpoint URL is built only from the IP and port fields. Neither the
                    // service field nor the saved settings are used here.
                    tc.Url = "http://" + txtIP.Text + ":" + txtPort.Text + "/ResturantSaopWSDll.dll/soap/IRestrurantDB";
                    try
                    {
                        // The call is made only when a branch code is entered, because that code
                        // is the argument sent to the service. With an empty code, the pending
                        // text stays on screen.
                        if (txtBCode.Text != "")
                        {
                            tc.IsWebServiceActiveAsync(txtBCode.Text);
                            tc.IsWebServiceActiveCompleted += tc_IsWebService;
                        }
                    }
                    catch (Exception)
                    {
                        // Catches only errors raised while starting the call. Failures of the
                        // request itself arrive later through e.Error in tc_IsWebService.
                        txtResult.Text = "Wrong";
                    }
                };

                loadURL();
            }
            catch (Exception ex)
            {
                ShowMessage(MiddleExeption.PushExeption(ex));
            }
        }

        /// <summary>
        /// Fills the form from the Settings table, creating the database file and table on first
        /// run. The defaults below remain in place when the file is new or the table has no row.
        /// </summary>
        private void loadURL()
        {

            string fn = "resturant_2.db3";
            string ip = "";
            string bCode = "";
            string service = "Resturant";
            string paperSize = "1";
            string isShowPageList = "1";
            string isShowPrice = "2";
            string size = "11";
            string isShowTemp = "2";
            string posCode = "";
            string Port = "8070";
            string paymentCode = "";
            bool isexist = true;
            string dpPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string path = System.IO.Path.Combine(dpPath, fn);
            // A missing file means first run: the file is created empty, and isexist tells the
            // code below to create the table instead of reading it.
            if (!System.IO.File.Exists(path))
            {
                SqliteConnection.CreateFile(path);
                isexist = false;
            }

            SqliteConnection cnn = new SqliteConnection("Data Source=" + path);
            try
            {
                cnn.Open();
                if (isexist == false)
                {
                    // Only creates the table. No row is inserted here, so the first save from the
                    // button does an insert.
                    var dbTrans = cnn.BeginTransaction();
                    string txtSQLQuery2 = "CREATE TABLE IF NOT EXISTS Settings (IP VARCHAR(20),BranchCode INT,WebService VARCHAR(50), PaperSize VARCHAR(1),Port INT,IsShowPageList VARCHAR(1),IsShowPrice VARCHAR(1),FontSize INT,IsShowTemp VARCHAR(1),PosCode INT,PaymentCode INT)";
                    SqliteCommand dbcmd = new SqliteCommand { Connection = cnn };
                    dbcmd.CommandText = txtSQLQuery2;
                    dbcmd.CommandType = CommandType.Text;

                    {
                        dbcmd.ExecuteNonQuery();
                        dbcmd.Dispose();
                    }
                    dbTrans.Commit();
                }
                else
                {
                    string txtSQLQuery = "select * from Settings";

                    SqliteCommand q1 = new SqliteCommand(txtSQLQuery, cnn) { CommandType = CommandType.Text };
                    SqliteDataReader sr = q1.ExecuteReader();

                    // Only the first row is read. Every column is converted to a string, so an INT
                    // column holding 12 comes back as "12" for the text fields.
                    if (sr.Read())
                    {
                        ip = Convert.ToString(sr["IP"]);
                        bCode = Convert.ToString(sr["BranchCode"]);
                        service = Convert.ToString(sr["WebService"]);
                        paperSize = Convert.ToString(sr["PaperSize"]);
                        isShowPageList = Convert.ToString(sr["IsShowPageList"]);
                        isShowPrice = Convert.ToString(sr["IsShowPrice"]);
                        size = Convert.ToString(sr["FontSize"]);
                        isShowTemp = Convert.ToString(sr["IsShowTemp"]);
                        posCode = Convert.ToString(sr["PosCode"]);
                        Port = Convert.ToString(sr["Port"]);
                        paymentCode = Convert.ToString(sr["PaymentCode"]);
                    }
                    sr.Close();
                    sr.Dispose();
                }
            }

            finally
            {
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
                cnn.Dispose();
            }

            // With no stored IP, the code guesses one from the device's own address on the same
            // subnet.
            if (ip == "")
            {
                ArrayList lstIPs = new ArrayList();
                string strIPs = "";
                string strHostName = System.Net.Dns.GetHostName();

                IPHostEntry ipEntry = Dns.GetHostByName(strHostName);
                try
                {
                    // strIPs ends up holding only the last address in the list. lstIPs is filled
                    // but not read afterwards.
                    foreach (IPAddress ipItem in ipEntry.AddressList)
                    {
                        lstIPs.Add(ipItem.ToString());
                        strIPs = ipItem.ToString();
                    }
                }
                catch { }

                // Trims characters from the end until the last character is a dot. For example,
                // a.b.c.d becomes a.b.c. and then a.b.c.1. An address with no dot trims down to an
                // empty string.
                while (strIPs.Length > 0 && strIPs.Substring(strIPs.Length - 1, 1) != ".")
                {
                    strIPs = strIPs.Substring(0, strIPs.Length - 1);
                }
                // If no address was found, ip stays empty and the IP field is left blank.
                if (strIPs != "") ip = strIPs + "1";
            }
            EditText txtip = (EditText)FindViewById(Resource.Id.txtIpAdd);
            txtip.Text = ip;
            EditText txtPort = (EditText)FindViewById(Resource.Id.txtPort);
            txtPort.Text = Port;
            EditText txtbch = (EditText)FindViewById(Resource.Id.txtbarnch);
            txtbch.Text = bCode;

            EditText txtservice = (EditText)FindViewById(Resource.Id.txtService);
            txtservice.Text = service;
            EditText txtpayment = (EditText)FindViewById(Resource.Id.txt_paymentcode);
            txtpayment.Text = paymentCode;
            EditText txtsize = (EditText)FindViewById(Resource.Id.txtSize);
            txtsize.Text = size;

            // An empty stored value is treated like the default code, so a row written with blanks
            // still checks one button of each pair.
            if (paperSize == "1" | paperSize == "")
            {
                RadioButton rb11 = (RadioButton)FindViewById(Resource.Id.rb1);
                rb11.Checked = true;
            }
            else
            {
                RadioButton rb21 = (RadioButton)FindViewById(Resource.Id.rb2);
                rb21.Checked = true;
            }
            if (isShowPageList == "1" | isShowPageList == "")
            {
                RadioButton rb21 = (RadioButton)FindViewById(Resource.Id.rb3);
                rb21.Checked = true;
            }
            else
            {
                RadioButton rb21 = (RadioButton)FindViewById(Resource.Id.rb4);
                rb21.Checked = true;
            }
            // Price "2" or empty selects rb5, and anything else selects rb6. This matches the save
            // handler, where only rb6 produces "1".
            if (isShowPrice == "2" | isShowPrice == "")
            {
                RadioButton rb31 = (RadioButton)FindViewById(Resource.Id.rb5);
                rb31.Checked = true;
            }
            else
            {
                RadioButton rb31 = (RadioButton)FindViewById(Resource.Id.rb6);
                rb31.Checked = true;
            }
            EditText txtpos = (EditText)FindViewById(Resource.Id.txt_posCode);
            txtpos.Text = posCode;
            // Temp "2" or empty selects rb7, and anything else selects rbtemp, mirroring the save
            // handler's rbtemp check.
            if (isShowTemp == "2" | isShowTemp == "")
            {
                RadioButton rbt = (RadioButton)FindViewById(Resource.Id.rb7);
                rbt.Checked = true;
            }
            else
            {
                RadioButton rbt1 = (RadioButton)FindViewById(Resource.Id.rbtemp);
                rbt1.Checked = true;
            }
        }


        /// <summary>
        /// Handles the completion event of the test call and writes the status through
        /// RunOnUiThread, so the view is updated on the UI thread. Success requires both no error
        /// and a true result. Any error or a false result shows the failure text.
        /// </summary>
        private void tc_IsWebService(object sender, IsWebServiceActiveCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                TextView txtResult = (TextView)FindViewById(Resource.Id.txtResult);

                if (e.Error == null && e.Result == true)
                {
                    txtResult.Text = "OK";
                }
                else
                {
                    txtResult.Text = "تنظیمات اشتباه";
                }
            });
        }

        /// <summary>
        /// Shows the text in a dialog with one positive button, and the button's handler disposes
        /// the builder.
        /// </summary>
        private void ShowMessage(string ErrorMessage)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage(ErrorMessage);
            alert.SetPositiveButton("قبول", (senderAlert, args) => { alert.Dispose(); });
            alert.Show();
        }

    }
}
