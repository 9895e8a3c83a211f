namespace ResturantAndroid.Common
{
    /// <summary>The app's messages to the user, and its version.</summary>
    public static class MiddleMessage
    {
        /// <summary>
        /// Constants are copied into the code that reads them at build time, so a change here
        /// reaches only code rebuilt against it.
        /// </summary>
        public const string ApkVersion = "1.0";
        public const string VersionError = "نسخه برنامه با نسخه وب سرویس یکسان نیست. لطفا برنامه را به روز نمائید.";
        public const string ClientCount = "تعداد کاربران مجاز قفل تکمیل شده است.";
        public const string CheckWifiState = "سیگنال Wi-Fi ضعیف است. لطفا به محدوده آنتن نزدیک شوید و دوباره تلاش نمائید.";
        public const string EmptyTable = "لطفا ابتدا یک میز را انتخاب نمائید.";
        public const string FreeTable = "میز انتخاب شده فاکتور باز ندارد.";
        public const string PriceInvalid = "مبلغ فاکتور نامعتبر است.";
        public const string Saved = "ثبت شد.";
        public const string unexpectedError = "خطای پیش بینی نشده رخ داده است.";
    }
}
