/*
 * Detects whether the app runs on a card-terminal host, starts a card purchase through the host's
 * SDK, and prints invoices ("factors") either as a laid-out Android view or as a text bitmap.
 * GetInit picks a per-host purchase call, then polls the shared static ErrorMessage until one of
 * the nested callback classes writes a result into it, and finally reopens the ListTable activity
 * with that result. The class keeps all its state in static fields. IsLorranex must have succeeded
 * once before PrintFactor runs, because it stores the _context that printing and row building use.
 * PrintFactor and SolrirexPrint store their invoice in the static factor field before anything
 * reads it.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Mono.Data.Sqlite;
using System.IO;
using System.Data;
using Android.Graphics.Drawables;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Com.Altadex.Sdk.Hybrid.Api;
using Java.Util;
using Com.Altadex.Sdk.Quadezo.Lorranex.Api;
using Com.Altadex.Sdk.Solrirex.Lorranex.Api;
using Com.Altadex.Sdk.Telbebex.Lorranex.Api;
using Com.Altadex.Sdk.Fanava.Lorranex.Api;
using Com.Altadex.Sdk.Mimeria.Lorranex.Api;
using IDataCallback = Com.Altadex.Sdk.Mimeria.Lorranex.Api.IDataCallback;
using ResturantAndroid.Models;
using Android.Graphics;
using Android.Widget;
using Android.Util;

namespace ResturantAndroid.PosConnect
{
    public static class LorranexPos
    {
        /// <summary>
        /// Last value returned by the hybrid SDK's Init in GetInit; its upper-cased ToString()
        /// selects the purchase branch.
        /// </summary>
        static Com.Altadex.Sdk.Hybrid.Api.HostApp hostApp;
        public static string action = "";
        public static Context _context;
        public static Context Cont;
        /// <summary>
        /// Returns true only when the package manager gives a launch intent for the fixed package
        /// name and that intent resolves to at least one activity. As a side effect it stores the
        /// context in ctx, the intent in TargetIntent and the answer in IsSolrirexDevice.
        /// </summary>
        public static bool IsSolrirexPos(Context con)
        {
            ctx = con;
            var manager = con.PackageManager;
            TargetIntent = manager.GetLaunchIntentForPackage("ir.parsmobiledesign.pmdinterface");
            IsSolrirexDevice = IsAvailable(TargetIntent);
            return IsSolrirexDevice;
        }
        /// <summary>
        /// A null intent gives false without querying. Otherwise the query goes through the
        /// application context's package manager, not the caller's, and true means at least one
        /// activity matches.
        /// </summary>
        public static bool IsAvailable(Intent intent)
        {
            return intent != null &&
                   Android.App.Application.Context.PackageManager.QueryIntentActivities(intent, 0).Count > 0;
        }
        public static bool IsLorranex(Context con)
        {
            // Init is called twice, and both results must be non-null and differ from
            // HostApp.Unknown for the device to count as a supported host.
            bool isValid = (Com.Altadex.Sdk.Hybrid.Api.SDKManager.Init(con) != null) && (Com.Altadex.Sdk.Hybrid.Api.SDKManager.Init(con) != Com.Altadex.Sdk.Hybrid.Api.HostApp.Unknown);
            if (isValid == false)
            {
                return false;
            }
            else
            {
                // Only a successful check sets the flag; a later failed call returns false but
                // leaves IsLorranexDevice as it was.
                IsLorranexDevice = true;
            }
            // Only the first successful call stores the context. Later calls keep the first one,
            // and PrintFactor and the printed rows use that stored context.
            if (_context == null)
            {
                _context = con;
            }
            return isValid;
        }
        /// <summary>
        /// The method is async void, so callers cannot await it and the result reaches them only
        /// through ListTable. The context must be a ListTable, or the cast at the end throws.
        /// Factor supplies FactorNumber and Totalprice to the purchase call, and content is updated
        /// and handed on to the next activity.
        /// </summary>
        public static async void GetInit(Context context, Factor factor, IntentContent content)
        {

            // Clearing first is what makes the polling loops below work: each one waits until a
            // callback stores any non-blank text. A callback that never fires leaves the method
            // waiting forever.
            ErrorMessage = string.Empty;
            hostApp = Com.Altadex.Sdk.Hybrid.Api.SDKManager.Init(context);
            // Case labels are compared against the upper-cased host name. An unmatched host skips
            // the SDK and sets "0" so that the flow can still continue.
            switch (hostApp.ToString().ToUpper())
            {
                case "FANAVA":
                    // This branch alone runs the purchase call on a thread-pool task. It then
                    // blocks for up to 20 seconds waiting for that call to return, and only logs
                    // if the wait runs out; the polling below runs in either case.
                    var task = System.Threading.Tasks.Task.Run(() =>
                    {
                        Com.Altadex.Sdk.Fanava.Lorranex.Api.SDKManager.Purchase(context, factor.FactorNumber, factor.Totalprice, new FanavaPurchasePaymentCallback());
                    });

                    if (!task.Wait(TimeSpan.FromSeconds(20)))
                    {
                        System.Console.WriteLine("The timeout interval elapsed.");
                    }
                    // Checks every 25 ms until a payment callback writes "1" for success or a
                    // message text for failure or cancellation.
                    while (string.IsNullOrWhiteSpace(ErrorMessage))
                    {
                        await System.Threading.Tasks.Task.Delay(25);
                    }
                    break;
                case "IKC":
                    // Besides amount and invoice number, this host's call takes "-1" and two fixed
                    // Persian text arguments that other hosts do not receive.
                    Com.Altadex.Sdk.Quadezo.Lorranex.Api.SDKManager.Purchase(context, factor.FactorNumber, factor.Totalprice, "-1", "تست پیغام تبلیغاتی زیر رسید", "تست پیغام نمایش", new IKCPurchasePaymentCallback());
                    while (string.IsNullOrWhiteSpace(ErrorMessage))
                    {
                        await System.Threading.Tasks.Task.Delay(25);
                    }
                    break;
                case "PEC":
                    Com.Altadex.Sdk.Solrirex.Lorranex.Api.SDKManager.Purchase(context, factor.FactorNumber, factor.Totalprice, new PecPurchasePaymentCallback());
                    while (string.IsNullOrWhiteSpace(ErrorMessage))
                    {
                        await System.Threading.Tasks.Task.Delay(25);
                    }
                    break;
                case "MIMERIA":
                    Com.Altadex.Sdk.Mimeria.Lorranex.Api.SDKManager.Purchase(context, factor.FactorNumber, factor.Totalprice, new MimeriaPurchasePaymentCallback());
                    while (string.IsNullOrWhiteSpace(ErrorMessage))
                    {
                        await System.Threading.Tasks.Task.Delay(25);
                    }
                    break;
                case "TELBEBEX":
                    Com.Altadex.Sdk.Telbebex.Lorranex.Api.SDKManager.Purchase(context, factor.FactorNumber, factor.Totalprice, new TelbebexPurchasePaymentCallback());
                    while (string.IsNullOrWhiteSpace(ErrorMessage))
                    {
                        await System.Threading.Tasks.Task.Delay(25);
                    }
                    break;
                default:
                    ErrorMessage = "0";
                    break;
            }
            // The result is copied into the shared content before the activity starts, so the new
            // ListTable can see IsLorranex = true and the message or code in LorranexMessage.
            _content = content;
            _content.IsLorranex = true;
            _content.LorranexMessage = ErrorMessage;
            // The activity is started first, and then the same result is passed to the calling
            // ListTable through GetResponse.
            context.StartActivity(ListTable.getIntents(context, content, factor));
            ((ListTable)context).GetResponse(ErrorMessage);
        }

        /// <summary>
        /// Each payment callback class turns one host SDK's outcome into the shared ErrorMessage
        /// string. Success gives "1"; cancel, failure and initialization failure give Persian
        /// messages built from the reserve number, error description or trace number. Every method
        /// sets a non-empty value, so any of them ends GetInit's wait.
        /// </summary>
        public class FanavaPurchasePaymentCallback : Java.Lang.Object, Com.Altadex.Sdk.Fanava.Lorranex.Api.IPaymentCallback
        {
            public void OnPaymentCancelled(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            /// <summary>
            /// Of the many transaction fields, only errorDescription and traceNumber reach the
            /// message.
            /// </summary>
            public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;
            }

            public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription)
            {
                // The message contains reserveNumber twice: once inside the sentence and once
                // appended right after it, before the description line.
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + errorDescription;
            }

            public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "1";
            }
        }
        public class IKCPurchasePaymentCallback : Java.Lang.Object, Com.Altadex.Sdk.Quadezo.Lorranex.Api.IPaymentCallback
        {
            public void OnPaymentCancelled(string reserveNumber, string maskedPan, string panHash)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan, string panHash)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;
            }

            public void OnPaymentInitializationFailed(int status, string statusDescriptyion, string reserveNumber, string maskedPan, string panHash)
            {
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + statusDescriptyion;
            }

            public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan, string panHash)
            {
                ErrorMessage = "1";
            }

            /// <summary>
            /// This host reports approval through a separate method as well as OnPaymentSucceed,
            /// and both count as success.
            /// </summary>
            public void OnPurchaseApproved(string reserveNumber, string rrn, string traceNumber, string amount, string maskedPan, string panHash)
            {
                ErrorMessage = "1";
            }
        }
        public class PecPurchasePaymentCallback : Java.Lang.Object, Com.Altadex.Sdk.Solrirex.Lorranex.Api.IPaymentCallback
        {
            public void OnPaymentCancelled(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;
            }

            public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription)
            {
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + errorDescription;
            }

            public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "1";
            }
        }
        public class TelbebexPurchasePaymentCallback : Java.Lang.Object, Com.Altadex.Sdk.Telbebex.Lorranex.Api.IPaymentCallback
        {
            public void OnPaymentCancelled(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;
            }

            public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription)
            {
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + errorDescription;
            }

            public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "1";
            }
        }
        /// <summary>
        /// This host's callbacks take parameters in a different order and set, for example reserve
        /// number first in OnPaymentFailed, so the message draws on different arguments than the
        /// other hosts use.
        /// </summary>
        public class MimeriaPurchasePaymentCallback : Java.Lang.Object, Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallback
        {
            public void OnPaymentCancelled(string reserveNumber, string maskedPan, string panHash)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            public void OnPaymentFailed(string reserveNumber, string traceNumber, int errorCode, string errorDescription, string amount, string maskedPan, string panHash)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;

            }

            public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string panHash)
            {
                // The text after the description label is the panHash argument, because this
                // callback receives no error description.
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + panHash;
            }

            public void OnPaymentSucceed(string reserveNumber, string rrn, string traceNumber, string amount, string maskedPan, string panHash)
            {
                ErrorMessage = "1";
            }
        }
        /// <summary>
        /// Balance-inquiry callbacks write to the same static ErrorMessage as the purchase
        /// callbacks, with "1" on success. A result from one can therefore be read as the result of
        /// whatever GetInit is waiting on.
        /// </summary>
        public class IkcBalanceInquiryCallback : Java.Lang.Object, Com.Altadex.Sdk.Quadezo.Lorranex.Api.IBalanceInquiryCallback
        {
            public void OnBalanceInquiryCancelled(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }

            public void OnBalanceInquiryFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + errorDescription;

            }

            public void OnBalanceInquiryInitializationFailed(string reserveNumber, string maskedPan)
            {
                // With no description parameter, maskedPan is the text placed after the
                // description label.
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد.\nشرح خطا: " + maskedPan;
            }

            public void OnBalanceInquirySucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "1";
            }
        }
        public class FanavaBalanceInquiryCallback : Java.Lang.Object, Com.Altadex.Sdk.Fanava.Lorranex.Api.IBalanceInquiryCallback
        {
            public void OnBalanceInquiryCancelled(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "فرایند پرداخت با کد فاکتور " + reserveNumber + " توسط کاربر لغو شد.";
            }
            public void OnBalanceInquiryFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "پرداخت با خطا مواجه شد." + "\n" + errorDescription + " کد پیگیری: " + traceNumber;
            }

            public void OnBalanceInquiryInitializationFailed(string reserveNumber, string maskedPan)
            {
                ErrorMessage = "آغاز فرایند پرداخت با کد فاکتور " + reserveNumber + " با خطا مواجه شد." + reserveNumber + "\nشرح خطا: " + maskedPan;
            }
            public void OnBalanceInquirySucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan)
            {
                ErrorMessage = "1";
            }
        }
        /// <summary>
        /// The invoice that FactorPrintableData.ToView reads while the SDK renders. PrintFactor and
        /// SolrirexPrint overwrite it, so it always holds the most recently requested print.
        /// </summary>
        static Factor factor;
        public static Intent TargetIntent;
        /// <summary>
        /// Called by the SDK when printing finishes; it closes the printer so the next Print call
        /// can open it again.
        /// </summary>
        private class PrintFinishDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] context)
            {
                Com.Altadex.Sdk.Hybrid.Api.SDKManager.ClosePrinter();
            }
        }
        private class MagneticStripeCardReaderSuccessDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] data)
            {
                // Expects the card data as a string in the first slot; a different type or an
                // empty array throws here.
                string cardInfo = (string)data[0];
                Toast.MakeText(Android.App.Application.Context, cardInfo, ToastLength.Long).Show();

            }
        }

        private class MagneticStripeCardReaderFailedDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] data)
            {

            }
        }

        private class ChannelOnInitFailedFailedDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] data)
            {
                Toast.MakeText(Android.App.Application.Context, "CHANNEL RESGISTRATION FAILED!", ToastLength.Long).Show();
            }
        }

        private class ChannelOnNotifyDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] data)
            {
                string dataReceived = (string)data[0];
                Toast.MakeText(Android.App.Application.Context, "DATA RECEIVED: " + dataReceived + "", ToastLength.Long).Show();
            }
        }

        private class ChannelOnStatusDataCallback : Java.Lang.Object, IDataCallback
        {
            public void OnDataInserted(params Java.Lang.Object[] data)
            {
                // The local int hides the static ErrorMessage, so a status report never changes
                // the payment result that GetInit is waiting on. The first two slots must hold an
                // int and a string.
                int ErrorMessage = (int)data[0];
                string message = (string)data[1];
                Toast.MakeText(Android.App.Application.Context, "CHANNEL STATUS ErrorMessage:" + ErrorMessage + ":" + message, ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Builds the receipt view that the SDK prints. It inflates the HybridOtherPrint layout,
        /// fills header and totals from the static factor, adds one table row per item and writes
        /// the summed item prices at the bottom. The fixed font and point sizes set the look of the
        /// print.
        /// </summary>
        private class FactorPrintableData : Java.Lang.Object, IPrintableData
        {
            public Android.Views.View ToView(Android.Content.Context _con)
            {
                var _layoutInflater = (Android.Views.LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
                // Inflating with a null parent means the layout's root layout parameters are not
                // applied; the SDK receives the bare view tree.
                View view = _layoutInflater.Inflate(Resource.Layout.HybridOtherPrint, null);
                var filename = "mylogo.bmp";
                var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                var path = System.IO.Path.Combine(folder, filename);
                using (var BMlogo = view.FindViewById<ImageView>(Resource.Id.imglogo))
                  {
                    // The logo is optional. A missing file, or one that LoadImagest cannot decode,
                    // hides the ImageView instead of leaving an empty gap.
                    if (System.IO.File.Exists(path))
                    {
                        // The decoded logo goes into the static bmp and stays referenced there
                        // after printing.
                        bmp = LoadImagest(path);
                        if (bmp == null)
                        {
                            BMlogo.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            BMlogo.SetImageBitmap(bmp);

                            BMlogo.SetAdjustViewBounds(true);
                        }
                    }
                    else
                    {
                        BMlogo.Visibility = ViewStates.Gone;
                    }

                }
                // Header and totals use 10 pt; the phone line and the item names use 9 pt, and
                // quantity and price columns stay at 10.
                int fontsize = 10;
                TextView textView;
                textView = view.FindViewById<TextView>(Resource.Id.txtDate);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "";
                textView = view.FindViewById<TextView>(Resource.Id.txtTime);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "";
                textView = view.FindViewById<TextView>(Resource.Id.txtFactorKind);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "فاکتور " + LorranexPos.factor.FactorNumber;

                // txtFactorKind is written three times in a row, so only the last text, with
                // invoice number, waiter and table on three lines, appears in the print.
                textView = view.FindViewById<TextView>(Resource.Id.txtFactorKind);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = LorranexPos.factor.TableName;

                textView = view.FindViewById<TextView>(Resource.Id.txtFactorKind);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "فاکتور " + LorranexPos.factor.FactorNumber + "\n" + "سرمیهماندار:" + LorranexPos.factor.WaiterName + "\nمکان :" + LorranexPos.factor.TableName;

                textView = view.FindViewById<TextView>(Resource.Id.TextView_Discount);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "تخفیف " + LorranexPos.factor.DiscountPrice;

                textView = view.FindViewById<TextView>(Resource.Id.TextView_Service);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "سرویس " + LorranexPos.factor.ServicePrice;

                textView = view.FindViewById<TextView>(Resource.Id.TextView_Tax);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "مالیات " + LorranexPos.factor.Tax;

                textView = view.FindViewById<TextView>(Resource.Id.TextView_SumPriceFinal);
                textView.SetTypeface(font, TypefaceStyle.Bold);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                textView.Text = "جمع کل " + LorranexPos.factor.Totalprice;

                textView = view.FindViewById<TextView>(Resource.Id.textViewTelNo);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize - 1);
                textView.Text = LorranexPos.factor.Phone;
                long sumprice = 0;
                TableLayout tableLayout = view.FindViewById<TableLayout>(Resource.Id.maintable);
                // GoodsName sets the row count, so GoodsQty and GoodsUnitPrice must have at least
                // as many entries or indexing throws.
                for (int i = 0; i < LorranexPos.factor.GoodsName.Length; i++)
                {
                    // New views are built with the stored _context rather than the _con argument;
                    // IsLorranex must have stored it first.
                    TableRow row = new TableRow(_context);
                    row.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 30);
                    row.WeightSum = 100;
                    TextView textViewdot = new TextView(_context);
                    textViewdot.SetTypeface(font, TypefaceStyle.Normal);
                    textViewdot.SetTextSize(ComplexUnitType.Pt, fontsize - 1);
                    textViewdot.Text = LorranexPos.factor.GoodsName[i];
                    textViewdot.SetMaxLines(3);
                    textViewdot.SetTextColor(Android.Graphics.Color.Black);
                    textViewdot.SetWidth(148);
                    textViewdot.Gravity = GravityFlags.Left;

                    TextView textView1 = new TextView(_context);
                    textView1.SetTypeface(font, TypefaceStyle.Normal);
                    textView1.SetTextSize(ComplexUnitType.Pt, fontsize);
                    textView1.Text = LorranexPos.factor.GoodsQty[i];
                    textView1.SetTextColor(Android.Graphics.Color.Black);
                    textView1.SetWidth(72);
                    textView1.Gravity = GravityFlags.Center;
                    textView1.SetMaxLines(2);

                    TextView textView2 = new TextView(_context);
                    textView2.SetTypeface(font, TypefaceStyle.Normal);
                    textView2.SetTextSize(ComplexUnitType.Pt, fontsize - 1);
                    double Price;
                    // The shown price is GoodsUnitPrice divided by GoodsQty when both are
                    // non-empty, for example "30000" and "3" give 10000. A quantity of "0" gives
                    // Infinity, text that is not a number throws FormatException, and either field
                    // empty shows 0.
                    if (LorranexPos.factor.GoodsQty[i] != "" & LorranexPos.factor.GoodsUnitPrice[i] != "")
                    {
                        Price = Convert.ToDouble(LorranexPos.factor.GoodsUnitPrice[i]) / Convert.ToDouble(LorranexPos.factor.GoodsQty[i]);
                    }
                    else
                    {
                        Price = 0;
                    }
                    textView2.Text = Price.ToString();                 
                    textView2.SetWidth(80);
                    textView2.SetTextColor(Android.Graphics.Color.Black);
                    textView2.Gravity = GravityFlags.Center;
                    textView2.SetMaxLines(2);
                    TextView textView3 = new TextView(_context);
                    textView3.SetTypeface(font, TypefaceStyle.Normal);
                    textView3.SetTextSize(ComplexUnitType.Pt, fontsize);
                    textView3.Text = LorranexPos.factor.GoodsUnitPrice[i];
                    textView3.SetWidth(100);
                    textView3.SetTextColor(Android.Graphics.Color.Black);
                    textView3.Gravity = GravityFlags.Center;
                    textView3.SetMaxLines(2);

                    // Columns are added as stored price, computed price, quantity, name. This
                    // left-to-right order mirrors the right-to-left reading of the Persian
                    // receipt.
                    row.AddView(textView3);
                    row.AddView(textView2);
                    row.AddView(textView1);
                    row.AddView(textViewdot);
                    tableLayout.AddView(row);

                    // The footer sum adds the GoodsUnitPrice strings as integers and skips empty
                    // ones. For example, "30000" and "12000" give 42000. A decimal or other
                    // non-integer value throws FormatException and aborts the view.
                    if (LorranexPos.factor.GoodsUnitPrice[i] != "")
                    {
                        sumprice = sumprice + (Convert.ToInt64(LorranexPos.factor.GoodsUnitPrice[i]));
                    }
                }
                textView = view.FindViewById<TextView>(Resource.Id.txtThanks);
                textView.SetTypeface(font, TypefaceStyle.Normal);
                textView.SetTextSize(ComplexUnitType.Pt, fontsize);
                // The footer shows sumprice, which is built from the rows and not from
                // factor.Totalprice, so it can differ from the total line above it.
                textView.Text = "جمع " + sumprice.ToString();

                return view;
            }
        }
        static string userId;
        static string userName;
        public static Context ctx;
        public static bool IsLorranexDevice;
        public static bool IsSolrirexDevice;
        public static bool IsNovin;
        static IntentContent _content;
        /// <summary>
        /// Shared result channel between the payment callbacks and GetInit. Empty means still
        /// waiting, "1" means success, "0" means an unsupported host, and any other text is a
        /// message to show.
        /// </summary>
        public static string ErrorMessage = string.Empty;
        private static Bitmap bmp = null;
        public static int PrintNumber;
        /// <summary>
        /// Loaded from the app assets when the class is first used. If the asset cannot be loaded,
        /// that first use fails with a TypeInitializationException.
        /// </summary>
        static readonly Typeface font = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "IRANSansMobile(FaNum).ttf");
        private static string detailfactor = "";
        /// <summary>
        /// Sets the static factor before calling Print, because the SDK calls
        /// FactorPrintableData.ToView, which reads it. The print goes through _context from
        /// IsLorranex, not through the _con argument.
        /// </summary>
        public static void PrintFactor(Context _con, Factor _factor)
        {
            factor = _factor;
            Com.Altadex.Sdk.Hybrid.Api.SDKManager.Print(_context, new FactorPrintableData(), new PrintFinishDataCallback());
        }

        /// <summary>
        /// Renders the invoice as plain text lines onto a white bitmap 384 pixels wide. It returns
        /// null when the local database file is missing or its Service table has no row.
        /// </summary>
        public static Bitmap SolrirexPrint(Factor _factor)
        {
            try
            {
                factor = _factor;
                var filename = "resturant.db3";
                string dbfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                var path = System.IO.Path.Combine(dbfolder, filename);
                bool checkDbExists = System.IO.File.Exists(path);
                if (!checkDbExists)
                {
                    return null;
                }
                string tel = "";
                string pPCHeader = "";
                string pDAShowPrice = "";
                string PrintPSalon = "";

                SqliteConnection sqliteConnection;
                // Only the first Service row is read. Its Tel, PPCHeader, PDAShowPrice and
                // PrintPSalon values control the header and whether prices and salon details
                // appear in the text from retSolrirex.
                using (sqliteConnection = new SqliteConnection("Data Source=" + path))
                {
                    sqliteConnection.Open();
                    string sqlstring = "select FarsiName,Tel,PPCHeader,PDAShowPrice , PrintPSalon from Service";
                    var dbcmd = new SqliteCommand(sqlstring, sqliteConnection);
                    dbcmd.CommandType = CommandType.Text;
                    var sqliteDataReader = dbcmd.ExecuteReader();
                    if (sqliteDataReader.Read())
                    {
                        tel = Convert.ToString(sqliteDataReader["Tel"]);
                        pPCHeader = Convert.ToString(sqliteDataReader["PPCHeader"]);
                        pDAShowPrice = Convert.ToString(sqliteDataReader["PDAShowPrice"]);
                        PrintPSalon = Convert.ToString(sqliteDataReader["PrintPSalon"]);
                        sqliteDataReader.Close();
                        sqliteDataReader.Dispose();
                    }
                    else
                    {
                        sqliteDataReader.Close();
                        sqliteDataReader.Dispose();
                        return null;
                    }
                }
                Utility utility = new Utility();
                var tar = utility.getTarikh();
                var saat = utility.getTime();
                string[] goodsQtyText = new string[_factor.GoodsQty.Length];
                for (int i = 0; i < _factor.GoodsQty.Length; i++)
                {
                    goodsQtyText[i] = ("   " + _factor.GoodsQty[i] + "   ");
                }
                detailfactor = utility.retSolrirex(pPCHeader, saat, tar, _factor.FactorNumber, _factor.TableName, _factor.WaiterName, _factor.Phone, _factor.ServicePrice, _factor.Tax, _factor.Totalprice, _factor.DiscountPrice, _factor.GoodsCode, _factor.GoodsName, _factor.Description, _factor.GoodsQty, _factor.GoodsUnitPrice, pDAShowPrice, PrintPSalon);

                Paint paint = new Paint();
                paint.TextSize = 23;
                paint.Color = Android.Graphics.Color.Black;
                Bitmap bitmap = null;
                BitmapFactory.Options options = new BitmapFactory.Options();
                options.InJustDecodeBounds = false;
                options.InPurgeable = true;
                options.InDither = false;
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                var conf = Bitmap.Config.Argb8888;
                // The text is split on Environment.NewLine, so each piece is drawn as one 30-pixel
                // line; a separator that does not match leaves its text on a single drawn line.
                string[] details = detailfactor.Split(new[] { System.Environment.NewLine }, StringSplitOptions.None);
                // The canvas is at least 2000 pixels tall and grows to 30 × (lines + 1). For
                // example, 10 lines give 2000 and 80 lines give 2430, so every baseline fits.
                bitmap = Bitmap.CreateBitmap(384, Math.Max(2000, 30 * (details.Length + 1)), conf);
                var argbColor = "FFFFFFFF";
                // "FFFFFFFF" parsed as base-16 fills the bitmap with opaque white ARGB before
                // drawing.
                bitmap.EraseColor(System.Convert.ToInt32(argbColor, 16));
                Canvas canvas = new Canvas(bitmap);
                int height = 30;
                // Baselines start at 30 and step by 30, so after n lines height equals 30 × (n +
                // 1). The crop below then cuts the bitmap to the text, for example 10 lines give
                // 384 × 330.
                for (int i = 0; i < details.Length; i++)
                {
                    canvas.DrawText(details[i], 0, height, paint);
                    height = height + 30;
                }
                return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, height);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Returns null for a null or empty name, a file that does not decode, or any exception.
        /// Otherwise it returns the image scaled to 100 pixels wide with its aspect ratio kept.
        /// </summary>
        public static Bitmap LoadImagest(string fileName)
        {
            if (fileName == "" || fileName == null)
            {
                return (null);
            }

            try
            {
                Bitmap image = null, scaled = null;
                try
                {
                    // RGB_565 uses two bytes per pixel and no alpha, so any transparency in the
                    // logo file is lost.
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = false,
                        InPurgeable = true,
                        InDither = false,
                        InPreferredConfig = Bitmap.Config.Rgb565
                    };
                    image = BitmapFactory.DecodeFile(fileName, options);
                    if (image == null)
                    {
                        return (null);
                    }

                    int targetWidth = 200;
                    // The height is first scaled to a 200-pixel width and then both sides are
                    // halved. For example, a 400 × 300 logo gives targetHeight 150 and a result of
                    // 100 × 75.
                    int targetHeight = (targetWidth * options.OutHeight) / options.OutWidth;
                    scaled = Bitmap.CreateScaledBitmap(image, targetWidth / 2, targetHeight / 2, true);
                    return scaled;
                }
                finally
                {
                    // Scaling to the size it already has gives back the same bitmap: that one is the result.
                    if (image != null && image != scaled)
                    {
                        image.Recycle();
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
