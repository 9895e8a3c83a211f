// Stand-in of the Altadex card-payment terminal SDKs (Hybrid API and the Fanava, Quadezo, Solrirex, Telbebex and
// Mimeria Lorranex APIs) that the app calls. A payment terminal is billing: by default this device is none
// (HostApp.Unknown) and every purchase answers "cancelled"; only a test's own call makes it a terminal or approves one.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Com.Altadex.Sdk.Hybrid.Api
{
    public sealed class HostApp : Java.Lang.Object
    {
        readonly string name;
        HostApp(string name) { this.name = name; }
        public static HostApp Unknown { get; } = new HostApp("UNKNOWN");
        public static HostApp Fanava { get; } = new HostApp("FANAVA");
        public static HostApp Ikc { get; } = new HostApp("IKC");
        public static HostApp Pec { get; } = new HostApp("PEC");
        public static HostApp Mimeria { get; } = new HostApp("MIMERIA");
        public static HostApp Telbebex { get; } = new HostApp("TELBEBEX");
        public override string ToString() => name;
    }

    public interface IPrintableData : IJavaObject
    {
        View ToView(Context context);
    }

    /// <summary>The payment terminal this device is, and what it was asked to do.</summary>
    public static class Terminal
    {
        public static HostApp Host { get; private set; } = HostApp.Unknown;
        static bool approveNext;
        public static readonly List<string[]> Purchases = new List<string[]>();
        public static readonly List<View> Printed = new List<View>();

        /// <summary>Makes this device the given terminal (a test's call only).</summary>
        public static void Become(HostApp host) => Host = host;
        /// <summary>The customer's card pays the next purchase (a test's call only).</summary>
        public static void ApproveNextPurchase() => approveNext = true;

        public static void Reset() { Host = HostApp.Unknown; approveNext = false; Purchases.Clear(); Printed.Clear(); }

        /// <summary>Takes a purchase and answers it from the terminal's own thread, as the SDK does.</summary>
        internal static void Purchase(string reserveNumber, string amount, Action<string, string> succeeded, Action<string> cancelled)
        {
            lock (Purchases) Purchases.Add(new[] { reserveNumber, amount });
            bool approved = approveNext;
            approveNext = false;
            Task.Run(() =>
            {
                if (approved) succeeded(reserveNumber, amount);
                else cancelled(reserveNumber);
            });
        }
    }

    public static class SDKManager
    {
        public static HostApp Init(Context context) => Terminal.Host;

        /// <summary>Prints the view the app builds; the terminal keeps it.</summary>
        public static void Print(Context context, IPrintableData data, Mimeria.Lorranex.Api.IDataCallback callback)
        {
            var view = data.ToView(context);
            lock (Terminal.Printed) Terminal.Printed.Add(view);
            callback?.OnDataInserted();
        }

        public static void ClosePrinter() { }
    }
}

namespace Com.Altadex.Sdk.Fanava.Lorranex.Api
{
    using Com.Altadex.Sdk.Hybrid.Api;

    public interface IPaymentCallback : IJavaObject
    {
        void OnPaymentCancelled(string reserveNumber, string maskedPan);
        void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
        void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription);
        void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
    }

    public interface IBalanceInquiryCallback : IJavaObject
    {
        void OnBalanceInquiryCancelled(string reserveNumber, string maskedPan);
        void OnBalanceInquiryFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan);
        void OnBalanceInquiryInitializationFailed(string reserveNumber, string maskedPan);
        void OnBalanceInquirySucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan);
    }

    public static class SDKManager
    {
        public static void Purchase(Context context, string reserveNumber, string amount, IPaymentCallback callback) =>
            Terminal.Purchase(reserveNumber, amount,
                (r, a) => callback.OnPaymentSucceed("", "", "", r, "", "", "", a, "", "", ""),
                r => callback.OnPaymentCancelled(r, ""));
    }
}

namespace Com.Altadex.Sdk.Quadezo.Lorranex.Api
{
    using Com.Altadex.Sdk.Hybrid.Api;

    public interface IPaymentCallback : IJavaObject
    {
        void OnPaymentCancelled(string reserveNumber, string maskedPan, string panHash);
        void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan, string panHash);
        void OnPaymentInitializationFailed(int status, string statusDescription, string reserveNumber, string maskedPan, string panHash);
        void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan, string panHash);
        void OnPurchaseApproved(string reserveNumber, string rrn, string traceNumber, string amount, string maskedPan, string panHash);
    }

    public interface IBalanceInquiryCallback : IJavaObject
    {
        void OnBalanceInquiryCancelled(string reserveNumber, string maskedPan);
        void OnBalanceInquiryFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan);
        void OnBalanceInquiryInitializationFailed(string reserveNumber, string maskedPan);
        void OnBalanceInquirySucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string txnDate, string txnTime, string maskedPan);
    }

    public static class SDKManager
    {
        public static void Purchase(Context context, string reserveNumber, string amount, string payerId, string advertisement, string displayMessage, IPaymentCallback callback) =>
            Terminal.Purchase(reserveNumber, amount,
                (r, a) => callback.OnPurchaseApproved(r, "", "", a, "", ""),
                r => callback.OnPaymentCancelled(r, "", ""));
    }
}

namespace Com.Altadex.Sdk.Solrirex.Lorranex.Api
{
    using Com.Altadex.Sdk.Hybrid.Api;

    public interface IPaymentCallback : IJavaObject
    {
        void OnPaymentCancelled(string reserveNumber, string maskedPan);
        void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
        void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription);
        void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
    }

    public static class SDKManager
    {
        public static void Purchase(Context context, string reserveNumber, string amount, IPaymentCallback callback) =>
            Terminal.Purchase(reserveNumber, amount,
                (r, a) => callback.OnPaymentSucceed("", "", "", r, "", "", "", a, "", "", ""),
                r => callback.OnPaymentCancelled(r, ""));
    }
}

namespace Com.Altadex.Sdk.Telbebex.Lorranex.Api
{
    using Com.Altadex.Sdk.Hybrid.Api;

    public interface IPaymentCallback : IJavaObject
    {
        void OnPaymentCancelled(string reserveNumber, string maskedPan);
        void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
        void OnPaymentInitializationFailed(string reserveNumber, string maskedPan, string errorDescription);
        void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string reference, string amount, string txnDate, string txnTime, string maskedPan);
    }

    public static class SDKManager
    {
        public static void Purchase(Context context, string reserveNumber, string amount, IPaymentCallback callback) =>
            Terminal.Purchase(reserveNumber, amount,
                (r, a) => callback.OnPaymentSucceed("", "", "", r, "", "", "", a, "", "", ""),
                r => callback.OnPaymentCancelled(r, ""));
    }
}

namespace Com.Altadex.Sdk.Mimeria.Lorranex.Api
{
    using Com.Altadex.Sdk.Hybrid.Api;

    public static class SDKManager
    {
        public static void Purchase(Context context, string reserveNumber, string amount, IPaymentCallback callback) =>
            Terminal.Purchase(reserveNumber, amount,
                (r, a) => callback.OnPaymentSucceed(r, "", "", a, "", ""),
                r => callback.OnPaymentCancelled(r, "", ""));
    }
}
