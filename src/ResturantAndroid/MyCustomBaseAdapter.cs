/*
 * Supplies the rows of an Android ListView from a fixed string array. Each row uses the platform's
 * single-TextView item layout and shows the string at its position in the BYekan.ttf asset font,
 * as 10 dip black text centred on white. Item ids are simply the positions.
 */
using Android.Widget;

using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;
using Android.Content.PM;
using Android;
using Android.Views.Animations;
using Android.Content;

namespace ResturantAndroid
{
    public class MyCustomBaseAdapter : BaseAdapter<string>
    {
        readonly string[] items;
        readonly Activity context;


        public MyCustomBaseAdapter(Activity context, string[] items)
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override string this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Length; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled row when the list passes one, so inflation only happens for new
            // rows; text and style are still set on every call.
            View view = convertView;
            if (view == null)
                view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = items[position];
            // The root of SimpleListItem1 is itself the Text1 TextView, so the casts below style
            // the same view the text was put on. The typeface is loaded from assets on each call.
            Typeface tf = Typeface.CreateFromAsset(context.Assets, "BYekan.ttf");
            (view as TextView).SetTypeface(tf, TypefaceStyle.Normal);
            (view as TextView).SetTextSize(ComplexUnitType.Dip, 10);
            (view as TextView).SetTextColor(Color.Black);
            (view as TextView).Gravity = GravityFlags.Center;
            view.FindViewById<TextView>(Android.Resource.Id.Text1).SetBackgroundColor(Color.White);
            return view;
        }


    }
}
