/*
 * Runs one order screen. Menu groups and items come from the local SQLite file resturant.db3, and
 * the order is held in parallel string arrays that are redrawn as a table and sent to a remote
 * service for stock checks and saving. Startup asks for the table name. On the first reply, its
 * handler reads the Service settings and then, depending on Kind, either builds the menu or first
 * fetches a stored order. Button handlers share the IsRun, IsLoadFactor and finishTread flags, so
 * a second action cannot start while one is running or a load is pending. Saving runs the stock
 * check first and then saveFactorAsync, whose result code picks the next step.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Views.InputMethods;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading;
using Android.Bluetooth;
using System.IO;
using Android.Graphics;
using System.Globalization;
using Mono.Data.Sqlite;
using Android.Net.Wifi;
using Android.Net;
using ResturantAndroid.Common;
using ResturantAndroid.localhost;
using ResturantAndroid.PosConnect;
using ResturantAndroid.Woosim;
using ResturantAndroid.Models;
using Intent = Android.Content.Intent;
using Path = System.IO.Path;
using Environment = System.Environment;

namespace ResturantAndroid
{
    /// <summary>
    /// Orientation changes are declared as handled by the activity itself, and OnCreate also locks
    /// the screen to portrait.
    /// </summary>
    [Activity(Label = "Ixnovo Order App", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class Factors : Activity
    {
        private readonly localhost.IRestrurantDBservice tc = new localhost.IRestrurantDBservice();
        /// <summary>
        /// Array adapter with two helpers, getView and getDropDownView. Each returns the base row
        /// view cast to TextView, in the asset font at 7 pt, black text, centred for getView and
        /// right-aligned for getDropDownView. Both helpers call base.GetView, so the drop-down
        /// helper restyles the same kind of view as getView.
        /// </summary>
        private class myCustomAdapter : ArrayAdapter
        {
            public myCustomAdapter(Android.Content.Context context, int textViewResourceId, string[] itemList)
                    : base(context, textViewResourceId, itemList)
            {
            }
            public TextView getView(int position, View convertView, ViewGroup parent)
            {
                // Typeface.CreateFromAsset runs again on every call here, whereas the outer
                // activity loads the font once in OnCreate and keeps it in its font field.
                Android.Graphics.Typeface font = Typeface.CreateFromAsset(this.Context.Assets, "BYekan.ttf");
                var v = (TextView)base.GetView(position, convertView, parent);
                v.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Pt, 7);
                v.Gravity = GravityFlags.Center;
                v.SetTextColor(Color.Black);
                return v;
            }
            /// <summary>
            /// Identical to getView except for right gravity.
            /// </summary>
            public TextView getDropDownView(int position, View convertView, ViewGroup parent)
            {
                Android.Graphics.Typeface font = Typeface.CreateFromAsset(this.Context.Assets, "BYekan.ttf");
                var v = (TextView)base.GetView(position, convertView, parent);
                v.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                v.SetTextSize(Android.Util.ComplexUnitType.Pt, 7);
                v.Gravity = GravityFlags.Right;
                v.SetTextColor(Color.Black);
                return v;
            }
        }

        /// <summary>
        /// Base point size for most labels. OnCreate replaces the 7 with the shared FontSize
        /// setting minus one, or with utility.myFontSize() when the setting is -1. Views then use
        /// offsets from it, such as fontsize + 1 for headers and fontsize - 3 for names when prices
        /// are shown.
        /// </summary>
        private int fontsize = 7;
        /// <summary>
        /// Code, Name, Price, Ted, CodeT, NameT, PriceT, Pr, FoodType, IsEdit, OldCode and OldTed
        /// are parallel arrays: index i of each describes the same order row. retArrays, the minus
        /// button and the delete-row button grow, shift and shrink all twelve together, and any new
        /// per-row array must follow the same steps or rows will pair the wrong values. A null Code
        /// means the order is empty.
        /// </summary>
        private String[] Code;
        /// <summary>
        /// OldCode and OldTed start as copies of the codes and counts loaded by tc_retFactors and
        /// move along with their rows, while rows added on this screen get "". OOldCode and OOldTed
        /// are filled at the same moment but are not shifted or resized by any row operation here,
        /// so they keep the order as it was loaded. retTedad compares against both pairs.
        /// </summary>
        private String[] OldCode;
        private String[] OOldCode;
        private String[] Name;
        /// <summary>
        /// Ted holds each row's count as text. The plus and minus buttons change it by one.
        /// retArrays adds float-parsed amounts to it, so a manually entered amount can leave a
        /// decimal such as "1.5" in it.
        /// </summary>
        private String[] Ted;
        private String[] OldTed;
        private String[] OOldTed;
        private String[] Price;
        /// <summary>
        /// Pr is copied from a loaded order, and rows added here get "". tc_retFactors gives a row
        /// IsEdit "0" when its Pr is empty or "0".
        /// </summary>
        private String[] Pr;
        /// <summary>
        /// CodeT, NameT and PriceT hold the per-row values returned by the Des activity as
        /// TotalCode, TotalToz and TotalPrice. NameT is what the description column shows. New rows
        /// start with "", "" and "0".
        /// </summary>
        private String[] CodeT;
        private String[] NameT;
        private String[] PriceT;
        /// <summary>
        /// FoodType records, per row, the group code that was selected when the row was added. The
        /// description button passes it to Des.
        /// </summary>
        private String[] FoodType;
        /// <summary>
        /// DBFoodType maps a group TextView's Id (0, 1, 2…) to that group's Code in the FoodType
        /// table, so a tap can find which group it hit.
        /// </summary>
        private String[] DBFoodType;
        /// <summary>
        /// DBKalaTooledCode, Name, Price, Print and DBKiuskFlag mirror the items of the currently
        /// shown group. They are indexed by the item TextView's Id and rebuilt by retKalaTooled on
        /// each group change.
        /// </summary>
        private String[] DBKalaTooledCode;
        private String[] DBKalaTooledName;
        private String[] DBKalaTooledPrice;
        private String[] DBKalaTooledPrint;
        /// <summary>
        /// DBMIZCode is indexed like the table spinner. Position 0 holds the current TableNo and
        /// later positions hold the other tables' codes, so the spinner's SelectedItemPosition
        /// picks the code directly.
        /// </summary>
        private String[] DBMIZCode;
        private String[] DBKiuskFlag;
        /// <summary>
        /// Per-row edit state as text. "0" leaves the row fully editable. Any other value blocks
        /// minus and delete while PdaEditeFac is not "0", and minus has one exception. "1" also
        /// always blocks plus and the description button, and blocks clearing the description while
        /// PdaEditeFac is not "0". retArrays merges a new item only into rows whose value is "0" or
        /// "3".
        /// </summary>
        private String[] IsEdit;
        /// <summary>
        /// rowIndex is the selected row's 1-based view Id. The arrays are read at rowIndex - 1, and
        /// the row's cells have Ids rowIndex + 1000 (count), + 2000 (description), + 3000 (unit
        /// price) and + 4000 (line total). Example: the third row has rowIndex 3, array index 2 and
        /// count view 1003.
        /// </summary>
        private int rowIndex;
        private int srItem;
        private int LTRowIndex;
        private int mainTopHeight;
        /// <summary>
        /// finishTread is false while a service request or a local load is in progress. Code that
        /// starts one checks it first, and the completion paths set it back to true. OnCreate
        /// clears it before the first table-name request.
        /// </summary>
        private Boolean finishTread = true;
        /// <summary>
        /// IsFirst lets only the first table-name reply run retTableFactor and the Kind-specific
        /// load. Later replies, for example after a table change, only update the label.
        /// </summary>
        bool IsFirst = true;
        /// <summary>
        /// IsFinishGroupEat and IsFinishKalaEat are false while retKalaTooled and retsvorderEats,
        /// respectively, are rebuilding their lists. A group tap loads items only when both are
        /// true.
        /// </summary>
        bool IsFinishGroupEat = true;
        bool IsFinishKalaEat = true;
        /// <summary>
        /// takhfif, eatservice and maliat are whole percentages used by calTotapPrice. eatservice
        /// and maliat come from the Service table's Price and Maliat columns, and takhfif comes
        /// from a loaded order's Takhfif value.
        /// </summary>
        private int takhfif;
        private int eatservice;
        private int maliat;
        /// <summary>
        /// SavedFactorCount counts save completions within one round. tc_CheckAmount goes on only
        /// while it is 0, and tc_saveFactorCompleted ignores calls once it is above 1. Error paths
        /// and a tap on a menu item reset it to 0.
        /// </summary>
        private int SavedFactorCount;
        /// <summary>
        /// ShowMessageCounter becomes nonzero after a stock-shortage message. setSaveFactor resets
        /// it, and while it is nonzero a stock-check reply only closes the progress dialog.
        /// </summary>
        private int ShowMessageCounter;
        /// <summary>
        /// IsLoadFactor is false until the order table can be acted on, and again while
        /// retsvorderEats rebuilds it. Every button handler except back returns at once while it is
        /// false.
        /// </summary>
        private bool IsLoadFactor;
        /// <summary>
        /// IsRun is the re-entry flag for button handlers. Each handler sets it on entry and clears
        /// it on each of its exit paths. OnKeyDown refuses keys while it is set.
        /// </summary>
        private bool IsRun;
        /// <summary>
        /// The group code last selected. retArrays stamps it into FoodType for each new row.
        /// </summary>
        private string CurrentFoodType;
        private string userName;
        private string userId;
        private string FactorNum;
        private string MizGroup;
        private string TableNo;
        private string oldTableNo;
        /// <summary>
        /// PdaNafarat through IsOrderPrint, except SalaonRecordId, are filled from the first
        /// Service row by retTableFactor. They stay null until then, so a comparison such as
        /// PdaNafarat == "1" is false before it runs.
        /// </summary>
        private string PdaNafarat;
        private string PdaEditeFac;
        private string ChangeAllGarson;
        private string PrintMode;
        /// <summary>
        /// SalaonRecordId is taken from a loaded order's RecordId and sent back unchanged with both
        /// kinds of save.
        /// </summary>
        private string SalaonRecordId;
        private string ENecessaryCustomer;
        private string DotinQuantity;
        private string HasCheckAmount;
        private string IsOrderPrint;
        /// <summary>
        /// ispr is the IsShowPrice value read from resturant_2.db3. Only "1" adds the unit-price
        /// and total columns and recomputes line totals. The "2" default keeps prices hidden when
        /// no Settings row is read.
        /// </summary>
        private string ispr = "2";
        /// <summary>
        /// retTedad fills jCode with the distinct order codes in first-seen order, in step with the
        /// counts it returns.
        /// </summary>
        private string[] jCode;
        /// <summary>
        /// Kind selects the load path in tc_retMizName: 1 builds the menu at once, and 2 to 4 fetch
        /// FactorNum first. It also drives IsEdit in tc_retFactors and the plus-button rule. It is
        /// 1 when no content was given.
        /// </summary>
        private int Kind;
        /// <summary>
        /// Static, so it outlives each activity instance. getIntent sets it and OnCreate reads it
        /// in preference to the Intent extras.
        /// </summary>
        private static ResturantAndroid.Models.IntentContent content;
        private Typeface font;

        /// <summary>
        /// Created by the save buttons and closed by whichever completion handler ends the round.
        /// Those handlers test IsShowing and return quietly when it is already closed.
        /// </summary>
        private ProgressDialog _progressDialog;

        /// <summary>
        /// Reads the launch values, wires every button handler and starts the table-name request
        /// whose reply drives the rest of the loading. No order data is loaded directly here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Factors);

            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            ResturantAndroid.Utility utility = new Utility();
            fontsize = ResturantAndroid.Common.ShareData.Setting.FontSize;
            // Example: a stored size of 8 gives 7. A stored -1 means there is no size setting, and
            // utility.myFontSize() decides instead.
            if (fontsize == -1)
            {
                fontsize = utility.myFontSize();
            }
            else
            {
                fontsize = fontsize - 1;
            }

            font = Typeface.CreateFromAsset(this.Assets, "BYekan.ttf");

            Window.SetSoftInputMode(SoftInput.MaskAdjust);

            // content wins over the Intent extras whenever it is non-null. On the Intent path,
            // srItem and rowIndex are read as strings, and Convert.ToInt32 turns a missing (null)
            // extra into 0.
            if (content != null)
            {
                Kind = content.Kind;
            }
            else
            {
                Kind = 1;
            }


            if (content != null)
            {
                FactorNum = content.FactorNum;
                userId = content.userId;
                userName = content.userName;
                MizGroup = content.MizGroup;
                // The content path takes the service URL from content; the Intent path takes it
                // from the shared settings.
                tc.Url = content.webserviceURL;
                TableNo = content.TableNo;
                oldTableNo = TableNo;
                srItem = content.srItem;
                LTRowIndex = content.LTRowIndex;

            }
            else
            {
                FactorNum = Intent.GetStringExtra("FactorNum");
                userName = Intent.GetStringExtra("userName");
                userId = Intent.GetStringExtra("userId");
                MizGroup = Intent.GetStringExtra("MizGroup");
                TableNo = Intent.GetStringExtra("TableNo");
                oldTableNo = TableNo;
                tc.Url = ResturantAndroid.Common.ShareData.Setting.url;
                srItem = Convert.ToInt32(Intent.GetStringExtra("srItem"));
                LTRowIndex = Convert.ToInt32(Intent.GetStringExtra("rowIndex"));
            }
            // Runs before any button handler is wired, so ispr and the temp-save button's
            // visibility are settled before the user can act.
            retIsShowPriceTempSave();

            LinearLayout LlMainTop = (LinearLayout)FindViewById(Resource.Id.llmaintop1);
            // Java.Lang.Thread serves only as a Runnable here. View.Post runs it on the UI thread
            // after the pending layout, when Height values are known, and it is never started as a
            // thread. The same pattern recurs throughout the file for layout parameters and sizes.
            Java.Lang.Thread thTop = new Java.Lang.Thread(() => {
                TextView lbl = (TextView)FindViewById(Resource.Id.lbltable);
                mainTopHeight = LlMainTop.Height + lbl.Height;
            });
            LlMainTop.Post(thTop);

            TextView labelTable11 = (TextView)FindViewById(Resource.Id.mizName);
            labelTable11.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
            labelTable11.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

            // The pending table-name request keeps finishTread false until tc_retMizName releases
            // it.
            finishTread = false;

            // The reply reaches tc_retMizName. On this first call that handler also reads the
            // settings and then loads the menu or the stored order.
            tc.retMizNameAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, TableNo);
            tc.retMizNameCompleted += tc_retMizName;

            LinearLayout Lshowhide = (LinearLayout)FindViewById(Resource.Id.resshowhide);

            // Both branches end with resshowhide and txtsum invisible; only the "1" branch first
            // sets the font and size of txtsum and lblvisitor. calTotapPrice still writes txtsum's
            // text in either case.
            if (ResturantAndroid.Common.ShareData.Setting.IsShowPrice == "1")
            {
                Lshowhide.Visibility = ViewStates.Invisible;
                TextView lbl = (TextView)FindViewById(Resource.Id.txtsum);
                lbl.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                lbl.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                TextView lbl1 = (TextView)FindViewById(Resource.Id.lblvisitor);
                lbl1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                lbl1.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                lbl.Visibility = ViewStates.Invisible;
            }
            else
            {
                Lshowhide.Visibility = ViewStates.Gone;
                Lshowhide.Visibility = ViewStates.Invisible;
                TextView lbl = (TextView)FindViewById(Resource.Id.txtsum);
                lbl.Visibility = ViewStates.Invisible;
            }

            Button btnback = FindViewById<Button>(Resource.Id.btnback);
            // Asks for confirmation. Yes finishes the activity, unless IsShowPageList is "2"; then
            // the order is cleared in place. That clearing nulls Code through IsEdit and Price but
            // leaves OldCode, OldTed and the OOld arrays as they were.
            btnback.Click += (s, e) =>
            {
                if (IsRun)
                {
                    return;
                }

                // IsRun is cleared again just before Show, so it guards only the building of the
                // dialog, not the time the dialog is open.
                IsRun = true;
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList == "2")
                {
                    alert.SetMessage("آيا مایل به پاک کردن صفحه هستید؟");
                }
                else
                {
                    alert.SetMessage("آيا مایل به خروج هستيد؟");
                }
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetNegativeButton("خير", (object a, DialogClickEventArgs eb) =>
                {
                    alert.Dispose();
                    IsRun = false;
                });

                alert.SetPositiveButton("بله", (object a, DialogClickEventArgs eb) =>
                {
                    alert.Dispose();
                    if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList != "2")
                    {
                        Finish();
                        return;
                    }
                    ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                    sv.RemoveAllViews();
                    IsRun = false;
                    Code = null;
                    Name = null;
                    Ted = null;
                    Pr = null;
                    CodeT = null;
                    NameT = null;
                    PriceT = null;
                    FoodType = null;
                    Price = null;
                    IsEdit = null;
                });

                IsRun = false;
                alert.Show();
            };

            Button btnsave = base.FindViewById<Button>(Resource.Id.btnsave);
            // Checks run in this order: a loaded order, no action running, guest count and
            // customer name when the Service settings require them, network state, Wi-Fi level of
            // at least 2, no pending load, and a non-empty order. Only then is the progress dialog
            // shown and setSaveFactor started.
            btnsave.Click += (s, e) =>
            {
                try
                {
                    if (!IsLoadFactor)
                    {
                        return;
                    }
                    if (IsRun)
                    {
                        return;
                    }

                    IsRun = true;

                    // A blank guest count or customer name writes the reason into lblerror, at two
                    // points below the base size, and stops without a dialog.
                    if (PdaNafarat == "1")
                    {
                        EditText NafaratSize = (EditText)FindViewById(Resource.Id.nafarsize);
                        if (NafaratSize.Text == "")
                        {
                            TextView lblerror = (TextView)FindViewById(Resource.Id.lblerror);
                            lblerror.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            lblerror.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 2);
                            lblerror.Text = "تعداد نفرات بايد مقداردهي شود";
                            IsRun = false;
                            return;
                        }
                    }

                    if (ENecessaryCustomer == "1")
                    {
                        EditText cusname = (EditText)FindViewById(Resource.Id.cuname);
                        if (cusname.Text == "")
                        {
                            TextView lblerror = (TextView)FindViewById(Resource.Id.lblerror);
                            lblerror.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            lblerror.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 2);
                            lblerror.Text = "نام مشتری بايد مقداردهي شود";
                            IsRun = false;
                            return;
                        }
                    }

                    // chkWiFiState also switches the Wi-Fi icon, so a failed check is visible at
                    // the top of the screen.
                    if (!chkWiFiState())
                    {
                        IsRun = false;
                        return;
                    }

                    // wifilevel returns 0 to 4. Levels 0 and 1 show a warning dialog and stop the
                    // save.
                    if (wifilevel() < 2)
                    {
                        _progressDialog = new ProgressDialog(this);
                        _progressDialog.Indeterminate = true;
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetMessage("به دلیل آنتن دهی ضعیف، چاپ فاکتور مقدور نمی باشد");
                        alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                        alert.SetNeutralButton("قبول", (x, ex) =>
                        {
                            IsRun = false;
                            alert.Dispose();
                        });

                        alert.Show();
                        IsRun = false;
                        return;
                    }

                    // A tap while a load is pending is dropped, and finishTread is forced back to
                    // true, so the next tap is not blocked by the same pending state.
                    if (!finishTread)
                    {
                        IsRun = false;
                        finishTread = true;
                        return;
                    }


                    ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                    if (sv.ChildCount == 0 || Code == null)
                    {
                        IsRun = false;
                        finishTread = true;
                        return;
                    }
                    _progressDialog = new ProgressDialog(this);
                    _progressDialog.Indeterminate = true;

                    _progressDialog.SetTitle("در   حال   ذخیره سازی   اطلاعات");
                    // The message is padded with many newlines around its two text lines, which
                    // makes the dialog tall and spreads the two lines apart vertically.
                    _progressDialog.SetMessage(Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine
                                               + "گروه  نرم  افزاری  نمونه" + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + "لطفا   صبر   نمایید   . . ." + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                               + Environment.NewLine + Environment.NewLine + Environment.NewLine);
                    _progressDialog.Show();

                    // The worker thread only posts setSaveFactor back to the UI thread. This click
                    // handler is itself on the UI thread, so the posted call runs after the
                    // handler returns. By then the progress dialog is showing and IsRun has been
                    // cleared by the line below, which setSaveFactor's own IsRun check requires.
                    new Thread(new ThreadStart(delegate
                    {
                        RunOnUiThread(() =>
                        {
                            setSaveFactor();
                        });
                    })).Start();

                    IsRun = false;
                }
                catch (Exception exption)
                {
                    ShowMessage(MiddleExeption.PushExeption(exption));
                }
            };

            Button btnsavetemp = base.FindViewById<Button>(Resource.Id.btnsavetemp);
            // Same checks as the final save, plus the decimal-count rule, but without the stock
            // check. setSavetempFactor calls saveFactorAsync directly with mode "3" instead of
            // "1".
            btnsavetemp.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }

                IsRun = true;


                if (PdaNafarat == "1")
                {
                    EditText NafaratSize = (EditText)FindViewById(Resource.Id.nafarsize);
                    if (NafaratSize.Text == "")
                    {
                        TextView lblerror = (TextView)FindViewById(Resource.Id.lblerror);
                        lblerror.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        lblerror.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 2);
                        lblerror.Text = "تعداد نفرات بايد مقداردهي شود";
                        IsRun = false;
                        return;
                    }
                }

                if (ENecessaryCustomer == "1")
                {
                    EditText cusname = (EditText)FindViewById(Resource.Id.cuname);
                    if (cusname.Text == "")
                    {
                        TextView lblerror = (TextView)FindViewById(Resource.Id.lblerror);
                        lblerror.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        lblerror.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 2);
                        lblerror.Text = "نام مشتری بايد مقداردهي شود";
                        IsRun = false;
                        return;
                    }
                }

                // Unless DotinQuantity is "1", any count containing "." stops the save. haveError
                // turns false when such a count is found. Example: Ted ["2", "1.5"] stops at the
                // second row.
                if (DotinQuantity != "1")
                {
                    bool haveError = true;
                    for (int i = 0; i < Ted.Length; i++)
                    {
                        if (Ted[i].Contains("."))
                        {
                            ShowMessage("شما مجاز به استفاده از ممیز نیستید");
                            haveError = false;
                            break;
                        }
                    }

                    if (!haveError)
                    {
                        IsRun = false;
                        return;
                    }
                }

                if (!chkWiFiState())
                {
                    IsRun = false;
                    return;
                }

                if (wifilevel() < 2)
                {
                    _progressDialog = new ProgressDialog(this);
                    _progressDialog.Indeterminate = true;
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetMessage("به دلیل آنتن دهی ضعیف، ذخیره فاکتور مقدور نمی باشد");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                    alert.SetNeutralButton("قبول", (x, ex) =>
                    {
                        IsRun = false;
                        alert.Dispose();
                    });

                    alert.Show();
                    IsRun = false;
                    return;
                }
                // Unlike the final save button, a tap while a load is pending does not reset
                // finishTread here.
                if (!finishTread)
                {
                    IsRun = false;
                    return;
                }

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                _progressDialog = new ProgressDialog(this);
                _progressDialog.Indeterminate = true;

                _progressDialog.SetTitle("در   حال   ذخیره سازی موقت   اطلاعات");
                _progressDialog.SetMessage(Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine
                                              + "گروه  نرم  افزاری  نمونه" + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + "لطفا   صبر   نمایید   . . ." + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine
                                              + Environment.NewLine + Environment.NewLine + Environment.NewLine);
                _progressDialog.Show();

                new Thread(new ThreadStart(delegate
                {
                    RunOnUiThread(() =>
                    {
                        setSavetempFactor();
                    });
                })).Start();

                IsRun = false;
            };

            Button btnDeleteTozihat = FindViewById<Button>(Resource.Id.btndelt);
            // Clears the selected row's description cell together with its CodeT, NameT and
            // PriceT, the values OnActivityResult stored. PriceT becomes "", not the "0" that new
            // rows start with.
            btnDeleteTozihat.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }

                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit == null)
                {
                    IsRun = false;
                    return;
                }

                // Rows with IsEdit "1" can be cleared only while PdaEditeFac is "0".
                if (IsEdit[rowIndex - 1] == "1" && PdaEditeFac != "0")
                {
                    IsRun = false;
                    return;
                }


                // The order table has Id 0 and its rows have Ids 1..n. These lookups reach the
                // selected row and then its description cell at rowIndex + 2000.
                View v = sv.FindViewById(0);
                View v1 = v.FindViewById(rowIndex);
                TextView oDesc = (TextView)v1.FindViewById(rowIndex + 2000);
                oDesc.Text = "";
                NameT[rowIndex - 1] = "";
                CodeT[rowIndex - 1] = "";
                PriceT[rowIndex - 1] = "";

                IsRun = false;
            };

            Button btnPlus = FindViewById<Button>(Resource.Id.btnplus);
            // Adds one to the selected row's count, both in the cell and in Ted. When prices are
            // shown, it then recomputes that row's line total and the grand total.
            btnPlus.Click += (s, e) =>
            {
                // With Kind 2, PrintMode other than "2" and PdaEditeFac other than "0", the plus
                // button is ignored for every row, before any other check runs.
                if (PrintMode != 2.ToString() && Kind == 2 && PdaEditeFac != "0")
                {
                    return;
                }

                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }

                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit[rowIndex - 1] == "1")
                {
                    IsRun = false;
                    return;
                }

                View v = sv.FindViewById(0);
                View v1 = v.FindViewById(rowIndex);
                TextView tedad = (TextView)v1.FindViewById(rowIndex + 1000);
                String ts = (Convert.ToInt32(tedad.Text) + 1).ToString();
                tedad.Text = ts;
                Ted[rowIndex - 1] = ts;

                if (ispr == "1")
                {
                    TextView UnitPrice = (TextView)v1.FindViewById(rowIndex + 3000);
                    TextView tPrice = (TextView)v1.FindViewById(rowIndex + 4000);
                    // Line total = unit price × new count. Example: unit price 12000 and count 3
                    // give 36000. An empty unit price shows "0".
                    if (UnitPrice.Text != "" & ts != "")
                    {
                        tPrice.Text = ((Convert.ToInt64(UnitPrice.Text)) * Convert.ToInt32(ts)).ToString();
                    }
                    else
                    {
                        tPrice.Text = "0";
                    }

                    calTotapPrice();
                }
                IsRun = false;
            };

            Button btnminus = FindViewById<Button>(Resource.Id.btnminus);
            // Takes one from the selected row's count. When the count would reach 0, the row is
            // removed instead and the table is redrawn.
            btnminus.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }
                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit == null)
                {
                    IsRun = false;
                    return;
                }

                // Rows other than "0" are locked while PdaEditeFac is not "0", except when
                // PrintMode is "2" and the count is still above OldTed. Example: with OldTed 2 and
                // Ted 3, one press brings the count to 2; the next press finds 2 not above 2 and
                // is refused.
                if (IsEdit[rowIndex - 1] != "0" )
                {
                    if (!(PdaEditeFac != "0" && PrintMode == 2.ToString() &&
                        Int32.Parse(Ted[rowIndex - 1]) > Int32.Parse(OldTed[rowIndex - 1])))
                    {
                        if (PdaEditeFac != "0")
                        {
                            IsRun = false;
                            return;
                        }
                    }
                }

                View v = sv.FindViewById(0);
                View v1 = v.FindViewById(rowIndex);
                TextView tedad = (TextView)v1.FindViewById(rowIndex + 1000);
                String ts = (Convert.ToInt32(tedad.Text) - 1).ToString();

                // A count of 0 deletes the row: every later entry of all twelve parallel arrays
                // moves down one slot, and the arrays shrink by one. Example: three rows with
                // rowIndex 2 copy index 2 into index 1 and are resized to 2.
                if (ts == "0")
                {
                    int i = Code.Length;
                    for (int j = rowIndex; j < i; j++)
                    {
                        Code[j - 1] = Code[j];
                        OldCode[j - 1] = OldCode[j];
                        Name[j - 1] = Name[j];
                        Price[j - 1] = Price[j];
                        Ted[j - 1] = Ted[j];
                        OldTed[j - 1] = OldTed[j];
                        CodeT[j - 1] = CodeT[j];
                        NameT[j - 1] = NameT[j];
                        PriceT[j - 1] = PriceT[j];
                        Pr[j - 1] = Pr[j];
                        FoodType[j - 1] = FoodType[j];
                        IsEdit[j - 1] = IsEdit[j];
                    }
                    i--;
                    // Removing the last row sets every array to null, which the other handlers
                    // read as an empty order.
                    if (i == 0)
                    {
                        Code = null;
                        Name = null;
                        Price = null;
                        Ted = null;
                        CodeT = null;
                        NameT = null;
                        PriceT = null;
                        Pr = null;
                        FoodType = null;
                        IsEdit = null;
                        OldCode = null;
                        OldTed = null;
                    }
                    else
                    {
                        System.Array.Resize(ref Code, i);
                        System.Array.Resize(ref OldCode, i);
                        System.Array.Resize(ref Name, i);
                        System.Array.Resize(ref Price, i);
                        System.Array.Resize(ref Ted, i);
                        System.Array.Resize(ref OldTed, i);
                        System.Array.Resize(ref CodeT, i);
                        System.Array.Resize(ref NameT, i);
                        System.Array.Resize(ref PriceT, i);
                        System.Array.Resize(ref Pr, i);
                        System.Array.Resize(ref FoodType, i);
                        System.Array.Resize(ref IsEdit, i);
                    }
                    // The table is redrawn from scratch with the first row selected, because
                    // retsvorderEats renumbers the row Ids 1..n. An empty order clears the table
                    // and the total instead.
                    if (Code != null)
                    {
                        retsvorderEats(Code[0], CodeT[0]);
                    }
                    else
                    {
                        sv.RemoveAllViews();
                        TextView tt = (TextView)FindViewById(Resource.Id.txtsum);
                        tt.Text = "";
                    }
                }
                else
                {
                    tedad.Text = ts;
                    Ted[rowIndex - 1] = ts;

                    if (ispr == "1")
                    {
                        TextView UnitPrice = (TextView)v1.FindViewById(rowIndex + 3000);
                        TextView tPrice = (TextView)v1.FindViewById(rowIndex + 4000);
                        if (UnitPrice.Text != "" & ts != "")
                        {
                            tPrice.Text = ((Convert.ToInt64(UnitPrice.Text)) * Convert.ToInt32(ts)).ToString();
                        }
                        else
                        {
                            tPrice.Text = "0";
                        }

                        calTotapPrice();
                    }
                }

                IsRun = false;
            };

            Button btnDeleteRow = FindViewById<Button>(Resource.Id.btnsabad);
            // Same removal as the minus button reaching 0, but for any count.
            btnDeleteRow.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {
                    return;
                }
                if (IsRun)
                {
                    return;
                }
                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit == null)
                {
                    IsRun = false;
                    return;
                }

                // Rows with IsEdit other than "0" are kept while PdaEditeFac is not "0".
                if (IsEdit[rowIndex - 1] != "0" && PdaEditeFac != "0")
                {
                    IsRun = false;
                    return;
                }

                int count = Code.Length;
                for (int j = rowIndex; j < count; j++)
                {
                    Code[j - 1] = Code[j];
                    Name[j - 1] = Name[j];
                    Price[j - 1] = Price[j];
                    Ted[j - 1] = Ted[j];
                    CodeT[j - 1] = CodeT[j];
                    NameT[j - 1] = NameT[j];
                    PriceT[j - 1] = PriceT[j];
                    Pr[j - 1] = Pr[j];
                    FoodType[j - 1] = FoodType[j];
                    IsEdit[j - 1] = IsEdit[j];
                    OldCode[j - 1] = OldCode[j];
                    OldTed[j - 1] = OldTed[j];
                }
                count--;
                if (count == 0)
                {
                    Code = null;
                    Name = null;
                    Price = null;
                    Ted = null;
                    CodeT = null;
                    NameT = null;
                    PriceT = null;
                    Pr = null;
                    FoodType = null;
                    IsEdit = null;
                    OldCode = null;
                    OldTed = null;
                }
                else
                {
                    System.Array.Resize(ref Code, count);
                    System.Array.Resize(ref Name, count);
                    System.Array.Resize(ref Price, count);
                    System.Array.Resize(ref Ted, count);
                    System.Array.Resize(ref CodeT, count);
                    System.Array.Resize(ref NameT, count);
                    System.Array.Resize(ref PriceT, count);
                    System.Array.Resize(ref Pr, count);
                    System.Array.Resize(ref FoodType, count);
                    System.Array.Resize(ref IsEdit, count);
                    System.Array.Resize(ref OldTed, count);
                    System.Array.Resize(ref OldCode, count);
                }
                if (Code != null)
                {
                    retsvorderEats(Code[0], CodeT[0]);
                }
                else
                {
                    sv.RemoveAllViews();
                    TextView tt = (TextView)FindViewById(Resource.Id.txtsum);
                    tt.Text = "";
                }

                IsRun = false;
            };

            Button btnTozikhat = FindViewById<Button>(Resource.Id.btntozihat);
            // Opens the Des activity for the selected row with its group and current T values. The
            // reply comes back in OnActivityResult under request code 10, and is applied to
            // whatever rowIndex is at that time.
            btnTozikhat.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }
                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit == null)
                {
                    IsRun = false;
                    return;
                }

                if (IsEdit[rowIndex - 1] == "1")
                {
                    IsRun = false;
                    return;
                }


                Intent intent = new Intent();
                intent.SetClass(this, typeof(ResturantAndroid.Des));
                intent.PutExtra("FoodType", FoodType[rowIndex - 1]);
                intent.PutExtra("TotalToz", NameT[rowIndex - 1]);
                intent.PutExtra("TotalCode", CodeT[rowIndex - 1]);
                intent.PutExtra("TotalPrice", PriceT[rowIndex - 1]);
                StartActivityForResult(intent, 10);

                IsRun = false;
            };

            Button btnextra = base.FindViewById<Button>(Resource.Id.btnextra);
            // Toggles the top panel. Hiding it gives the panel weight 0 and the order list weight
            // 60; showing it restores 32 and 28. btnextra1 is disabled while the panel is hidden.
            btnextra.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {

                    return;
                }
                if (IsRun)
                {
                    return;
                }
                IsRun = true;

                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }


                LinearLayout lmaintop = (LinearLayout)FindViewById(Resource.Id.llmaintop1);
                if (lmaintop.Visibility == ViewStates.Visible)
                {
                    lmaintop.Visibility = ViewStates.Invisible;
                    // The layout changes are posted so they apply on the UI thread after the
                    // visibility change has been made.
                    Java.Lang.Thread th = new Java.Lang.Thread(() =>
                    {
                        lmaintop.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 0);
                        sv.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 60);
                    });
                    sv.Post(th);

                    Button bb = FindViewById<Button>(Resource.Id.btnextra1);
                    bb.Enabled = false;
                }
                else
                {
                    lmaintop.Visibility = ViewStates.Visible;
                    Java.Lang.Thread th = new Java.Lang.Thread(() =>
                    {
                        lmaintop.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 32);
                        sv.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 28);
                    });
                    lmaintop.Post(th);

                    Button bb = FindViewById<Button>(Resource.Id.btnextra1);
                    bb.Enabled = true;
                }



                IsRun = false;
            };

            Button btnextra1 = base.FindViewById<Button>(Resource.Id.btnextra1);
            btnextra1.Click += buttonextra_Click;

            Button btnManual = FindViewById<Button>(Resource.Id.imgbtnmanual);
            // Adds an item by its code and a typed count. A blank code, a blank count or a count
            // of "0" is ignored. The keyboard is hidden from both fields before the lookup.
            btnManual.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {
                    return;
                }
                if (IsRun)
                {
                    return;
                }

                IsRun = true;
                EditText txtCode = (EditText)FindViewById(Resource.Id.manualname);
                EditText txtTed = (EditText)FindViewById(Resource.Id.manualprice);
                string code1 = txtCode.Text;
                string ted = txtTed.Text;
                if (code1 == "" || ted == "" || ted == "0")
                {
                    IsRun = false;
                    return;
                }
                InputMethodManager imma = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
                imma.HideSoftInputFromWindow(txtCode.WindowToken, HideSoftInputFlags.None);
                imma.HideSoftInputFromWindow(txtTed.WindowToken, HideSoftInputFlags.None);
                txtCode.RequestFocus();

                if (!finishTread)
                {
                    IsRun = false;
                    return;
                }
                // finishTread is taken here, and retManualKalaToleed gives it back on each path
                // through its lookup.
                finishTread = false;
                retManualKalaToleed(code1);
                IsRun = false;
                // The toast appears whatever the lookup found.
                ToastMessage(Common.MiddleMessage.Saved);
            };

            Button btnCustomerID = FindViewById<Button>(Resource.Id.imgbtncustomerid);
            // Looks up the customer name for the typed code and writes it into cuname.
            btnCustomerID.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {
                    return;
                }
                if (IsRun)
                {
                    return;
                }


                IsRun = true;
                EditText txtCustomerID = (EditText)FindViewById(Resource.Id.cucode);
                String code1 = txtCustomerID.Text;
                if (code1 == "")
                {
                    IsRun = false;
                    return;
                }

                InputMethodManager imma = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
                imma.HideSoftInputFromWindow(txtCustomerID.WindowToken, HideSoftInputFlags.None);
                txtCustomerID.RequestFocus();

                if (!finishTread)
                {
                    IsRun = false;
                    return;
                }

                // Setting finishTread to true right before loadCustomerName lets that method's own
                // finishTread check pass.
                finishTread = true;
                loadCustomerName(code1);
                IsRun = false;
                ToastMessage(Common.MiddleMessage.Saved);
            };

            Button btnChangeTable = FindViewById<Button>(Resource.Id.btnresetmiz);
            // Takes the table code at the spinner's position from DBMIZCode, checks that table's
            // reservation, and requests its name. Because IsFirst is already false, tc_retMizName
            // only updates the label.
            btnChangeTable.Click += (s, e) =>
            {
                if (!IsLoadFactor)
                {
                    return;
                }
                if (IsRun)
                {
                    return;
                }

                IsRun = true;
                Spinner s1 = (Spinner)FindViewById(Resource.Id.restabspinner);
                TableNo = DBMIZCode[s1.SelectedItemPosition];

                chkReservation(TableNo);
                // chkReservation sets finishTread false when it starts its request; this line sets
                // it false in every case.
                finishTread = false;
                tc.retMizNameAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, TableNo);
                // Removing the handler before adding it keeps exactly one subscription to
                // retMizNameCompleted, however often the table is changed.
                tc.retMizNameCompleted -= tc_retMizName;
                tc.retMizNameCompleted += tc_retMizName;

                TextView texterror = (TextView)FindViewById(Resource.Id.lblerror);
                texterror.Text = "";

                IsRun = false;
                ToastMessage(Common.MiddleMessage.Saved);
            };


        }

        /// <summary>
        /// Shows a long toast centred on screen, built from the application context rather than the
        /// activity.
        /// </summary>
        private void ToastMessage(string message)
        {
            Toast toast = Toast.MakeText(Android.App.Application.Context, message,
            ToastLength.Long);

            toast.SetGravity(GravityFlags.Center, 0, 0);
            toast.Show();
        }

        /// <summary>
        /// Disables and hides the nine order-editing buttons, leaving back, the top-panel toggle,
        /// the table change and the customer lookup. It is called for Kind 4, for Kind 3 when
        /// ChangeAllGarson is "0", and when the settings or the stored order come back missing or
        /// empty.
        /// </summary>
        private void inActiveButtons()
        {
            #region Inactive buttons
            Button btnsave = base.FindViewById<Button>(Resource.Id.btnsave);
            btnsave.Enabled = false;
            btnsave.Visibility = ViewStates.Invisible;
            Button btnsavetemp = base.FindViewById<Button>(Resource.Id.btnsavetemp);
            btnsavetemp.Enabled = false;
            btnsavetemp.Visibility = ViewStates.Invisible;
            Button btndelt = base.FindViewById<Button>(Resource.Id.btndelt);
            btndelt.Enabled = false;
            btndelt.Visibility = ViewStates.Invisible;
            Button btnplus = base.FindViewById<Button>(Resource.Id.btnplus);
            btnplus.Enabled = false;
            btnplus.Visibility = ViewStates.Invisible;
            Button btnminus = base.FindViewById<Button>(Resource.Id.btnminus);
            btnminus.Enabled = false;
            btnminus.Visibility = ViewStates.Invisible;
            Button btnsabad = base.FindViewById<Button>(Resource.Id.btnsabad);
            btnsabad.Enabled = false;
            btnsabad.Visibility = ViewStates.Invisible;
            Button btntozihat = base.FindViewById<Button>(Resource.Id.btntozihat);
            btntozihat.Enabled = false;
            btntozihat.Visibility = ViewStates.Invisible;
            Button btnextra1 = base.FindViewById<Button>(Resource.Id.btnextra1);
            btnextra1.Enabled = false;
            btnextra1.Visibility = ViewStates.Invisible;
            Button btnmanual = base.FindViewById<Button>(Resource.Id.imgbtnmanual);
            btnmanual.Enabled = false;
            btnmanual.Visibility = ViewStates.Invisible;

            #endregion
        }

        /// <summary>
        /// Starts the name lookup only when the network check passes and no load is pending.
        /// </summary>
        private void loadCustomerName(string code1)
        {
            if (!chkWiFiState())
            {
                return;
            }

            if (!finishTread)
            {
                return;
            }

            // finishTread is released only in tc_retCustomerName.
            finishTread = false;
            tc.reCustomerNameAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, code1);
            tc.reCustomerNameCompleted += tc_retCustomerName;
        }

        /// <summary>
        /// Copies the returned name into cuname and releases finishTread.
        /// </summary>
        private void tc_retCustomerName(object sender, localhost.reCustomerNameCompletedEventArgs e)
        {
            EditText t = (EditText)FindViewById(Resource.Id.cuname);
            t.Text = e.Result;
            finishTread = true;
        }

        /// <summary>
        /// Looks the code up in the local KalaToleed table. A missing database or an unknown code
        /// only releases finishTread. On a match, the name and price are combined with the count
        /// still typed in manualprice, added through retArrays and redrawn with the new row
        /// selected, and then both fields are cleared.
        /// </summary>
        private void retManualKalaToleed(string code1)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    string DataBaseName = "resturant.db3";
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
                    bool exists = File.Exists(pathTolocalDataBase);

                    if (!exists)
                    {
                        finishTread = true;
                        return;
                    }

                    // Each database helper in this file opens its own connection and closes and
                    // disposes it in a finally block, so a failed query still releases the file.
                    SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);


                    string name1;
                    String price;
                    try
                    {
                        dbconnection.Open();
                        String Query = "select Name,Price,Print1 from KalaToleed where Code = @Code order by Code";
                        SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.Parameters.Add(new SqliteParameter("@code", code1));
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        SqliteDataReader sdr1 = dbcmd.ExecuteReader();
                        if (!sdr1.Read())
                        {
                            finishTread = true;
                            sdr1.Close();
                            sdr1.Dispose();
                            return;
                        }
                        name1 = Convert.ToString(sdr1["Name"]);
                        price = Convert.ToString(sdr1["Price"]);
                        sdr1.Close();
                        sdr1.Dispose();
                    }
                    finally
                    {
                        if (dbconnection.State != System.Data.ConnectionState.Closed)
                        {
                            dbconnection.Close();
                        }
                        dbconnection.Dispose();
                    }


                    EditText t = (EditText)FindViewById(Resource.Id.manualname);
                    EditText p = (EditText)FindViewById(Resource.Id.manualprice);
                    // The fields are read again after the query. If they were cleared in the
                    // meantime, the item is not added.
                    string txtCode = t.Text;
                    string txtTed = p.Text;
                    finishTread = true;
                    if (txtCode == "" || txtTed == "" || txtTed == "0")
                    {
                        return;
                    }

                    retArrays(txtCode, name1, price, txtTed, "");

                    retsvorderEats(code1, "");
                    t.Text = "";
                    p.Text = "";

                });
            }
            catch
            {
                finishTread = true;

            }


        }

        /// <summary>
        /// Only an OK reply to request 10 that carries a TotalToz extra is used. The three values
        /// replace the selected row's NameT, PriceT and CodeT, and the description cell then shows
        /// NameT. The arrays are written before the empty-table check.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                if (requestCode == 10)
                {
                    if (data.HasExtra("TotalToz"))
                    {
                        NameT[rowIndex - 1] = data.GetStringExtra("TotalToz");
                        PriceT[rowIndex - 1] = data.GetStringExtra("TotalPrice");
                        CodeT[rowIndex - 1] = data.GetStringExtra("TotalCode");
                        ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                        if (sv.ChildCount == 0 || Code == null)
                        {
                            return;
                        }
                        View v = sv.FindViewById(0);
                        View v1 = v.FindViewById(rowIndex);
                        TextView oDesc = (TextView)v1.FindViewById(rowIndex + 2000);
                        oDesc.Text = NameT[rowIndex - 1];
                    }
                }

            }
        }

        /// <summary>
        /// Builds the group list from the local FoodType table into tbodya and, if head1 is still
        /// empty, the order-table header. The first group is selected automatically: its items load
        /// through retKalaTooled, and the table list is requested through loadMiz.
        /// </summary>
        private void loadPage3()
        {
            try
            {
                // RunOnUiThread runs the body at once when called on the UI thread and queues it
                // otherwise. The empty catch therefore sees errors only when the body runs
                // synchronously.
                RunOnUiThread(() =>
                {
                    string DataBaseName = "resturant.db3";
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
                    bool exists = File.Exists(pathTolocalDataBase);

                    if (!exists)
                    {
                        return;
                    }


                    TextView labelTable = (TextView)FindViewById(Resource.Id.lbltable);
                    labelTable.SetTextColor(Color.Black);
                    labelTable.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                    labelTable.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                    TextView labelNafarat = (TextView)FindViewById(Resource.Id.lblnafarat);
                    labelNafarat.SetTextColor(Color.Black);
                    labelNafarat.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                    labelNafarat.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                    ScrollView sva = (ScrollView)FindViewById(Resource.Id.tbodya);


                    TableLayout tl = new TableLayout(this);
                    tl.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);



                    SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
                    try
                    {
                        dbconnection.Open();

                        String Query = "select count(*) cn from FoodType";
                        SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        SqliteDataReader sdr = dbcmd.ExecuteReader();
                        int no = Convert.ToInt32(sdr["cn"]);
                        DBFoodType = new String[no];
                        sdr.Close();

                        Query = "select * from FoodType order by Code";
                        dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        sdr = dbcmd.ExecuteReader();
                        no = 0;
                        while (sdr.Read())
                        {
                            DBFoodType[no] = Convert.ToString(sdr["Code"]);
                            TableRow tr = new TableRow(this);
                            tr.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, Common.ShareData.Setting.RowHeight);
                            tr.SetBackgroundColor(new Color(200, 200, 200));
                            // Rows and separators are both children of tl, so rows get Ids 0, 2,
                            // 4…, equal to their child index. The group TextView's Id is the
                            // running count 0, 1, 2…, which indexes DBFoodType.
                            tr.Id = tl.ChildCount;

                            TextView grEats = new TextView(this);
                            grEats.Id = no;
                            grEats.Text = Convert.ToString(sdr["Name"]);
                            grEats.SetTextColor(Color.Black);
                            grEats.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            grEats.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                            grEats.Gravity = GravityFlags.Center;
                            Java.Lang.Thread th = new Java.Lang.Thread(() =>
                            {
                                grEats.SetHeight(Common.ShareData.Setting.RowHeight);
                                grEats.SetWidth(tr.Width);
                            });
                            grEats.Post(th);
                            tr.AddView(grEats);
                            tr.Clickable = true;

                            tr.Click += (s, e) =>
                            {
                                if (!IsLoadFactor)
                                {

                                    return;
                                }
                                // Only children whose Id equals their index are reset to grey.
                                // That matches the group rows and skips the separators, whose Ids
                                // are never set.
                                for (int i = 0; i < tl.ChildCount; i++)
                                {
                                    if (tl.GetChildAt(i).Id == i)
                                    {
                                        tl.GetChildAt(i).SetBackgroundColor(new Color(200, 200, 200));
                                    }


                                }


                                sdr.Close();
                                sdr.Dispose();

                                tr.SetBackgroundColor(new Color(60, 166, 199));
                                CurrentFoodType = DBFoodType[grEats.Id];
                                // Items load only if neither list is being rebuilt; otherwise the
                                // tap only moves the highlight and CurrentFoodType.
                                if (IsFinishGroupEat & IsFinishKalaEat)
                                {
                                    retKalaTooled(CurrentFoodType);
                                }
                            };
                            tl.AddView(tr);

                            View separator = new View(this);
                            separator.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 2);
                            separator.SetBackgroundColor(new Color(219, 219, 219));
                            tl.AddView(separator);


                            // The first group is selected automatically, and the table list is
                            // requested here, so loadMiz runs once per loadPage3 call when at
                            // least one group exists.
                            if (no == 0)
                            {
                                CurrentFoodType = DBFoodType[grEats.Id];
                                if (IsFinishGroupEat & IsFinishKalaEat)
                                {
                                    retKalaTooled(CurrentFoodType);
                                }

                                tr.SetBackgroundColor(new Color(60, 166, 199));
                                loadMiz();
                            }
                            no++;
                        }
                        sva.AddView(tl);

                        sdr.Close();
                        sdr.Dispose();

                    }
                    finally
                    {
                        if (dbconnection.State != System.Data.ConnectionState.Closed)
                        {
                            dbconnection.Close();
                        }
                        dbconnection.Dispose();
                    }

                    // Header weights add up to the WeightSum of 10: with prices 2 + 1 + 3.5 + 0.5
                    // + 3, without prices 5 + 1 + 4.
                    int margin = 3;
                    bool showPrice = ispr == "1";
                    float weight = 0;

                    LinearLayout llhead = (LinearLayout)FindViewById(Resource.Id.head1);
                    llhead.WeightSum = 10;

                    TextView oTozi1 = new TextView(this);
                    TextView ohTED = new TextView(this);
                    TextView ohn = new TextView(this);
                    TextView ohup = new TextView(this);
                    TextView ohprice = new TextView(this);

                    // The header is built here only when head1 is empty; retsvorderEats always
                    // rebuilds it.
                    if (llhead.ChildCount == 0)
                    {
                        #region head
                        oTozi1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        oTozi1.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        oTozi1.Text = "توضیحات";
                        oTozi1.SetTextColor(Color.Black);
                        oTozi1.SetBackgroundColor(new Color(3, 144, 252));
                        Java.Lang.Thread th = new Java.Lang.Thread(() =>
                        {
                            // weight is shared by all the posted runnables, but each one sets it
                            // just before using it, and they run one at a time on the UI thread.
                            if (showPrice) weight = 3.5f; else weight = 5;
                            oTozi1.Gravity = GravityFlags.Center;
                            LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                    weight);
                            par.RightMargin = margin;
                            if (showPrice) par.LeftMargin = margin;
                            oTozi1.LayoutParameters = par;
                        });
                        oTozi1.Post(th);

                        ohTED.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        ohTED.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        ohTED.Text = "تعداد";
                        ohTED.SetTextColor(Color.Black);
                        ohTED.SetBackgroundColor(new Color(3, 144, 252));
                        Java.Lang.Thread th1 = new Java.Lang.Thread(() =>
                        {
                            if (showPrice) weight = 0.5f; else weight = 1;
                            ohTED.Gravity = GravityFlags.Center;
                            LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                    weight);
                            par.RightMargin = margin;
                            par.LeftMargin = margin;
                            ohTED.LayoutParameters = par;
                        });
                        ohTED.Post(th1);

                        ohn.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        ohn.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        ohn.Text = "شرح";
                        ohn.SetTextColor(Color.Black);
                        ohn.SetBackgroundColor(new Color(3, 144, 252));
                        Java.Lang.Thread th2 = new Java.Lang.Thread(() =>
                        {
                            if (showPrice) weight = 3; else weight = 4;
                            ohn.Gravity = GravityFlags.Center;
                            LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                    weight);
                            par.LeftMargin = margin;
                            ohn.LayoutParameters = par;
                        });
                        ohn.Post(th2);

                        if (showPrice)
                        {
                            ohup.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            ohup.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                            ohup.Text = "مبلغ";
                            ohup.SetTextColor(Color.Black);
                            ohup.SetBackgroundColor(new Color(3, 144, 252));
                            Java.Lang.Thread th3 = new Java.Lang.Thread(() =>
                            {
                                ohup.Gravity = GravityFlags.Center;
                                LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                        1);
                                par.RightMargin = margin;
                                par.LeftMargin = margin;
                                ohup.LayoutParameters = par;
                            });
                            ohup.Post(th3);
                            ohprice.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            ohprice.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                            ohprice.Text = "قیمت کل";
                            ohprice.SetTextColor(Color.Black);
                            ohprice.SetBackgroundColor(new Color(3, 144, 252));
                            Java.Lang.Thread th4 = new Java.Lang.Thread(() =>
                            {
                                ohprice.Gravity = GravityFlags.Center;
                                LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                        2);
                                par.RightMargin = margin;
                                ohprice.LayoutParameters = par;
                            });
                            ohprice.Post(th4);
                        }
                        // Headers are added in the order total, unit price, description, count,
                        // name, and retsvorderEats adds row cells in the same order, so the
                        // columns line up.
                        if (showPrice)
                        {
                            llhead.AddView(ohprice);
                            llhead.AddView(ohup);
                        }
                        llhead.AddView(oTozi1);
                        llhead.AddView(ohTED);
                        llhead.AddView(ohn);
                        #endregion
                    }

                });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the item list for one group from KalaToleed into scrollDicEats and refreshes
        /// the DBKalaTooled arrays. Tapping an item adds one of it to the order and redraws the
        /// order table with that item selected.
        /// </summary>
        private void retKalaTooled(string CurrentFoodType)
        {
            // If a rebuild is already running, it returns at once and releases finishTread.
            if (!IsFinishGroupEat)
            {
                finishTread = true;
                return;
            }
            try
            {
                RunOnUiThread(() =>
                {
                    string DataBaseName = "resturant.db3";
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
                    bool exists = File.Exists(pathTolocalDataBase);

                    if (!exists)
                    {
                        finishTread = true;
                        IsFinishGroupEat = true;
                        return;
                    }
                    IsFinishGroupEat = false;
                    ScrollView svad = (ScrollView)FindViewById(Resource.Id.scrollDicEats);
                    SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
                    try
                    {
                        dbconnection.Open();

                        String Query = "select count(*) cn from KalaToleed where FoodType = @FoodType";
                        SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.Parameters.Add(new SqliteParameter("@FoodType", CurrentFoodType));
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        SqliteDataReader sdr = dbcmd.ExecuteReader();
                        int no = Convert.ToInt32(sdr["cn"]);
                        DBKalaTooledCode = new String[no];
                        DBKalaTooledName = new String[no];
                        DBKalaTooledPrice = new String[no];
                        DBKalaTooledPrint = new String[no];
                        DBKiuskFlag = new String[no];
                        sdr.Close();

                        TableLayout tl = new TableLayout(this);
                        tl.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);


                        Query = "select * from KalaToleed where FoodType = @FoodType order by Code";
                        dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.Parameters.Add(new SqliteParameter("@FoodType", CurrentFoodType));
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        sdr = dbcmd.ExecuteReader();
                        no = 0;
                        while (sdr.Read())
                        {
                            DBKalaTooledCode[no] = Convert.ToString(sdr["Code"]);
                            DBKalaTooledName[no] = Convert.ToString(sdr["Name"]);
                            DBKalaTooledPrice[no] = Convert.ToString(sdr["Price"]);
                            DBKalaTooledPrint[no] = "";
                            DBKiuskFlag[no] = Convert.ToString(sdr["KiuskFlag"]);
                            TableRow tr = new TableRow(this);
                            // Same Id scheme as the group list: row Ids equal their child index,
                            // and item TextView Ids index the DBKalaTooled arrays.
                            tr.Id = tl.ChildCount;
                            tr.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, Common.ShareData.Setting.RowHeight);
                            tr.SetBackgroundColor(new Color(60, 166, 199));
                            TextView naEats = new TextView(this);
                            naEats.Id = no;
                            naEats.Text = Convert.ToString(sdr["Name"]);
                            naEats.Gravity = GravityFlags.Center;
                            naEats.SetTextColor(Color.Black);
                            naEats.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            naEats.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                            Java.Lang.Thread th1 = new Java.Lang.Thread(() =>
                            {
                                naEats.SetHeight(Common.ShareData.Setting.RowHeight);
                                naEats.SetWidth(tr.Width);
                            });
                            naEats.Post(th1);
                            tr.AddView(naEats);
                            tr.Clickable = true;
                            tr.Click += (s, e) =>
                            {

                                // Before the order is loaded, a tap only releases the two flags.
                                if (!IsLoadFactor)
                                {
                                    finishTread = true;
                                    IsFinishGroupEat = true;
                                    return;
                                }
                                for (int i = 0; i < tl.ChildCount; i++)
                                {
                                    if (tl.GetChildAt(i).Id == i)
                                    {
                                        tl.GetChildAt(i).SetBackgroundColor(new Color(60, 166, 199));
                                    }
                                }
                                int p = naEats.Id;


                                // A count of "1" and an empty CodeT make retArrays either add one
                                // to a matching editable row or insert a new row at the top.
                                retArrays(DBKalaTooledCode[p], DBKalaTooledName[p], DBKalaTooledPrice[p], "1", "");

                                retsvorderEats(DBKalaTooledCode[p], "");

                                tr.SetBackgroundColor(new Color(157, 187, 224));
                                // A new item tap resets the save counter, so a later save round
                                // starts from 0.
                                SavedFactorCount = 0;

                            };
                            tl.AddView(tr);

                            View separator = new View(this);
                            separator.SetBackgroundColor(Color.Gray);
                            separator.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 2);
                            separator.SetBackgroundColor(new Color(219, 219, 219));
                            tl.AddView(separator);
                            no++;
                        }
                        svad.RemoveAllViews();
                        svad.AddView(tl);
                        finishTread = true;
                        IsFinishGroupEat = true;
                        sdr.Close();
                        sdr.Dispose();
                    }
                    finally
                    {
                        if (dbconnection.State != System.Data.ConnectionState.Closed)
                        {
                            dbconnection.Close();
                        }
                        dbconnection.Dispose();
                    }

                });
            }
            catch
            {
                finishTread = true;
                IsFinishGroupEat = true;
            }


        }

        /// <summary>
        /// Adds ted of item code1 to the order. First it writes or clears the stock warning in
        /// lblerror using IsExistAmount. It then merges into an existing row with the same code,
        /// with the same CodeT or CodeT "0", and IsEdit "0" or "3". Otherwise every parallel array
        /// grows by one and the new row is inserted at index 0.
        /// </summary>
        private void retArrays(string code1, string name1, string price1, string ted, string codeT)
        {
            // An empty code adds nothing and leaves lblerror unchanged.
            if (code1 == "")
            {
                return;
            }
            TextView t = (TextView)FindViewById(Resource.Id.lblerror);

            if (!IsExistAmount(code1))
            {
                t.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                t.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 2);
                t.Text = "موجودي کالاي " + name1 + " منفي شده است";
            }
            else
            {
                t.Text = String.Empty;
            }


            // An empty count is treated as 1.
            if (ted == "")
            {
                ted = "1";
            }

            int a;
            if (Code == null)
            {
                a = 0;
            }
            else
            {
                a = Code.Length;
            }

            for (int i = 0; i < a; i++)
            {
                if (Code[i] == code1)
                {
                    if (CodeT[i] == codeT || CodeT[i] == "0")
                    {
                        if (IsEdit[i] == 0.ToString() || IsEdit[i] == 3.ToString())
                        {
                            // Example: an existing Ted of "2" plus an added "1" gives "3". Both
                            // sides are parsed with the invariant culture.
                            float tt = float.Parse(Ted[i], CultureInfo.InvariantCulture);
                            float tt1 = float.Parse(ted, CultureInfo.InvariantCulture) + tt;
                            Ted[i] = tt1.ToString();
                            return;
                        }
                    }
                }
            }

            // a already equals Code.Length here when Code is non-null and 0 otherwise, so this
            // branch only restates it before one is added.
            if (a == 0)
            {
                a = 0;
            }
            else
            {
                a = Code.Length;
            }
            a++;
            // Each Array.Resize appends an empty slot, and retNewArray shifts everything right and
            // puts the new value first. The newest row is therefore at index 0 and is drawn at the
            // top.
            System.Array.Resize(ref Code, a);
            retNewArray(Code, code1);
            System.Array.Resize(ref Name, a);
            retNewArray(Name, name1);
            System.Array.Resize(ref Price, a);
            retNewArray(Price, price1);
            System.Array.Resize(ref Ted, a);
            retNewArray(Ted, ted);
            System.Array.Resize(ref CodeT, a);
            retNewArray(CodeT, "");
            System.Array.Resize(ref NameT, a);
            retNewArray(NameT, "");
            System.Array.Resize(ref PriceT, a);
            retNewArray(PriceT, "0");
            System.Array.Resize(ref Pr, a);
            retNewArray(Pr, "");
            System.Array.Resize(ref FoodType, a);
            retNewArray(FoodType, CurrentFoodType);
            System.Array.Resize(ref IsEdit, a);
            retNewArray(IsEdit, 0.ToString());
            System.Array.Resize(ref OldCode, a);
            retNewArray(OldCode, "");
            System.Array.Resize(ref OldTed, a);
            retNewArray(OldTed, "");
        }

        /// <summary>
        /// Shifts each element one slot to the right, overwriting the last slot, and stores insr at
        /// index 0. It changes inar in place and returns that same array. Example: [A, B, null]
        /// with C becomes [C, A, B].
        /// </summary>
        private string[] retNewArray(string[] inar, string insr)
        {
            for (int i = inar.Length - 2; i >= 0; --i)
            {
                inar[i + 1] = inar[i];
            }
            inar[0] = insr;
            return inar;
        }

        /// <summary>
        /// Redraws the whole order table from the parallel arrays and then refreshes the total.
        /// Rows get Ids 1..n with cells at the fixed offsets described at rowIndex. The row whose
        /// Code and CodeT match the arguments becomes selected and is scrolled into view.
        /// IsLoadFactor and IsFinishKalaEat stay false during the rebuild.
        /// </summary>
        private void retsvorderEats(string code, string codeT)
        {
            if (!IsFinishKalaEat)
            {
                return;
            }
            try
            {
                RunOnUiThread(() =>
                {
                    IsLoadFactor = false;
                    IsFinishKalaEat = false;

                    int margin = 3;
                    bool showPrice = ispr == "1";
                    float weight = 0;

                    LinearLayout llhead = (LinearLayout)FindViewById(Resource.Id.head1);
                    llhead.WeightSum = 10;

                    TextView oTozi1 = new TextView(this);
                    TextView ohTED = new TextView(this);
                    TextView ohn = new TextView(this);
                    TextView ohup = new TextView(this);
                    TextView ohprice = new TextView(this);

                    // The header is rebuilt every time, so its columns follow the current ispr.
                    if (llhead.ChildCount != 0)
                    {
                        llhead.RemoveAllViews();
                    }

                    #region head
                    oTozi1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                    oTozi1.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                    oTozi1.Text = "توضیحات";
                    oTozi1.SetTextColor(Color.Black);
                    oTozi1.SetBackgroundColor(new Color(3, 144, 252));
                    Java.Lang.Thread th = new Java.Lang.Thread(() =>
                    {
                        if (showPrice) weight = 3.5f; else weight = 5;
                        oTozi1.Gravity = GravityFlags.Center;
                        LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                weight);
                        par.RightMargin = margin;
                        if (showPrice) par.LeftMargin = margin;
                        oTozi1.LayoutParameters = par;
                    });
                    oTozi1.Post(th);

                    ohTED.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                    ohTED.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                    ohTED.Text = "تعداد";
                    ohTED.SetTextColor(Color.Black);
                    ohTED.SetBackgroundColor(new Color(3, 144, 252));
                    Java.Lang.Thread th1 = new Java.Lang.Thread(() =>
                    {
                        if (showPrice) weight = 0.5f; else weight = 1;
                        ohTED.Gravity = GravityFlags.Center;
                        LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                weight);
                        par.RightMargin = margin;
                        par.LeftMargin = margin;
                        ohTED.LayoutParameters = par;
                    });
                    ohTED.Post(th1);

                    ohn.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                    ohn.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                    ohn.Text = "شرح";
                    ohn.SetTextColor(Color.Black);
                    ohn.SetBackgroundColor(new Color(3, 144, 252));
                    Java.Lang.Thread th2 = new Java.Lang.Thread(() =>
                    {
                        if (showPrice) weight = 3; else weight = 4;
                        ohn.Gravity = GravityFlags.Center;
                        LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                weight);
                        par.LeftMargin = margin;
                        ohn.LayoutParameters = par;
                    });
                    ohn.Post(th2);

                    if (showPrice)
                    {
                        ohup.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        ohup.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        ohup.Text = "مبلغ";
                        ohup.SetTextColor(Color.Black);
                        ohup.SetBackgroundColor(new Color(3, 144, 252));
                        Java.Lang.Thread th3 = new Java.Lang.Thread(() =>
                        {
                            ohup.Gravity = GravityFlags.Center;
                            LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                    1);
                            par.RightMargin = margin;
                            par.LeftMargin = margin;
                            ohup.LayoutParameters = par;
                        });
                        ohup.Post(th3);
                        ohprice.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        ohprice.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        ohprice.Text = "قیمت کل";
                        ohprice.SetTextColor(Color.Black);
                        ohprice.SetBackgroundColor(new Color(3, 144, 252));
                        Java.Lang.Thread th4 = new Java.Lang.Thread(() =>
                        {
                            ohprice.Gravity = GravityFlags.Center;
                            LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent,
                                    2);
                            par.RightMargin = margin;
                            ohprice.LayoutParameters = par;

                        });
                        ohprice.Post(th4);
                    }
                    if (showPrice)
                    {
                        llhead.AddView(ohprice);
                        llhead.AddView(ohup);
                    }
                    llhead.AddView(oTozi1);
                    llhead.AddView(ohTED);
                    llhead.AddView(ohn);
                    #endregion

                    ResturantAndroid.Utility utility = new Utility();
                    int ii = 0;

                    ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                    TableLayout tl = new TableLayout(this);
                    tl.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    View vw0 = FindViewById(Resource.Id.views);
                    tl.Id = 0;

                    // Rows follow array order, so index 0, the newest item, is the top row with Id
                    // 1.
                    for (int a = 0; a < Code.Length; a++)
                    {
                        ii++;
                        TableRow oTr = new TableRow(this);
                        oTr.Id = ii;
                        oTr.WeightSum = 10;

                        Java.Lang.Thread th7 = new Java.Lang.Thread(() =>
                        {
                            // Each row is RowHeight plus 25 dp converted to pixels by
                            // utility.ConvertDpToPixels.
                            oTr.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, Common.ShareData.Setting.RowHeight + utility.ConvertDpToPixels(25));
                        });
                        oTr.Post(th7);

                        #region kala name
                        TextView oName = new TextView(this);
                        oName.Text = Name[a];
                        oName.SetTextColor(Color.Black);

                        oName.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        // With prices shown, names and descriptions drop to fontsize - 3 to fit
                        // five columns in the row.
                        if (showPrice)
                        {
                            oName.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 3);
                        }
                        else
                        {
                            oName.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        }
                        Java.Lang.Thread th5 = new Java.Lang.Thread(() =>
                        {
                            if (showPrice) weight = 3; else weight = 4;
                            oName.Gravity = GravityFlags.Center;
                            // Each cell takes its width from the matching header view when the
                            // posted runnable runs, plus the header's weight, so cells and headers
                            // share the same column split.
                            TableRow.LayoutParams pa = new TableRow.LayoutParams(ohn.Width, ViewGroup.LayoutParams.MatchParent, weight);
                            pa.LeftMargin = margin;
                            oName.LayoutParameters = pa;
                        });
                        oName.Post(th5);
                        #endregion

                        #region kala ted
                        TextView oTED = new TextView(this);
                        oTED.Text = Ted[a];
                        oTED.Id = ii + 1000;
                        oTED.SetTextColor(Color.Black);
                        oTED.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                        oTED.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        Java.Lang.Thread th6 = new Java.Lang.Thread(() =>
                        {
                            if (showPrice) weight = 0.5f; else weight = 1;
                            oTED.Gravity = GravityFlags.Center;
                            TableRow.LayoutParams pa = new TableRow.LayoutParams(ohTED.Width, ViewGroup.LayoutParams.MatchParent, weight);
                            pa.RightMargin = margin;
                            pa.LeftMargin = margin;
                            oTED.LayoutParameters = pa;
                        });
                        oTED.Post(th6);
                        #endregion

                        #region desc
                        TextView oDesc = new TextView(this);
                        if (NameT != null)
                        {
                            oDesc.Text = NameT[a];
                        }
                        else
                        {
                            oDesc.Text = "";
                        }
                        oDesc.Id = ii + 2000;

                        oDesc.SetTextColor(Color.Black);
                        oDesc.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);

                        if (showPrice)
                        {
                            oDesc.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 3);
                        }
                        else
                        {
                            oDesc.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                        }

                        Java.Lang.Thread th8 = new Java.Lang.Thread(() =>
                        {
                            if (showPrice) weight = 3.5f; else weight = 5;
                            oDesc.Gravity = GravityFlags.Center;
                            TableRow.LayoutParams pa = new TableRow.LayoutParams(oTozi1.Width, ViewGroup.LayoutParams.MatchParent, weight);
                            pa.RightMargin = margin;
                            if (showPrice) pa.LeftMargin = margin;
                            oDesc.LayoutParameters = pa;
                        });
                        oDesc.Post(th8);
                        #endregion

                        if (showPrice)
                        {
                            #region Up
                            TextView oup = new TextView(this);
                            oup.Text = Price[a];
                            oup.Id = ii + 3000;

                            oup.SetTextColor(Color.Black);
                            oup.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                            oup.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 1);
                            Java.Lang.Thread th10 = new Java.Lang.Thread(() =>
                            {
                                oup.Gravity = GravityFlags.Center;
                                TableRow.LayoutParams pa2 = new TableRow.LayoutParams(ohup.Width, ViewGroup.LayoutParams.MatchParent, 1);
                                pa2.RightMargin = margin;
                                pa2.LeftMargin = margin;
                                oup.LayoutParameters = pa2;
                            });
                            oup.Post(th10);
                            #endregion

                            #region oprice
                            TextView opri = new TextView(this);
                            opri.Id = ii + 4000;

                            if (Price[a] != "" & Ted[a] != "")
                            {
                                // Line total = the Int64 unit price × the float count. Example:
                                // 12000 × 1.5 gives 18000.
                                opri.Text = ((Convert.ToInt64(Price[a])) * float.Parse(Ted[a], CultureInfo.InvariantCulture)).ToString();
                            }
                            else
                            {
                                opri.Text = "0";
                            }

                            opri.SetTextColor(Color.Black);
                            opri.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);

                            opri.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize);

                            Java.Lang.Thread th11 = new Java.Lang.Thread(() =>
                            {
                                opri.Gravity = GravityFlags.Center;
                                TableRow.LayoutParams pa2 = new TableRow.LayoutParams(ohprice.Width, ViewGroup.LayoutParams.MatchParent, 2);
                                pa2.RightMargin = margin;
                                opri.LayoutParameters = pa2;
                            });
                            opri.Post(th11);
                            #endregion

                            oTr.AddView(opri);
                            oTr.AddView(oup);
                        }
                        oTr.AddView(oDesc);
                        oTr.AddView(oTED);
                        oTr.AddView(oName);

                        oTr.Clickable = true;
                        oTr.Click += (s, e) =>
                        {

                            // A tap greys every row by Id 1..Code.Length, then selects this row by
                            // storing its Id in rowIndex.
                            for (int i = 1; i <= Code.Length; i++)
                            {
                                tl.FindViewById(i).SetBackgroundColor(new Color(200, 200, 200));
                            }
                            rowIndex = oTr.Id;
                            oTr.SetBackgroundColor(new Color(157, 187, 224));

                        };
                        // When several rows match, the last one wins the initial selection.
                        if (Code[a] == code && CodeT[a] == codeT)
                        {
                            oTr.SetBackgroundColor(new Color(157, 187, 224));
                            rowIndex = oTr.Id;
                        }

                        tl.AddView(oTr);

                        View separator = new View(this);
                        separator.SetBackgroundColor(new Color(219, 219, 219));
                        tl.AddView(separator);
                    }
                    sv.RemoveAllViews();
                    TextView ttview1 = (TextView)FindViewById(Resource.Id.txtsum);
                    // The total is blanked here and recomputed by calTotapPrice after the rebuild.
                    ttview1.Text = "";
                    sv.AddView(tl);


                    // Posted so it runs after the new table is attached. It greys all rows,
                    // highlights the first row whose Code equals code, and scrolls to it. If no
                    // row matches, i5 ends at Code.Length, no view has Id Code.Length + 1, and
                    // nothing is highlighted or scrolled.
                    Java.Lang.Thread th9 = new Java.Lang.Thread(() =>
                    {
                        if (sv.ChildCount == 0 || Code == null)
                        {
                            IsLoadFactor = true;
                            IsFinishKalaEat = true;
                            return;
                        }
                        int i5 = 0;
                        TableLayout tl1 = (TableLayout)sv.FindViewById(0);
                        i5 = 1;
                        for (; i5 <= Code.Length; i5++)
                        {
                            if (tl.FindViewById(i5) != null)
                            {
                                tl.FindViewById(i5).SetBackgroundColor(new Color(200, 200, 200));
                            }
                        }

                        i5 = 0;
                        for (; i5 < Code.Length; i5++)
                        {
                            if (Code[i5] == code)
                            {
                                break;
                            }
                        }
                        if (tl1.FindViewById(i5 + 1) != null)
                        {
                            tl1.FindViewById(i5 + 1).SetBackgroundColor(new Color(157, 187, 224));
                            // Scroll offset = RowHeight × index + separator height × (index - 1).
                            // Example: RowHeight 60, a separator height of 2 and the third row
                            // (index 2) give 120 + 2 = 122.
                            i5 = Common.ShareData.Setting.RowHeight * (i5) + ((i5 - 1) * vw0.Height);
                            sv.ScrollTo(0, i5);
                        }

                    });
                    sv.PostDelayed(th9, 0);
                    IsLoadFactor = true;
                    IsFinishKalaEat = true;
                });
                // On the UI thread RunOnUiThread runs the body at once, so calTotapPrice sees the
                // same arrays the table was drawn from.
                calTotapPrice();
            }
            catch
            {
                IsLoadFactor = true;
                IsFinishKalaEat = true;
            }

        }

        /// <summary>
        /// Sums unit price × count over the rows, scales by eatservice minus takhfif percent, adds
        /// maliat percent of the result, rounds to a whole number and writes it to txtsum with
        /// thousands separators. Rows with an empty price or count are skipped. Example: 12000 × 2
        /// = 24000; eatservice 10 and takhfif 5 give ×1.05 ≈ 25200; maliat 9 adds ≈ 2268; the
        /// result shows as "27,468".
        /// </summary>
        private void calTotapPrice()
        {
            float TotPrice = 0;
            for (int i = 0; i < Price.Length; i++)
            {
                if (Price[i] != "" & Ted[i] != "")
                {
                    TotPrice += (Convert.ToInt64(Price[i])) * float.Parse(Ted[i], CultureInfo.InvariantCulture);
                }
            }
            var takhEat = 1 + ((float)(eatservice - takhfif) / 100);

            TotPrice = TotPrice * takhEat;
            var maliat1 = TotPrice * maliat / 100;
            // Convert.ToInt64 rounds to the nearest whole number (ties to even) before the value
            // is stored back into the float.
            TotPrice = Convert.ToInt64(TotPrice + maliat1);

            TextView t1 = (TextView)FindViewById(Resource.Id.txtsum);
            if (TotPrice.ToString().Contains('.'))
            {
                var integerPart = Convert.ToInt64(TotPrice.ToString().Split('.')[0]);
                // A total whose integer part is 0 leaves txtsum as it was, which is blank right
                // after retsvorderEats.
                if (integerPart != 0)
                    t1.Text = integerPart.ToString("#,##0") + "." + TotPrice.ToString().Split('.')[1];
            }
            else
            {
                var integerPart = Convert.ToInt64(TotPrice.ToString());
                if (integerPart != 0)
                    t1.Text = integerPart.ToString("#,##0");
            }
        }

        /// <summary>
        /// Requests the stored order FactorNum when the network check passes. finishTread stays
        /// false until tc_retFactors handles the reply.
        /// </summary>
        private void retFactors(string FN)
        {
            if (!chkWiFiState())
            {
                return;
            }

            finishTread = false;
            tc.retFactorsAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, FN, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            tc.retFactorsCompleted += tc_retFactors;
        }

        /// <summary>
        /// Turns the returned order into the parallel arrays, derives each row's IsEdit, draws the
        /// table, and fills the customer fields. It checks the table's reservation for Kind 2 and
        /// 3, shows the server's total and finally builds the menu. An empty reply, or one without
        /// codes, disables the editing buttons and builds only the menu.
        /// </summary>
        private void tc_retFactors(object sender, localhost.retFactorsCompletedEventArgs e)
        {
            if (e.IsEmpty == "1")
            {
                finishTread = true;
                inActiveButtons();
                loadPage3();

                return;
            }
            if (e.Code1 == null)
            {
                finishTread = true;
                inActiveButtons();
                loadPage3();
                return;
            }

            SalaonRecordId = e.RecordId;
            if (e.Takhfif != null & e.Takhfif != "")
            {
                takhfif = Convert.ToInt32(e.Takhfif);
            }
            // Every per-row array is sized from e.Code1, and the other reply arrays are read at
            // the same indexes.
            int j = e.Code1.Length;

            Code = new string[j];
            Name = new string[j];
            Price = new string[j];
            OldTed = new string[j];
            OldCode = new string[j];
            OOldTed = new string[j];
            OOldCode = new string[j];
            Ted = new string[j];
            CodeT = new string[j];
            NameT = new string[j];
            PriceT = new string[j];
            Pr = new string[j];
            FoodType = new string[j];
            IsEdit = new string[j];
            for (int i = 0; i < j; i++)
            {
                Code[i] = e.Code1[i];
                OldCode[i] = Code[i];
                OOldCode[i] = Code[i];
                Name[i] = e.Name1[i];
                Price[i] = e.Price[i];
                // An empty or null price falls back to the local KalaToleed price through
                // retUnitPrice, which gives "0" when none is found.
                if (Price[i] == "" | Price[i] == null)
                {
                    Price[i] = retUnitPrice(Code[i]);
                }
                Ted[i] = e.Ted[i];
                OldTed[i] = e.Ted[i];
                OOldTed[i] = e.Ted[i];
                CodeT[i] = e.CodeT[i];
                NameT[i] = e.NameT[i];
                PriceT[i] = e.PriceT[i];
                Pr[i] = e.Pr[i];
                FoodType[i] = e.FoodType[i];

                // A Kind 1 screen, or a row whose Pr is empty or "0", gives IsEdit "0". Other rows
                // get a code from Kind, PrintMode, PdaEditeFac and ChangeAllGarson, and later
                // assignments in each branch override earlier ones.
                if (Kind == 1 || Pr[i] == "" || Pr[i] == "0")
                {
                    IsEdit[i] = 0.ToString();
                }
                else if (Kind == 2)
                {
                    if (PrintMode == 2.ToString())
                    {
                        IsEdit[i] = 2.ToString();
                    }
                    else
                    {
                        IsEdit[i] = 1.ToString();
                    }

                    if (PrintMode == 2.ToString())
                    {
                        if (CodeT[i] != null || CodeT[i] != "")
                        {
                            IsEdit[i] = 3.ToString();
                        }
                    }

                    // When PdaEditeFac is "0", these two checks settle the value: "0" with
                    // PrintMode "2", otherwise "2".
                    if (PdaEditeFac == "0")
                    {
                        if (PrintMode == 2.ToString())
                        {
                            IsEdit[i] = 0.ToString();
                        }
                    }

                    if (PdaEditeFac == "0")
                    {
                        if (PrintMode != 2.ToString())
                        {
                            IsEdit[i] = 2.ToString();
                        }
                    }
                }
                else
                {
                    // For Kinds other than 1 and 2, ChangeAllGarson "0" makes every loaded row
                    // "1"; any other value follows the same steps as Kind 2.
                    if (ChangeAllGarson == "0")
                    {
                        IsEdit[i] = "1";
                    }
                    else
                    {
                        if (PrintMode == 2.ToString())
                        {
                            IsEdit[i] = "2";
                        }
                        else
                        {
                            IsEdit[i] = "1";

                        }
                        if (PrintMode == 2.ToString())
                        {
                            if (CodeT[i] != null || CodeT[i] != "")
                            {
                                IsEdit[i] = 3.ToString();
                            }
                        }
                        if (PdaEditeFac == "0")
                        {
                            if (PrintMode == 2.ToString())
                            {
                                IsEdit[i] = 0.ToString();
                            }
                        }

                        if (PdaEditeFac == "0")
                        {
                            if (PrintMode != 2.ToString())
                            {
                                IsEdit[i] = 2.ToString();
                            }
                        }
                    }
                }
            }

            // The table is drawn with the first row selected before the customer fields are
            // filled.
            retsvorderEats(Code[0], CodeT[0]);

            if (e.Nafarat != "")
            {
                EditText nafaratsise = (EditText)FindViewById(Resource.Id.nafarsize);
                nafaratsise.Text = e.Nafarat;
            }

            if (e.CusCode != "")
            {
                EditText cucode = (EditText)FindViewById(Resource.Id.cucode);
                cucode.Text = e.CusCode;
            }

            if (e.CusName != "")
            {
                EditText cuname = (EditText)FindViewById(Resource.Id.cuname);
                cuname.Text = e.CusName;
            }

            if (e.Mobile != "")
            {
                EditText cumobile = (EditText)FindViewById(Resource.Id.resdesc1);
                cumobile.Text = e.Mobile;
            }
            finishTread = true;

            if (Kind == 2 || Kind == 3)
            {
                chkReservation(TableNo);
            }

            TextView t = (TextView)FindViewById(Resource.Id.txtsum);
            string q = "0";
            // The label then shows the server's total, replacing the value calTotapPrice computed.
            // Example: "1234567.5" shows as "1,234,567.5". An integer part of 0 leaves the label
            // unchanged.
            if (e.TotalPrice != "")
            {
                q = e.TotalPrice;
            }

            if (q.Contains('.'))
            {
                var integerPart = Convert.ToInt64(q.Split('.')[0]);
                if (integerPart != 0)
                    t.Text = integerPart.ToString("#,##0") + "." + q.Split('.')[1];
            }
            else
            {
                var integerPart = Convert.ToInt64(q);
                if (integerPart != 0)
                    t.Text = integerPart.ToString("#,##0");
            }


            Button savefac = base.FindViewById<Button>(Resource.Id.btnsavetemp);
            // FlagPda "3" shows the temp-save button for this order, overriding the visibility
            // retIsShowPriceTempSave chose.
            if (e.FlagPda == "3")
            {
                savefac.Visibility = ViewStates.Visible;
            }
            else
            {
                savefac.Visibility = ViewStates.Gone;
            }

            // loadPage3 comes last, after the order arrays exist, so group taps can add to them.
            loadPage3();
        }

        /// <summary>
        /// Returns the Price of code from the local KalaToleed table as text, or "0" when the
        /// database file or the row is missing.
        /// </summary>
        private string retUnitPrice(string code)
        {
            string DataBaseName = "resturant.db3";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
            bool exists = File.Exists(pathTolocalDataBase);
            if (!exists)
            {
                return "0";
            }
            SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
            try
            {
                dbconnection.Open();

                String Query = "select Price from KalaToleed where code=@code";
                SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                dbcmd.Parameters.Add(new SqliteParameter("@code", code));
                dbcmd.CommandType = System.Data.CommandType.Text;
                SqliteDataReader sdr = dbcmd.ExecuteReader();
                if (!sdr.Read())
                {
                    sdr.Close();
                    sdr.Dispose();
                    return "0";
                }
                else
                {
                    return Convert.ToString(sdr["Price"]);
                }
            }
            finally
            {
                if (dbconnection.State != System.Data.ConnectionState.Closed)
                {
                    dbconnection.Close();
                }
                dbconnection.Dispose();
            }
        }

        /// <summary>
        /// Requests the table list for userId when the network check passes; tc_retMiz fills the
        /// spinner.
        /// </summary>
        private void loadMiz()
        {
            if (!chkWiFiState())
            {
                return;
            }

            tc.retMizAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, userId, null, null, null);
            tc.retMizCompleted += tc_retMiz;

        }

        /// <summary>
        /// Fills the table spinner. Position 0 shows the mizName label text, with DBMIZCode[0] =
        /// TableNo. Each other returned table is added at the next position, with its code at the
        /// same index of DBMIZCode. After the try, it releases finishTread and requests the stock
        /// flags through loadKiuskFlag.
        /// </summary>
        private void tc_retMiz(object sender, localhost.retMizCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    finishTread = false;
                    if (e.IsEmpty == "1")
                    {
                        finishTread = true;
                        return;
                    }
                    // One extra slot is reserved for the current table at index 0. An empty reply
                    // leaves the spinner unchanged.
                    int i = e.MizCode.Length + 1;
                    DBMIZCode = new String[i];
                    ArrayAdapter<string> aar = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    Spinner s11 = base.FindViewById<Spinner>(Resource.Id.restabspinner);
                    s11.Adapter = aar;
                    i = 1;
                    DBMIZCode[0] = TableNo;
                    TextView t1 = (TextView)FindViewById(Resource.Id.mizName);
                    aar.Add(t1.Text);
                    for (int a = 0; a < e.MizCode.Length; a++)
                    {
                        // The current table is skipped in the loop because it already holds
                        // position 0.
                        if (e.MizCode[a] != TableNo)
                        {
                            DBMIZCode[i] = e.MizCode[a];
                            aar.Insert(e.MizName[a], i);
                            i++;
                        }
                    }
                    // Removes the first entry whose text is empty, which is position 0 when
                    // mizName has no text yet.
                    aar.Remove("");
                    s11.SetSelection(-1);
                    finishTread = true;
                });
            }
            catch (Exception exception)
            {
                {
                    finishTread = true;
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetMessage(MiddleExeption.PushExeption(exception));
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                    alert.SetNeutralButton("قبول", (y, eb) =>
                    {
                        alert.Dispose();
                    });

                    alert.Show();
                }
            }
            // These lines run after the try on every reply, so finishTread is released and the
            // stock flags are requested even when the spinner was not rebuilt.
            finishTread = true;
            loadKiuskFlag();
        }

        /// <summary>
        /// Handles the result of both kinds of save. Code "1" is success. Every other code closes
        /// the progress dialog and shows a message, unless the dialog is already closed; in that
        /// case the counter is reset and the handler returns silently.
        /// </summary>
        private void tc_saveFactorCompleted(object sender, localhost.saveFactorCompletedEventArgs e)
        {
            // Calls after the counter passes 1 are ignored; each error path sets it back to 0.
            if (SavedFactorCount > 1)
            {
                return;
            }
            SavedFactorCount++;
            try
            {
                RunOnUiThread(() =>
                {
                    finishTread = true;
                    string strMessage = e.Result;
                    string recName = "";
                    int i2;
                    // The result may end with ";;;" and an item name, which is split off into
                    // recName for code "8". Example: "8;;;X" gives strMessage "8" and recName "X".
                    if (strMessage.Contains(";;;"))
                    {
                        i2 = strMessage.IndexOf(";;;");
                        recName = strMessage.Substring(i2 + 3);
                        strMessage = strMessage.Substring(0, i2);
                    }
                    switch (strMessage)
                    {
                        case "":
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert.SetMessage(" خطا در عملیات با پشتیبانی نرم افزار تماس بگیرید");
                            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert.Dispose();
                            });

                            alert.Show();
                            SavedFactorCount = 0;
                            break;
                        case "0":
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert1.SetMessage("خطا در عملیات");
                            alert1.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert1.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert1.Dispose();
                            });

                            alert1.Show();
                            SavedFactorCount = 0;
                            break;
                        case "1":
                            #region ret DB

                            // On success, the Bijak value in Service decides printing: "2" prints
                            // the receipt through printBijack after FactorNum takes the new number
                            // e.FacNo.
                            string bijak = "";
                            string DataBaseName = "resturant.db3";
                            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
                            bool exists = File.Exists(pathTolocalDataBase);
                            if (!exists)
                            {
                                return;
                            }
                            SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
                            try
                            {
                                dbconnection.Open();

                                string Query = "select Bijak from Service";
                                SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                                dbcmd.CommandType = System.Data.CommandType.Text;
                                SqliteDataReader sdr = dbcmd.ExecuteReader();
                                if (!sdr.Read())
                                {
                                    finishTread = true;
                                    sdr.Close();
                                    sdr.Dispose();
                                    // This break leaves the switch once the finally block has
                                    // closed the connection, skipping the print and the closing
                                    // steps below.
                                    break;
                                }
                                bijak = Convert.ToString(sdr["Bijak"]);
                                sdr.Close();
                                sdr.Dispose();
                            }
                            finally
                            {
                                if (dbconnection.State != System.Data.ConnectionState.Closed)
                                {
                                    dbconnection.Close();
                                }
                                dbconnection.Dispose();
                            }

                            #endregion
                            FactorNum = e.FacNo;
                            if (bijak == "2")
                            {
                                printBijack();
                            }

                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            finishTread = true;
                            // Unless IsShowPageList is "2", the activity finishes. Otherwise the
                            // order is cleared in place and FactorNum becomes "0".
                            if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList != "2")
                            {
                                try
                                {
                                    Finish();
                                }
                                catch (Exception exception1)
                                {
                                    ShowMessage(MiddleExeption.PushExeption(exception1));
                                }

                                return;
                            }
                            ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                            sv.RemoveAllViews();
                            TextView tt = (TextView)FindViewById(Resource.Id.txtsum);
                            tt.Text = "";
                            IsRun = false;
                            Code = null;
                            Name = null;
                            Ted = null;
                            Pr = null;
                            CodeT = null;
                            NameT = null;
                            PriceT = null;
                            FoodType = null;
                            IsEdit = null;
                            FactorNum = "0";
                            break;
                        case "2":
                            AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert2.SetMessage("شماره میز، مقداردهی نشده است");
                            alert2.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert2.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert2.Dispose();
                            });

                            alert2.Show();

                            SavedFactorCount = 0;
                            break;
                        case "3":
                            AlertDialog.Builder alert3 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert3.SetMessage("فاکتور، قبلا چاپ شده است");
                            alert3.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert3.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert3.Dispose();
                            });

                            alert3.Show();
                            SavedFactorCount = 0;
                            break;
                        case "4":
                            AlertDialog.Builder alert4 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert4.SetMessage("میز، قبلا اشغال شده است");
                            alert4.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert4.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert4.Dispose();
                            });

                            alert4.Show();
                            SavedFactorCount = 0;
                            break;
                        case "5":
                            AlertDialog.Builder alert5 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert5.SetMessage("فاکتور، مقدار دهی نشده است");
                            alert5.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert5.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert5.Dispose();
                            });

                            alert5.Show();
                            SavedFactorCount = 0;
                            break;
                        case "6":
                            AlertDialog.Builder alert6 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert6.SetMessage("فاکتور قبلا توسط کاربر دیگری باز شده است");
                            alert6.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert6.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert6.Dispose();
                            });

                            alert6.Show();
                            SavedFactorCount = 0;
                            break;
                        case "7":
                            AlertDialog.Builder alert7 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            // The code itself is appended to the message.
                            alert7.SetMessage(" خطا در عملیات با پشتیبانی نرم افزار تماس بگیرید کد خطا " + strMessage);
                            alert7.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert7.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert7.Dispose();
                            });

                            alert7.Show();
                            finishTread = true;
                            SavedFactorCount = 0;
                            break;
                        case "8":
                            AlertDialog.Builder alert8 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert8.SetMessage("کالای " + recName + " موجودی ندارد");
                            alert8.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert8.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert8.Dispose();
                            });

                            alert8.Show();
                            SavedFactorCount = 0;
                            break;
                        case "9":
                            AlertDialog.Builder alert9 = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            alert9.SetMessage("امکان ویرایش به علت عدم پردازش در سرور وجود ندارد");
                            alert9.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            alert9.SetNeutralButton("قبول", (x, ex) =>
                            {
                                alert9.Dispose();
                            });

                            alert9.Show();
                            SavedFactorCount = 0;
                            break;
                        default:
                            AlertDialog.Builder aler = new AlertDialog.Builder(this);
                            if (!_progressDialog.IsShowing)
                            {
                                SavedFactorCount = 0;
                                return;
                            }
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();
                            aler.SetMessage(strMessage);
                            aler.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                            aler.SetNeutralButton("قبول", (x, ex) =>
                            {
                                aler.Dispose();
                            });

                            aler.Show();
                            SavedFactorCount = 0;
                            break;
                    }

                });
            }
            catch (Exception exe)
            {
                {
                    _progressDialog.Hide();
                    _progressDialog.Dismiss();
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetMessage(" خطادر ثبت فاکتور  " + exe.Message);
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                    alert.SetNeutralButton("قبول", (x, ex) =>
                    {
                        alert.Dispose();
                    });

                    alert.Show();
                }

                finishTread = true;
                SavedFactorCount = 0;
            }
        }

        /// <summary>
        /// Keys are refused while IsRun is set. Back asks for confirmation. Yes finishes the
        /// activity, or, with IsShowPageList "2", opens Activity1 with SingleTop and then finishes.
        /// The key is still passed to base.OnKeyDown after the dialog is shown.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (IsRun)
            {
                return false;
            }
            if (keyCode == Keycode.Back)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetMessage("آيا مایل به خروج هستيد؟");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                alert.SetNegativeButton("خير", (object a, DialogClickEventArgs eb) =>
                {
                    alert.Dispose();
                    IsRun = false;
                });

                alert.SetPositiveButton("بله", (object a, DialogClickEventArgs eb) =>
                {
                    alert.Dispose();
                    if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList != "2")
                    {
                        Finish();
                        return;
                    }
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(ResturantAndroid.Activity1));
                    intent.AddFlags(ActivityFlags.SingleTop);
                    StartActivity(intent);
                    this.Finish();
                });
                alert.Show();

            }
            IsRun = false;
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Reads the first Service row into the settings fields used for validation, IsEdit and
        /// pricing. A missing database disables the editing buttons. An empty table disables them
        /// and also calls setExtra. VisiKeyPPC "1" calls setExtra as well. setExtra returns without
        /// change while IsLoadFactor is false, which is the case when this runs from the first
        /// tc_retMizName call.
        /// </summary>
        private void retTableFactor()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    string DataBaseName = "resturant.db3";
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
                    bool exists = File.Exists(pathTolocalDataBase);
                    if (!exists)
                    {
                        finishTread = true;
                        inActiveButtons();
                        return;
                    }
                    SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
                    try
                    {
                        dbconnection.Open();

                        string Query = "select * from Service";
                        SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                        dbcmd.CommandType = System.Data.CommandType.Text;
                        SqliteDataReader sdr = dbcmd.ExecuteReader();
                        if (!sdr.Read())
                        {
                            finishTread = true;
                            sdr.Close();
                            sdr.Dispose();
                            setExtra();
                            inActiveButtons();
                            return;
                        }
                        String visiKeyPpc = sdr["VisiKeyPPC"].ToString();
                        PdaNafarat = sdr["PdaNafarat"].ToString();
                        ENecessaryCustomer = sdr["NecessaryCustomer"].ToString();
                        DotinQuantity = sdr["DotinQuantity"].ToString();
                        PdaEditeFac = sdr["PdaEditeFac"].ToString();
                        ChangeAllGarson = sdr["ChangeAllGarson"].ToString();
                        PrintMode = sdr["PrintMode"].ToString();
                        // Both go through Convert.ToInt32, so the service and tax values are whole
                        // percentages.
                        eatservice = Convert.ToInt32(sdr["Price"]);
                        maliat = Convert.ToInt32(sdr["Maliat"]);
                        HasCheckAmount = sdr["HasCheckAmount"].ToString();
                        IsOrderPrint = sdr["IsOrderPrint"].ToString();

                        // The reader is closed before setExtra, and the finally block then closes
                        // the connection.
                        if (visiKeyPpc == "1")
                        {
                            sdr.Close();
                            sdr.Dispose();
                            setExtra();
                            return;
                        }
                        sdr.Close();
                        sdr.Dispose();
                    }
                    finally
                    {
                        if (dbconnection.State != System.Data.ConnectionState.Closed)
                        {
                            dbconnection.Close();
                        }
                        dbconnection.Dispose();
                    }


                });
            }
            catch
            {
                finishTread = true;
                inActiveButtons();
            }
        }

        private void buttonextra_Click(object sender, EventArgs e)
        {
            setExtra();
        }

        /// <summary>
        /// Swaps the two extra panels. When ressettextra is hidden, it takes ressettextra1's height
        /// and is shown, ressettextra1 is hidden with zero width, and the manual-entry, customer,
        /// guest and table fields get the file's font. Otherwise ressettextra1 is shown again at
        /// ressettextra's height. It is ignored until the order is loaded or while another action
        /// runs.
        /// </summary>
        private void setExtra()
        {
            if (!IsLoadFactor)
            {

                return;
            }
            if (IsRun)
            {
                return;
            }

            IsRun = true;
            LinearLayout Lshowhide2 = (LinearLayout)FindViewById(Resource.Id.ressettextra1);
            LinearLayout Lshowhide = (LinearLayout)FindViewById(Resource.Id.ressettextra);
            if (Lshowhide.Visibility == ViewStates.Invisible)
            {

                Java.Lang.Thread th = new Java.Lang.Thread(() =>
                {
                    int h = Lshowhide2.Height;
                    Lshowhide.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, h);
                    Lshowhide2.LayoutParameters = new LinearLayout.LayoutParams(0, h);
                });
                Lshowhide.Post(th);

                Lshowhide.Visibility = ViewStates.Visible;
                Lshowhide2.Visibility = ViewStates.Invisible;


                EditText txtname1 = (EditText)FindViewById(Resource.Id.manualname);
                txtname1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                txtname1.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);
                txtname1.RequestFocus();

                EditText manualprice = (EditText)FindViewById(Resource.Id.manualprice);
                manualprice.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                manualprice.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                TextView lbl33 = (TextView)FindViewById(Resource.Id.manualprice1);
                lbl33.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                lbl33.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                TextView manualname1 = (TextView)FindViewById(Resource.Id.manualname1);
                manualname1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                manualname1.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                EditText cucode = (EditText)FindViewById(Resource.Id.cucode);
                cucode.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                cucode.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                EditText cuname = (EditText)FindViewById(Resource.Id.cuname);
                cuname.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                cuname.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                TextView cucodename = (TextView)FindViewById(Resource.Id.cucodename);
                cucodename.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                cucodename.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                EditText nafarsise = (EditText)FindViewById(Resource.Id.nafarsize);
                nafarsise.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                nafarsise.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                TextView nafarsizeName = (TextView)FindViewById(Resource.Id.nafarsizeName);
                nafarsizeName.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                nafarsizeName.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                TextView resname = (TextView)FindViewById(Resource.Id.resname);
                resname.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                resname.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize + 1);

                Spinner restabspinner = (Spinner)FindViewById(Resource.Id.restabspinner);
                restabspinner.SetBackgroundColor(Color.Gray);

                EditText resdesc1 = (EditText)FindViewById(Resource.Id.resdesc1);
                resdesc1.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
                resdesc1.SetTextSize(Android.Util.ComplexUnitType.Pt, 10);

                // On devices matched by these PosConnect checks, the four rows are set to a fixed
                // height of 85 pixels.
                if (PosConnect.LorranexPos.IsLorranex(this) || PosConnect.LorranexPos.IsSolrirexDevice || PosConnect.LorranexPos.IsNovin)
                {
                    LinearLayout txtname = (LinearLayout)FindViewById(Resource.Id.txtname);
                    LinearLayout txtcardno = (LinearLayout)FindViewById(Resource.Id.txtcardno);
                    LinearLayout broawsen = (LinearLayout)FindViewById(Resource.Id.broawsen);
                    LinearLayout txtdate = (LinearLayout)FindViewById(Resource.Id.txtdate);
                    txtname.LayoutParameters.Height = 85;
                    txtcardno.LayoutParameters.Height = 85;
                    broawsen.LayoutParameters.Height = 85;
                    txtdate.LayoutParameters.Height = 85;
                }
            }
            else
            {
                Java.Lang.Thread th = new Java.Lang.Thread(() =>
                {
                    int h = Lshowhide.Height;
                    Lshowhide2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, h);
                });
                Lshowhide2.Post(th);
                Lshowhide.Visibility = ViewStates.Invisible;
                Lshowhide2.Visibility = ViewStates.Visible;

            }

            IsRun = false;
        }

        /// <summary>
        /// Returns false when the item's KiuskFlag is anything but "0", and true when the database
        /// file or the item is missing. tc_KiuskFlag sets the flags from the server's list, and
        /// retArrays uses the result to show the stock warning.
        /// </summary>
        private bool IsExistAmount(string Code)
        {
            string DataBaseName = "resturant.db3";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
            bool exists = File.Exists(pathTolocalDataBase);
            if (!exists)
            {
                return true;
            }

            bool returnValue = true;

            SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
            try
            {
                dbconnection.Open();

                var strSql = "select KiuskFlag from KalaToleed where Code = @Code";
                SqliteCommand dbcmd = new SqliteCommand(strSql, dbconnection);
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.Parameters.Add(new SqliteParameter("@CODE", Code));
                SqliteDataReader sdr = dbcmd.ExecuteReader();
                if (!sdr.Read())
                {
                    sdr.Close();
                    sdr.Dispose();
                    return true;
                }

                String kiuek = sdr["KiuskFlag"].ToString();
                if (kiuek != "0")
                {
                    returnValue = false;
                }
                sdr.Close();
                sdr.Dispose();

            }
            finally
            {
                if (dbconnection.State != System.Data.ConnectionState.Closed)
                {
                    dbconnection.Close();
                }
                dbconnection.Dispose();
            }

            return returnValue;
        }

        /// <summary>
        /// Requests the list of flagged item codes; tc_KiuskFlag writes them into the local table.
        /// </summary>
        private void loadKiuskFlag()
        {
            tc.retKiuskFlagAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, null, null);
            tc.retKiuskFlagCompleted += tc_KiuskFlag;
        }

        /// <summary>
        /// Resets KiuskFlag to 0 on every KalaToleed row, then sets it to 1 for each code in the
        /// reply, each update in its own committed transaction. An empty reply or a null code list
        /// leaves the flags unchanged.
        /// </summary>
        private void tc_KiuskFlag(object sender, localhost.retKiuskFlagCompletedEventArgs e)
        {
            string DataBaseName = "resturant.db3";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
            bool exists = File.Exists(pathTolocalDataBase);
            if (!exists)
            {
                return;
            }
            try
            {
                RunOnUiThread(() =>
                {

                    if (e.IsEmpty == "1")
                    {
                        return;
                    }

                    if (e.Code1 == null)
                    {
                        return;
                    }
                    string sql;
                    SqliteCommand dbcmd;

                    SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
                    try
                    {
                        dbconnection.Open();

                        SqliteTransaction transaction = dbconnection.BeginTransaction();
                        sql = "update KalaToleed set KiuskFlag =0";
                        dbcmd = new SqliteCommand() { Connection = dbconnection, CommandText = sql, CommandType = System.Data.CommandType.Text };
                        dbcmd.ExecuteNonQuery();
                        dbcmd.Dispose();
                        transaction.Commit();


                        sql = "update KalaToleed set KiuskFlag =1 where Code=@CODE";
                        for (int a = 0; a < e.Code1.Length; a++)
                        {
                            transaction = dbconnection.BeginTransaction();
                            dbcmd = new SqliteCommand() { Connection = dbconnection, CommandText = sql, CommandType = System.Data.CommandType.Text };
                            dbcmd.Parameters.Add(new SqliteParameter("@CODE", e.Code1[a]));
                            dbcmd.ExecuteNonQuery();
                            dbcmd.Dispose();
                            transaction.Commit();
                        }

                    }
                    finally
                    {
                        if (dbconnection.State != System.Data.ConnectionState.Closed)
                        {
                            dbconnection.Close();
                        }
                        dbconnection.Dispose();
                    }

                });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Requests the reservation state of table code when the network is up and nothing is
        /// pending.
        /// </summary>
        private void chkReservation(string code)
        {
            if (!chkWiFiState())
            {
                return;
            }

            if (!finishTread)
            {
                return;
            }

            finishTread = false;
            tc.retMizReservationAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, code);
            tc.retMizReservationCompleted += tc_retMizReservation;
        }

        /// <summary>
        /// Writes a reserved-table notice into lblerror when the result is true. Either way
        /// finishTread is released.
        /// </summary>
        private void tc_retMizReservation(object sender, localhost.retMizReservationCompletedEventArgs e)
        {
            TextView texterror = (TextView)FindViewById(Resource.Id.lblerror);
            texterror.SetTypeface(font, Android.Graphics.TypefaceStyle.Normal);
            texterror.SetTextSize(Android.Util.ComplexUnitType.Pt, fontsize - 1);
            if (e.Result)
            {
                finishTread = true;
                texterror.Text = "ميز رزو شده است";
                return;
            }
            finishTread = true;
        }

        /// <summary>
        /// Shows the table name. On the first call only, it loads the Service settings and then the
        /// content by Kind. Kind 1 builds the menu and marks the order loaded. Kinds 2 to 4 fetch
        /// the stored order FactorNum; Kind 3 with ChangeAllGarson "0", and Kind 4, also disable
        /// the editing buttons. Later calls only update the label and release finishTread.
        /// </summary>
        private void tc_retMizName(object sender, localhost.retMizNameCompletedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    TextView textview = (TextView)FindViewById(Resource.Id.mizName);
                    // An empty result keeps the current label text.
                    if (e.Result != "")
                    {
                        textview.Text = e.Result;
                    }
                    if (!IsFirst)
                    {
                        finishTread = true;
                        return;
                    }
                    IsFirst = false;
                    // retTableFactor fills PrintMode, PdaEditeFac and ChangeAllGarson, which the
                    // Kind 3 check below and the IsEdit steps in tc_retFactors read. On the UI
                    // thread, its RunOnUiThread body completes before these checks.
                    retTableFactor();
                    // IsLoadFactor is already true only if an order was loaded earlier; in that
                    // case only the busy flag is released.
                    if (IsLoadFactor)
                    {
                        finishTread = true;
                        return;
                    }
                    if (Kind == 1)
                    {
                        loadPage3();
                        finishTread = true;
                        IsLoadFactor = true;
                    }
                    if (Kind == 2)
                    {
                        retFactors(FactorNum);
                    }
                    if (Kind == 3)
                    {
                        retFactors(FactorNum);
                        if (ChangeAllGarson == "0")
                        {
                            inActiveButtons();
                        }
                    }
                    if (Kind == 4)
                    {
                        retFactors(FactorNum);
                        inActiveButtons();
                    }
                });
            }
            catch
            {
                inActiveButtons();
                finishTread = true;
            }
        }

        /// <summary>
        /// Second step of the final save. A failed check (IsOk not "1") shows an error. When
        /// HasCheckAmount is "1", shortages are listed one per line and the save stops. Otherwise
        /// the order is sent with saveFactorAsync in mode "1". A reply arriving after either
        /// counter has moved only closes the progress dialog.
        /// </summary>
        private void tc_CheckAmount(object sender, localhost.CheckAmountAllCompletedEventArgs e)
        {
            if (SavedFactorCount > 0 || ShowMessageCounter > 0)
            {
                _progressDialog.Hide();
                _progressDialog.Dismiss();
                return;
            }
            SavedFactorCount += 1;
            try
            {
                RunOnUiThread(() =>
                {
                    if (e.IsOk != "1")
                    {
                        if (!_progressDialog.IsShowing)
                        {
                            return;
                        }

                        _progressDialog.Hide();
                        _progressDialog.Dismiss();
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetMessage("خطا در عملیات");
                        alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                        alert.SetNeutralButton("قبول", (a, eb) =>
                        {
                            alert.Dispose();
                        });

                        alert.Show();
                        finishTread = true;
                        IsRun = false;
                        SavedFactorCount = 0;
                        ShowMessageCounter = 0;
                        return;
                    }
                    if (e.RetAmount != null && HasCheckAmount == "1" && e.RetAmount.Length != 0)
                    {
                        string message1 = "";
                        for (int i = 0; i < e.RetAmount.Length; i++)
                        {
                            // Example: two shortages give two lines joined by a newline, and the
                            // message is shown when the loop reaches the last entry.
                            message1 += "موجودی کالای " + e.RetName[i] + " به تعداد " + e.RetAmount[i] + " منفی شده است ";
                            if (i < e.RetAmount.Length - 1)
                            {
                                message1 += Environment.NewLine;
                                continue;
                            }
                            ShowMessage(message1);

                            IsRun = false;
                            ShowMessageCounter++;
                            SavedFactorCount = 0;
                            finishTread = true;
                            _progressDialog.Hide();
                            _progressDialog.Dismiss();

                            return;
                        }
                        if (!_progressDialog.IsShowing)
                        {
                            finishTread = true;
                            IsRun = false;
                            SavedFactorCount = 0;
                            ShowMessageCounter = 0;
                            return;
                        }

                        _progressDialog.Hide();
                        _progressDialog.Dismiss();

                        AlertDialog.Builder al = new AlertDialog.Builder(this);
                        al.SetMessage(message1);
                        al.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                        al.SetNeutralButton("قبول", (a, eb) =>
                        {
                            al.Dispose();
                        });

                        al.Show();
                        finishTread = true;
                        IsRun = false;
                        SavedFactorCount = 0;
                        ShowMessageCounter = 0;
                        return;
                    }

                    EditText txtcucode = (EditText)FindViewById(Resource.Id.cucode);
                    EditText txtnafarat = (EditText)FindViewById(Resource.Id.nafarsize);
                    EditText txtcuname = (EditText)FindViewById(Resource.Id.cuname);
                    EditText txtresdesc1 = (EditText)FindViewById(Resource.Id.resdesc1);
                    int kd = Kind;
                    // With IsShowPageList "2", the order is sent with kind -1 and an empty table
                    // number instead of Kind and TableNo, and TableNo itself is cleared.
                    if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList == "2")
                    {
                        kd = -1;
                        TableNo = "";
                    }
                    tc.saveFactorAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, kd, FactorNum, TableNo, userId, txtcucode.Text, txtnafarat.Text, txtcuname.Text, txtresdesc1.Text, SalaonRecordId, "1", Code, Ted, NameT, CodeT, PriceT, Pr, null, "", 0);
                    // Removing before adding keeps one subscription to saveFactorCompleted across
                    // repeated saves.
                    tc.saveFactorCompleted -= tc_saveFactorCompleted;
                    tc.saveFactorCompleted += tc_saveFactorCompleted;
                    IsRun = false;
                });
            }
            catch (Exception exc)
            {
                finishTread = true;
                IsRun = false;
                SavedFactorCount = 0;
                ShowMessageCounter = 0;
                ShowMessage(exc.Message);
            }
        }

        /// <summary>
        /// First step of the final save. It derives compName from the device IP, runs retTedad, and
        /// sends Code and Ted to CheckAmountAllAsync with FactorNum, or "0" when FactorNum is null.
        /// An empty IP stops the save.
        /// </summary>
        private void setSaveFactor()
        {
            try
            {
                if (IsRun)
                {
                    return;
                }

                IsRun = true;
                ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
                if (sv.ChildCount == 0 || Code == null)
                {
                    IsRun = false;
                    return;
                }
                Utility utility = new Utility();
                String ip = utility.getLocalIpAddress();
                if (ip.Length == 0)
                {
                    IsRun = false;
                    return;
                }

                String compName = "";
                for (int i = ip.Length - 1; i >= 0; i--)
                {
                    if (ip.Substring(i, 1) == ".")
                    {
                        break;
                    }
                    compName = ip[i] + compName;
                }


                finishTread = false;
                ShowMessageCounter = 0;
                retTedad();
                tc.CheckAmountAllAsync(compName, ResturantAndroid.Common.ShareData.Setting.BranchCode, FactorNum == null ? "0" : FactorNum, Code, Ted, null, null, null);
                // The same remove-then-add keeps one subscription to CheckAmountAllCompleted.
                tc.CheckAmountAllCompleted -= tc_CheckAmount;
                tc.CheckAmountAllCompleted += tc_CheckAmount;
            }
            catch (Exception ex)
            {
                IsRun = false;
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetMessage("خطا در عملیات" + ex.Message);

                alert.SetPositiveButton("قبول", (a, e) =>
                {
                    alert.Dispose();
                });
                alert.Show();
                return;
            }

        }

        /// <summary>
        /// Sends the order directly to saveFactorAsync with mode "3", skipping the stock check. The
        /// reply goes to the same tc_saveFactorCompleted handler as the final save.
        /// </summary>
        private void setSavetempFactor()
        {
            if (IsRun)
            {
                return;
            }

            IsRun = true;
            ScrollView sv = (ScrollView)FindViewById(Resource.Id.scrollkala11);
            if (sv.ChildCount == 0 || Code == null)
            {
                IsRun = false;
                return;
            }
            EditText txtcucode = (EditText)FindViewById(Resource.Id.cucode);
            EditText txtnafarat = (EditText)FindViewById(Resource.Id.nafarsize);
            EditText txtcuname = (EditText)FindViewById(Resource.Id.cuname);
            EditText txtresdesc1 = (EditText)FindViewById(Resource.Id.resdesc1);
            finishTread = false;
            int kd = Kind;
            if (ResturantAndroid.Common.ShareData.Setting.IsShowPageList == "2")
            {
                kd = -1;
                TableNo = "";
            }
            tc.saveFactorAsync(ResturantAndroid.Common.ShareData.Setting.BranchCode, kd, FactorNum, TableNo, userId, txtcucode.Text, txtnafarat.Text, txtcuname.Text, txtresdesc1.Text, SalaonRecordId, "3", Code, Ted, NameT, CodeT, PriceT, Pr, null, "", 0);
            tc.saveFactorCompleted -= tc_saveFactorCompleted;
            tc.saveFactorCompleted += tc_saveFactorCompleted;
            IsRun = false;
        }

        /// <summary>
        /// Prints the receipt for FactorNum. It reads the header, phone and print options from
        /// Service. It tries the package named below first, then the PosCode "300" routine, and
        /// only if neither printed does it use the first bonded Bluetooth printer whose name
        /// matches one of two prefixes. Errors in the print paths are shown as toasts.
        /// </summary>
        private async void printBijack()
        {
            string DataBaseName = "resturant.db3";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
            bool exists = File.Exists(pathTolocalDataBase);
            if (!exists)
            {
                return;
            }
            String bixTel = "";
            string ppcHeader = "";
            string pdaShowPrice = "";
            string printPSalon = "";
            SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
            try
            {
                dbconnection.Open();

                const String Query = "select FarsiName,Tel,PPCHeader,PDAShowPrice,PrintPSalon from Service";
                SqliteCommand dbcmd = new SqliteCommand(Query, dbconnection);
                dbcmd.CommandType = System.Data.CommandType.Text;
                SqliteDataReader sdr = dbcmd.ExecuteReader();
                if (!sdr.Read())
                {
                    finishTread = true;
                    sdr.Close();
                    sdr.Dispose();
                    return;
                }
                bixTel = Convert.ToString(sdr["Tel"]);
                ppcHeader = Convert.ToString(sdr["PPCHeader"]);
                pdaShowPrice = Convert.ToString(sdr["PDAShowPrice"]);
                printPSalon = Convert.ToString(sdr["PrintPSalon"]);
                sdr.Close();
                sdr.Dispose();
            }
            finally
            {
                if (dbconnection.State != System.Data.ConnectionState.Closed)
                {
                    dbconnection.Close();
                }
                dbconnection.Dispose();
            }


            Utility utility = new Utility();
            string DSValue = "0";
            string DtValue = "0";
            TextView lblMizC = (TextView)FindViewById(Resource.Id.mizName);
            string MizCode = lblMizC.Text;
            string NafarNo = "0";
            string Dates = utility.getTarikh();
            string Times = utility.getTime();
            // TedagekFaktor holds "0" for every row and is passed alongside Ted to each print
            // routine.
            string[] TedagekFaktor = new String[Ted.Length];
            for (int i = 0; i < Ted.Length; i++)
            {
                TedagekFaktor[i] = "0";
            }

            bool isENChapModPas = true;
            bool isPrintedOnPos = false;
            try
            {
                string Packagename = "ir.co.pna.pos";
                // If that package is installed, the receipt goes to utility.printEN and the other
                // paths are skipped.
                if (isENPackageInstalled(Packagename))
                {
                    isENChapModPas = false;
                    isPrintedOnPos = true;
                    utility.printEN(ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                }

                if (isENChapModPas)
                {
                    string pt = ResturantAndroid.Common.ShareData.Setting.PosCode;
                    if (pt == "300")
                    {
                        isPrintedOnPos = true;
                        utility.printTosan(ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                    }
                }


            }
            catch (Exception ex)
            {
                ToastMessage(MiddleExeption.PushExeption(ex));
            }
            if (isPrintedOnPos)
            {
                return;
            }

            BluetoothSocket BixSocket = null;
            try
            {

                BluetoothAdapter bluetoothAdapter;
                BluetoothDevice thisDev = null;
                Result REQUEST_ENABLE_BT = Result.Ok;

                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                // When the adapter is off, the enable request is started, and the search of bonded
                // devices follows at once.
                if (!bluetoothAdapter.IsEnabled)
                {
                    Intent enableBT = new Intent("android.bluetooth.adapter.action.REQUEST_ENABLE");
                    SetResult(REQUEST_ENABLE_BT);
                    StartActivityForResult(enableBT, (int)REQUEST_ENABLE_BT);
                }
                System.Collections.Generic.ICollection<BluetoothDevice> pairedDevices = bluetoothAdapter.BondedDevices;
                int IsSelectedP = -1;
                // The first bonded device whose upper-cased name starts with either prefix is
                // chosen. The first prefix selects the RFCOMM socket path (1) and the second the
                // BluetoothService path (2). No match ends printing silently.
                foreach (var dvv in pairedDevices)
                {
                    if (dvv == null || dvv.Name == null)
                    {
                        continue;
                    }
                    if (dvv.Name.ToUpper().StartsWith("SPP"))
                    {
                        thisDev = dvv;
                        IsSelectedP = 1;
                        break;
                    }
                    if (dvv.Name.ToUpper().StartsWith("WOOSIM"))
                    {
                        thisDev = dvv;
                        IsSelectedP = 2;
                        break;
                    }
                }

                if (IsSelectedP == -1)
                {
                    return;
                }

                string optionsBixolon;
                string sendString;
                utility.retSettings(out optionsBixolon, out sendString);

                switch (IsSelectedP)
                {
                    case 1:
                        Java.Util.UUID MY_UUID = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805f9b34fb");
                        BixSocket = thisDev.CreateInsecureRfcommSocketToServiceRecord(MY_UUID);
                        BixSocket.Connect();
                        // The first value from utility.retSettings picks the layout: "1" uses the
                        // 8 cm routine and anything else the 57 mm one. The socket is closed after
                        // sending.
                        if (optionsBixolon == "1")
                        {
                            sendString = utility.retBixolon8cm(ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                        }
                        else
                        {
                            sendString = utility.retBixolon57mm(ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                        }
                        utility.BixlonSend_Data(sendString, BixSocket);
                        BixSocket.Close();
                        BixSocket.Dispose();
                        break;
                    case 2:
                        Woosim.BluetoothService WooSock = new Woosim.BluetoothService();
                        if (optionsBixolon == "1")
                        {
                            WooSock.print8cm(thisDev, ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                        }
                        else
                        {
                            WooSock.print57mm(thisDev, ppcHeader, Times, Dates, FactorNum, MizCode, userName, bixTel, DSValue, DtValue, NafarNo, "0", Code, Name, NameT, Ted, TedagekFaktor, pdaShowPrice, printPSalon);
                        }
                        break;
                }
                thisDev.Dispose();
            }
            catch (Exception ex)
            {
                BixSocket?.Close();
                ToastMessage(MiddleExeption.PushExeption(ex));
            }
        }

        /// <summary>
        /// Returns 0 when utility.chkNetwork fails. With Wi-Fi enabled, it returns the signal level
        /// on a five-step scale, 0 to 4. With Wi-Fi disabled but the network check passing, it
        /// returns 4, so the save buttons' level-2 gate passes.
        /// </summary>
        private int wifilevel()
        {
            ResturantAndroid.Utility utility = new ResturantAndroid.Utility();
            ConnectivityManager connectivity1 = (ConnectivityManager)this.GetSystemService(Context.ConnectivityService);
            if (!utility.chkNetwork(connectivity1))
            {
                return 0;
            }
            WifiManager wifiManager = (WifiManager)GetSystemService(Context.WifiService);
            if (wifiManager.IsWifiEnabled)
            {
                WifiInfo wifiInfo = wifiManager.ConnectionInfo;
                return WifiManager.CalculateSignalLevel(wifiInfo.Rssi, 5);
            }
            return 4;
        }

        /// <summary>
        /// Reads IsShowPrice and IsShowTemp from the Settings table of resturant_2.db3. ispr takes
        /// the first value, and the temp-save button is visible only when the second is "1". With
        /// no row, ispr keeps its value and IsTemp "2" hides the button.
        /// </summary>
        private void retIsShowPriceTempSave()
        {
            string DataBaseName = "resturant_2.db3";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathTolocalDataBase = Path.Combine(folder, DataBaseName);
            SqliteConnection dbconnection = new SqliteConnection("Data Source=" + pathTolocalDataBase);
            try
            {
                dbconnection.Open();

                var strSql = "select IsShowPrice,IsShowTemp from Settings ";
                SqliteCommand dbcmd = new SqliteCommand() { Connection = dbconnection, CommandText = strSql, CommandType = System.Data.CommandType.Text };
                SqliteDataReader sdr2 = dbcmd.ExecuteReader();
                string IsTemp = "2";
                if (sdr2.Read())
                {
                    ispr = Convert.ToString(sdr2["IsShowPrice"]);
                    IsTemp = Convert.ToString(sdr2["IsShowTemp"]);
                    sdr2.Close();
                    sdr2.Dispose();
                }
                Button savefac1 = base.FindViewById<Button>(Resource.Id.btnsavetemp);
                if (IsTemp == "1")
                {
                    savefac1.Visibility = ViewStates.Visible;
                }
                else
                {
                    savefac1.Visibility = ViewStates.Gone;
                }
            }
            finally
            {
                if (dbconnection.State != System.Data.ConnectionState.Closed)
                {
                    dbconnection.Close();
                }
                dbconnection.Dispose();
            }
        }

        /// <summary>
        /// Builds jCode, the distinct order codes, and returns a count for each. For Kind 1, or
        /// when OldTed is null, counts are copied row by row. Otherwise counts of equal codes are
        /// summed and the stored counts are subtracted. Example: Code [A, B, A], Ted [2, 1, 3],
        /// OldCode [A] and OldTed [2] give jCode [A, B] and [3, 1].
        /// </summary>
        private string[] retTedad()
        {
            string[] jTed = null;
            if (OldTed == null | Kind == 1)
            {
                jTed = new string[Code.Length];
                jCode = new string[Code.Length];
                for (int k = 0; k < Code.Length; k++)
                {
                    jTed[k] = Ted[k];
                    jCode[k] = Code[k];
                }
                return jTed;

            }

            jCode = new string[1];
            jCode[0] = Code[0];
            string[] kTed = new string[1];
            kTed[0] = "";
            int r = 1;

            // Groups rows by code in first-seen order. Example: Code [A, B, A] with Ted [2, 1, 3]
            // gives jCode [A, B] and kTed [5, 1]. An empty count adds 0.
            for (int k = 0; k < Code.Length; k++)
            {
                bool isnew = true;

                for (int t = 0; t < jCode.Length; t++)
                {
                    if (Code[k] == jCode[t])
                    {
                        float tedad3;
                        if (Ted[k] == "")
                        {
                            tedad3 = 0;
                        }
                        else
                        {
                            tedad3 = float.Parse(Ted[k], CultureInfo.InvariantCulture);
                        }
                        if (kTed[t] != "")
                        {
                            tedad3 = tedad3 + float.Parse(kTed[t], CultureInfo.InvariantCulture);
                        }
                        // Any "/" is replaced by "." so the text can be read back by the
                        // invariant-culture parse.
                        kTed[t] = tedad3.ToString().Replace("/", ".");
                        isnew = false;
                        break;
                    }
                }
                if (isnew)
                {
                    r = r + 1;
                    System.Array.Resize(ref jCode, r);
                    System.Array.Resize(ref kTed, r);
                    jCode[r - 1] = Code[k];
                    kTed[r - 1] = Ted[k];
                }
            }

            string[] DBCode = null;
            string[] DBTed = null;

            r = 0;
            for (int k = 0; k < OldCode.Length; k++)
            {
                r++;
                System.Array.Resize(ref DBCode, r);
                System.Array.Resize(ref DBTed, r);

                DBCode[r - 1] = OldCode[k];
                DBTed[r - 1] = OldTed[k];
            }

            jTed = new string[jCode.Length];
            // When there are more distinct codes than stored rows, DBTed is lengthened and padded
            // with "0" from its last index onward. In the example, DBTed [2] becomes [2, 0].
            if (DBTed.Length < kTed.Length & Kind != 1)
            {
                System.Array.Resize(ref DBTed, kTed.Length);

                for (int k = DBTed.Length - 1; k < kTed.Length; k++)
                {
                    DBTed[k] = "0";
                }
            }

            // Each grouped count minus the stored count for the same code in DBCode; without a
            // match the grouped count stays. Example: A gives 5 - 2 = 3 and B stays 1.
            for (int j = 0; j < jCode.Length; j++)
            {
                jTed[j] = kTed[j];

                if (Kind == 1 | kTed[j] == "" | DBTed[j] == "")
                {
                    continue;
                }
                jTed[j] = kTed[j];

                for (int q = 0; q < DBCode.Length; q++)
                {
                    if (jCode[j] == DBCode[q])
                    {
                        jTed[j] = (float.Parse(kTed[j], CultureInfo.InvariantCulture) - float.Parse(DBTed[q], CultureInfo.InvariantCulture)).ToString();
                        break;
                    }
                }
            }

            // A code that matches an originally loaded code in OOldCode, while the stored entry at
            // its position differs, also has the original count subtracted. In the example, A
            // matches at the same position, so nothing changes.
            for (int j = 0; j < jCode.Length; j++)
            {
                for (int k = 0; k < OOldCode.Length; k++)
                {
                    if (jCode[j] == OOldCode[k] && DBCode[j] != OOldCode[k])
                    {
                        jTed[j] = (float.Parse(jTed[j], CultureInfo.InvariantCulture) - float.Parse(OOldTed[k], CultureInfo.InvariantCulture)).ToString().Replace("/", ".");
                        break;
                    }
                }
            }
            return jTed;

        }

        /// <summary>
        /// GetPackageInfo throws when the package is not installed, so any exception is read as
        /// false.
        /// </summary>
        private bool isENPackageInstalled(string packagename)
        {

            try
            {
                Android.Content.PM.PackageInfo info = PackageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Despite the Wi-Fi wording, it returns whatever utility.chkNetwork reports for the
        /// connectivity service, and switches the imgwifi icon between two drawables to match.
        /// </summary>
        private bool chkWiFiState()
        {
            string wifiState = "";
            wifiState = "Enabled";
            Utility utility = new Utility();
            ConnectivityManager connectivity1 = (ConnectivityManager)this.GetSystemService(Context.ConnectivityService);
            if (!utility.chkNetwork(connectivity1))
            {
                wifiState = "Disabled";
            }

            ImageView img = base.FindViewById<ImageView>(Resource.Id.imgwifi);
            if (wifiState == "Enabled")
            {
                img.SetImageResource(Resource.Drawable.wifi3);
                return true;
            }
            else
            {
                img.SetImageResource(Resource.Drawable.wifi2);
                return false;
            }
        }

        /// <summary>
        /// Shows ErrorMessage in an alert with a single confirm button that disposes the builder.
        /// </summary>
        private void ShowMessage(string ErrorMessage)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage(ErrorMessage);
            alert.SetPositiveButton("قبول", (sender, e) =>
            {
                alert.Dispose();
            });
            alert.Show();
        }

        /// <summary>
        /// Builds the Intent for this activity and stores _content in the static content field,
        /// which OnCreate reads in preference to Intent extras. content is not reset anywhere here,
        /// so later launches also read it.
        /// </summary>
        public static Intent getIntent(Context context, ResturantAndroid.Models.IntentContent _content)
        {
            Intent intent = new Intent(context, typeof(ResturantAndroid.Factors));
            content = _content;
            return intent;
        }
    }
}
