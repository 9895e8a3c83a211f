/*
 * Shows the list of extras (TOZIHAT rows) for one food group from the local SQLite file and lets
 * the user build a dash-separated description, a running price and a list of codes, then hands
 * them back to the calling activity. OnCreate reads the incoming selection from the Intent, splits
 * the code string with genCodeT, and only then calls loadToz, which fills a table whose row,
 * price, name and code view ids follow a fixed numeric scheme. Row clicks append to the shared
 * fields CodeT and TotalPrice and to the description box, and the hidden close button undoes the
 * last clicked row through rowIndex. The clear button re-reads every name in the description from
 * the database and returns the result, while the confirm button and the Back key return an empty
 * Ok result.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Mono.Data.Sqlite;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Util;
using Android.Media;
using System.IO;
using Android.Net;
using System.Data;
using System.Web.Services;
using ResturantAndroid.localhost;
using Java.Lang;

namespace ResturantAndroid
{
    /// <summary>
    /// ConfigurationChanges for Orientation keeps the activity from being recreated on rotation, so
    /// the selection held in fields survives; OnCreate also locks the screen to portrait.
    /// </summary>
    [Activity(Label = "Ixnovo Order App", ConfigurationChanges = ConfigChanges.Orientation)]
    public class Des : Activity
    {
        /// <summary>
        /// Web service client; OnCreate points its Url at the shared settings value before anything
        /// else runs.
        /// </summary>
        private readonly IRestrurantDBservice tc = new IRestrurantDBservice();
        string FoodType;
        string TotalCode, TotalPrice;
        /// <summary>
        /// Codes of the extras currently chosen, in click order, with duplicates allowed; it is
        /// null rather than empty when nothing is chosen, and both row clicks and the close button
        /// resize it in place.
        /// </summary>
        string[] CodeT;
        /// <summary>
        /// TozCode, TozName and TozPrice are parallel arrays filled by loadToz in Code order; entry
        /// z belongs to the table row whose id is z + 1.
        /// </summary>
        string[] TozCode;
        string[] TozName;
        string[] TozPrice;
        /// <summary>
        /// Id of the most recently clicked table row, read by the close button; it stays 0 until a
        /// row is clicked.
        /// </summary>
        int rowIndex;
        int fontsize = 7;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.de);
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                FoodType = Intent.GetStringExtra("FoodType");
                string totalToz = Intent.GetStringExtra("TotalToz");
                // A missing description becomes an empty string, so the box and later string
                // operations never see null.
                if (totalToz == null) totalToz = "";
                TotalPrice = Intent.GetStringExtra("TotalPrice");
                // The running price is kept as a string and parsed with Convert.ToInt32 on every
                // change, so it must start as a valid integer.
                if (string.IsNullOrEmpty(TotalPrice)) TotalPrice = "0";
                TotalCode = Intent.GetStringExtra("TotalCode");

                tc.Url = Common.ShareData.Setting.url;

                Utility cs = new Utility();
                // A setting of -1 asks Utility for a size; any other value is reduced by one
                // because every view below adds one back, e.g. a setting of 14 becomes 13 here and
                // 14sp on screen.
                fontsize = Common.ShareData.Setting.FontSize;
                if (fontsize == -1)
                {
                    fontsize = cs.myFontSize();
                }
                else fontsize--;

                EditText tozihatBox = FindViewById<EditText>(Resource.Id.tozihat);
                tozihatBox.Text = totalToz;
                Typeface tpface = Typeface.CreateFromAsset(Assets, "BYekan.ttf");
                tozihatBox.SetTypeface(tpface, TypefaceStyle.Normal);
                tozihatBox.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                Button btn1 = FindViewById<Button>(Resource.Id.cmdClear);
                btn1.SetTypeface(tpface, TypefaceStyle.Normal);
                btn1.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                Button btn2 = FindViewById<Button>(Resource.Id.cmdConf);
                btn2.SetTypeface(tpface, TypefaceStyle.Normal);
                btn2.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                Button btn3 = FindViewById<Button>(Resource.Id.cmdClose);
                btn3.SetTypeface(tpface, TypefaceStyle.Normal);
                btn3.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                // The close button is found and styled like the others but hidden; its click
                // handler is attached further down.
                btn3.Visibility = ViewStates.Invisible;

                // genCodeT has to run before loadToz so that row clicks append to the codes passed
                // in rather than to an empty array.
                genCodeT();
                loadToz(FoodType);

                Button btn4 = FindViewById<Button>(Resource.Id.cmdClose);
                btn4.Click += (a, e) =>
                {
                    // With no codes chosen there is nothing to undo; the price is reset to zero
                    // instead.
                    if (CodeT == null) { TotalPrice = "0"; return; }
                    ScrollView sv = (ScrollView)FindViewById(Resource.Id.scroll);
                    // loadToz adds no table when the database file is missing, so the scroll view
                    // can be empty here.
                    if (sv.ChildCount == 0) return;
                    // The table built in loadToz carries id 0, and inside it each row uses its own
                    // id with 1000, 2000 and 3000 added for its price, name and code views.
                    View v = sv.FindViewById(0);
                    View x = v.FindViewById(rowIndex);
                    TextView t4 = x.FindViewById<TextView>(rowIndex + 3000);
                    string t3 = t4.Text;
                    bool b = false;
                    int i = 0;
                    // The clicked row is undone only if its code is still among the chosen codes.
                    while (i < CodeT.Length)
                    {
                        if (t3 == CodeT[i])
                        {
                            b = true;
                            break;
                        }
                        i++;
                    }
                    if (!b) return;

                    TextView t1 = x.FindViewById<TextView>(rowIndex + 1000);
                    if (t1.Text == null || t1.Text == "") t3 = "0";
                    else t3 = t1.Text;
                    // The row's price, or 0 when the price text is empty, is subtracted from the
                    // running total.
                    t3 = (System.Convert.ToInt32(TotalPrice) - System.Convert.ToInt32(t3)).ToString();
                    TotalPrice = t3;
                    TextView t2 = x.FindViewById<TextView>(rowIndex + 2000);
                    string td = t2.Text;
                    EditText tozihat = FindViewById<EditText>(Resource.Id.tozihat);
                    t3 = tozihat.Text;
                    // Removes the row's name from the dash-separated description, e.g. with
                    // "A-B-C" and "B": IndexOf gives 2, t6 becomes "A", the end of the name is 3,
                    // the rest after the dash is "C", and the text becomes "A-C"; removing "C"
                    // gives "A-B" through the end-of-text branch.
                    int x1 = t3.IndexOf(td);
                    string t6;
                    if (x1 > 0) t6 = t3.Substring(0, x1 - 1);
                    else t6 = "";
                    x1 = x1 + td.Length;
                    if (x1 == t3.Length) t3 = t6;
                    else
                    {
                        td = t3.Substring(x1 + 1, t3.Length - x1 - 1);
                        t3 = t6 + "-" + td;
                    }
                    tozihat.Text = t3;
                    i = 0;
                    // Finds the first matching code, so when a code was chosen twice only one copy
                    // is removed.
                    while (i < CodeT.Length)
                    {
                        if (CodeT[i] == t4.Text) break;
                        i++;
                    }
                    int xc = CodeT.Length;
                    x1 = i;
                    // Shifts later codes one place left over the removed one, so the last slot can
                    // be dropped by the resize below.
                    while (x1 < CodeT.Length - 1)
                    {
                        CodeT[x1] = CodeT[x1 + 1];
                        x1++;
                    }
                    xc -= 1;
                    // When the last code is removed CodeT goes back to null, the same empty state
                    // genCodeT and the click handlers expect.
                    if (xc == 0)
                    {
                        CodeT = null;
                        return;
                    }
                    Array.Resize(ref CodeT, xc);
                };

                Button btn = FindViewById<Button>(Resource.Id.cmdClear);
                btn.Click += (a, e) =>
                {
                    EditText tozihat = FindViewById<EditText>(Resource.Id.tozihat);
                    string tozih = "";
                    // Only the first 200 characters of the description are used; a name cut at
                    // that boundary will not match any row.
                    if (tozihat.Text.Length > 200) tozih = tozihat.Text.Substring(0, 200);
                    else tozih = tozihat.Text;
                    // Splitting on '-' with empty entries removed turns "A--B-" into the two names
                    // "A" and "B".
                    string[] partition = tozih.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    ScrollView sv = (ScrollView)FindViewById(Resource.Id.scroll);
                    View v = sv.FindViewById(0);
                    View v1;
                    TextView t;
                    string a1 = "";
                    string dbName = @"resturant.db3";
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string path = System.IO.Path.Combine(folder, dbName);
                    Mono.Data.Sqlite.SqliteConnection sqlite_conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + path);
                    // Price and code are looked up again by name within the current food group, so
                    // the returned total comes from the database and not from the running
                    // TotalPrice.
                    string sqlcmd = "select Code,Price from TOZIHAT where CodeGroup = @CodeGroup and Name=@Name";
                    int PriceToze = 0;
                    try
                    {
                        sqlite_conn.Open();
                        SqliteDataReader sqlite_datareader = null;
                        for (int i = 0; i < partition.Length; i++)
                        {
                            v1 = v.FindViewById(i);
                            t = v1?.FindViewById<TextView>(i + 2000);
                            SqliteCommand cmd = new SqliteCommand(sqlcmd, sqlite_conn);
                            cmd.Parameters.Add(new SqliteParameter("@CodeGroup", FoodType));
                            cmd.Parameters.Add(new SqliteParameter("@Name", partition[i]));
                            cmd.CommandType = CommandType.Text;
                            using (sqlite_datareader = cmd.ExecuteReader())
                            {
                                // A name with no matching row adds nothing to the codes or to the
                                // price.
                                if (sqlite_datareader.HasRows)
                                {
                                    // Codes are joined with ";;", the same separator genCodeT
                                    // splits on when the activity is opened again.
                                    a1 = a1 + System.Convert.ToString(sqlite_datareader["Code"]) + ";;";
                                    PriceToze = PriceToze + System.Convert.ToInt32(sqlite_datareader["Price"]);
                                }
                            }
                        }
                        // Drops the trailing separator, e.g. "3;;7;;" becomes "3;;7".
                        if (a1 != "") a1 = a1.Substring(0, a1.Length - 2);
                        if (sqlite_datareader != null)
                        {
                            sqlite_datareader.Close();
                            sqlite_datareader.Dispose();
                        }
                    }
                    catch
                    {
                        // On any database error the user is asked to try again and the activity
                        // stays open, with nothing returned.
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetMessage("دوباره تلاش کنید");
                        alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        alert.SetNeutralButton("قبول", (s, args) => { alert.Dispose(); });
                        alert.Show();
                        return;
                    }
                    finally
                    {
                        // The connection is closed and disposed whether the lookup succeeded or
                        // failed, before the result is sent.
                        if (sqlite_conn.State != System.Data.ConnectionState.Closed) sqlite_conn.Close();
                        sqlite_conn.Dispose();
                    }

                    try
                    {
                        Intent i = new Intent();
                        i.AddFlags(ActivityFlags.NewTask);
                        // The caller receives the truncated description, the total recomputed from
                        // the database and the joined code list.
                        i.PutExtra("TotalToz", tozih);
                        i.PutExtra("TotalPrice", PriceToze.ToString());
                        i.PutExtra("TotalCode", a1);
                        SetResult(Result.Ok, i);
                        Finish();
                    }
                    catch (System.Exception ex)
                    { }
                };

                Button btn5 = FindViewById<Button>(Resource.Id.cmdConf);
                btn5.Click += (a, e) =>
                {
                    // Confirm returns Ok with no extras, so the caller gets none of the
                    // description, price or codes built here.
                    Intent i = new Intent();
                    i.AddFlags(ActivityFlags.NewTask);
                    SetResult(Result.Ok, i);
                    Finish();
                    return;
                };
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills CodeT from the ";;"-joined string received from the caller; both chars in the
        /// array are ';', and removing empty entries makes "3;;7" yield "3" and "7".
        /// </summary>
        private void genCodeT()
        {
            if (TotalCode == null) return;
            CodeT = TotalCode.Split(new Char[] { ';', ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Builds the selectable table for one food group: a count query sizes the three arrays,
        /// then a second query in Code order fills them and creates one row per record.
        /// RunOnUiThread is used because the work creates and attaches views; when called from
        /// OnCreate it runs at once on the UI thread.
        /// </summary>
        private void loadToz(string FoodType)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    string dbName = @"resturant.db3";
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string path = System.IO.Path.Combine(folder, dbName);
                    bool dbExists = System.IO.File.Exists(path);
                    // Without the database file no table is added, which leaves the scroll view
                    // empty for the close button's check.
                    if (!dbExists) return;
                    Mono.Data.Sqlite.SqliteConnection sqlite_conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + path);
                    try
                    {
                        sqlite_conn.Open();
                        string sqlcmd = "select count(*) cn from TOZIHAT where CodeGroup = @CodeGroup";
                        SqliteCommand cmd = new SqliteCommand(sqlcmd, sqlite_conn);
                        cmd.Parameters.Add(new SqliteParameter("@CodeGroup", FoodType));
                        cmd.CommandType = CommandType.Text;
                        SqliteDataReader sqlite_datareader = cmd.ExecuteReader();
                        int cn = System.Convert.ToInt32(sqlite_datareader["cn"]);
                        // The arrays are sized from the count for the same CodeGroup that the
                        // second query reads, so row z always has a slot.
                        TozCode = new string[cn];
                        TozName = new string[cn];
                        TozPrice = new string[cn];
                        sqlite_datareader.Close();

                        sqlcmd = "select * from TOZIHAT where CodeGroup = @CodeGroup order by Code";
                        cmd = new SqliteCommand(sqlcmd, sqlite_conn);
                        cmd.Parameters.Add(new SqliteParameter("@CodeGroup", FoodType));
                        cmd.CommandType = CommandType.Text;
                        sqlite_datareader = cmd.ExecuteReader();
                        int id = 0;
                        // The table gets id 0 so that the close button can find it inside the
                        // scroll view with FindViewById(0).
                        ScrollView scroll = (ScrollView)FindViewById(Resource.Id.scroll);
                        TableLayout tl = new TableLayout(this);
                        tl.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        tl.Id = 0;

                        View h = FindViewById(Resource.Id.layh);
                        View h1 = FindViewById(Resource.Id.layh1);
                        TextView topp = (TextView)FindViewById(Resource.Id.toppk);
                        TextView nam = (TextView)FindViewById(Resource.Id.takh2);
                        TextView cod = (TextView)FindViewById(Resource.Id.code);
                        // The header cells take the same font and size as the rows; their widths
                        // are reused below to line up each column.
                        Typeface tpface = Typeface.CreateFromAsset(Assets, "BYekan.ttf");
                        topp.SetTypeface(tpface, TypefaceStyle.Normal);
                        topp.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                        nam.SetTypeface(tpface, TypefaceStyle.Normal);
                        nam.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                        cod.SetTypeface(tpface, TypefaceStyle.Normal);
                        cod.SetTextSize(ComplexUnitType.Sp, fontsize + 1);

                        int z = 0;
                        while (sqlite_datareader.Read())
                        {
                            TozCode[z] = System.Convert.ToString(sqlite_datareader["Code"]);
                            TozName[z] = System.Convert.ToString(sqlite_datareader["Name"]);
                            TozPrice[z] = System.Convert.ToString(sqlite_datareader["Price"]);

                            // Row ids start at 1, one ahead of z, which is why the click handler
                            // reads the arrays at tr.Id - 1.
                            id = id + 1;
                            TableRow tr = new TableRow(this);
                            tr.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, Common.ShareData.Setting.RowHeight);
                            tr.SetBackgroundColor(new Color(200, 200, 200));
                            TextView tx1 = new TextView(this);
                            tr.Id = id;

                            TextView tx = new TextView(this)
                            {
                                Text = System.Convert.ToString(sqlite_datareader["Price"]),
                                Id = id + 1000,
                                Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal
                            };
                            tx.SetTextColor(Color.Black);
                            tx.SetTypeface(tpface, TypefaceStyle.Normal);
                            tx.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                            // The thread object is only used as a Runnable posted to the view, so
                            // it runs later on the UI thread and reads the header width at that
                            // time rather than now.
                            Java.Lang.Thread thr1 = new Java.Lang.Thread(() =>
                            {
                                tx.SetHeight(Common.ShareData.Setting.RowHeight);
                                tx.SetWidth(topp.Width);
                            });
                            tx.Post(thr1);

                            TextView tx2 = new TextView(this)
                            {
                                Text = System.Convert.ToString(sqlite_datareader["Name"]),
                                Id = id + 2000,
                                Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal
                            };
                            tx2.SetTextColor(Color.Black);
                            tx2.SetTypeface(tpface, TypefaceStyle.Normal);
                            tx2.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                            Java.Lang.Thread thr2 = new Java.Lang.Thread(() =>
                            {
                                tx2.SetHeight(Common.ShareData.Setting.RowHeight);
                                tx2.SetWidth(nam.Width);
                            });
                            tx2.Post(thr2);

                            TextView tx3 = new TextView(this)
                            {
                                Text = System.Convert.ToString(sqlite_datareader["Code"]),
                                Id = id + 3000,
                                Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal
                            };
                            tx3.SetTextColor(Color.Black);
                            tx3.SetTypeface(tpface, TypefaceStyle.Normal);
                            tx3.SetTextSize(ComplexUnitType.Sp, fontsize + 1);
                            Java.Lang.Thread thr3 = new Java.Lang.Thread(() =>
                            {
                                tx3.SetHeight(Common.ShareData.Setting.RowHeight);
                                tx3.SetWidth(cod.Width);
                            });
                            tx3.Post(thr3);

                            View view = new View(this);
                            view.SetBackgroundColor(new Color(219, 219, 219));
                            // Thin grey views of width 2 act as vertical dividers between the
                            // price, name and code columns.
                            view.LayoutParameters = new TableRow.LayoutParams(2, Common.ShareData.Setting.RowHeight);
                            View view2 = new View(this);
                            view2.SetBackgroundColor(new Color(219, 219, 219));
                            view2.LayoutParameters = new TableRow.LayoutParams(2, Common.ShareData.Setting.RowHeight);
                            // Cells are added as price, divider, name, divider, code, so the price
                            // sits in the first column of the row.
                            tr.AddView(tx);
                            tr.AddView(view);
                            tr.AddView(tx2);
                            tr.AddView(view2);
                            tr.AddView(tx3);

                            tr.Clickable = true;
                            tr.Click += (a, e) =>
                            {
                                // Resets every row's background using ids 1 to cn; the horizontal
                                // dividers have no id and are not touched.
                                for (int i = 1; i <= cn; i++)
                                {
                                    View v = tl.FindViewById(i);
                                    v.SetBackgroundColor(new Color(200, 200, 200));
                                }
                                // Records this row for the close button, which can undo only the
                                // most recently clicked row.
                                rowIndex = tr.Id;
                                tr.SetBackgroundColor(new Color(60, 166, 199));
                                EditText tozihat = FindViewById<EditText>(Resource.Id.tozihat);
                                string t1 = tozihat.Text;
                                // Each click appends the name after a dash, so clicking the same
                                // row twice adds its name twice.
                                if (t1 != "") t1 = t1 + "-";

                                t1 = t1 + TozName[tr.Id - 1];
                                tozihat.Text = t1;
                                // An empty price counts as 0, e.g. a row priced 500 raises a total
                                // of "1200" to "1700".
                                if (TozPrice[tr.Id - 1] == null || TozPrice[tr.Id - 1] == "") t1 = "0";
                                else t1 = TozPrice[tr.Id - 1];
                                int t2 = System.Convert.ToInt32(t1) + System.Convert.ToInt32(TotalPrice);
                                TotalPrice = t2.ToString();
                                if (CodeT != null)
                                {
                                    t2 = CodeT.Length;
                                    t2 = t2 + 1;
                                }
                                else t2 = 1;
                                // Array.Resize on a null array creates a new one, so the first
                                // click yields a one-element CodeT.
                                Array.Resize( ref CodeT , t2);
                                CodeT[t2-1] = TozCode[tr.Id - 1];

                            };
                            tl.AddView(tr);
                            View v1 = new View(this);
                            v1.SetBackgroundColor(new Color(219, 219, 219));
                            v1.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 2);
                            tl.AddView(v1);
                            z++;
                        }
                        // The table is attached only after all rows are built, so a failure
                        // part-way leaves the scroll view empty.
                        scroll.AddView(tl);
                        sqlite_datareader.Close();
                        sqlite_datareader.Dispose();
                    }
                    finally
                    {
                        // Closes the connection even when building the table throws.
                        if (sqlite_conn.State != System.Data.ConnectionState.Closed) sqlite_conn.Close();
                        sqlite_conn.Dispose();
                    }
                });
            }
            catch (System.Exception ex)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                // The alert text comes from Common.MiddleExeption.PushExeption for the caught
                // exception.
                alert.SetMessage(Common.MiddleExeption.PushExeption(ex));
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetNeutralButton("قبول", (s, args) => { alert.Dispose(); });
                alert.Show();
            }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back behaves like the confirm button: it returns Ok with an empty Intent and
            // consumes the key.
            if (keyCode == Keycode.Back)
            {
                Intent i = new Intent();
                i.AddFlags(ActivityFlags.NewTask);
                SetResult(Result.Ok, i);
                Finish();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Shows the online or offline icon based on Utility.chkNetwork and returns true when the
        /// network check passes.
        /// </summary>
        private bool chkWiFiState()
        {
            string wifi = "";

            wifi = "Enabled";
            Utility cs = new Utility();
            ConnectivityManager connMgr = (ConnectivityManager)GetSystemService(ConnectivityService);
            if (!cs.chkNetwork(connMgr)) wifi = "Disabled";
            ImageView wifi1 = FindViewById<ImageView>(Resource.Id.wifi);
            if (wifi == "Enabled")
            {
                wifi1.SetImageResource(Resource.Drawable.online);
                return true;
            }
            else
            {
                wifi1.SetImageResource(Resource.Drawable.offlineN);
                return false;
            }
        }

    }
}
