// Xamarin.Android's base class library has members that .NET Framework 4.8 lacks; the ones the app uses are here.
namespace System
{
    public static class XamarinStringExtensions
    {
        public static bool Contains(this string text, char value) => text.IndexOf(value) >= 0;
    }
}
