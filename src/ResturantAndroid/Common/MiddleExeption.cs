using System;

namespace ResturantAndroid.Common
{
    /// <summary>Turns an error into the text shown to the user.</summary>
    public static class MiddleExeption
    {
        /// <summary>
        /// Only the exception's message is shown, with no type or stack. A null exception throws
        /// NullReferenceException.
        /// </summary>
        public static string PushExeption(Exception exception) => "خطا در عملیات: " + exception.Message;
    }
}
