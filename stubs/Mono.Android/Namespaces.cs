// Stand-in types of Android namespaces that the app imports; one type each, so that the imports resolve.
namespace Android.Webkit { public class WebView : Android.Views.View { public WebView(Android.Content.Context context) : base(context) { } } }
namespace Android.Views.Animations { public class Animation : Java.Lang.Object { } }
namespace Android.Text { public enum InputTypes { ClassText = 1, ClassNumber = 2 } }
namespace Android.Text.Format { public static class Formatter { } }
namespace Android.Media { public class Image : Java.Lang.Object { } }
