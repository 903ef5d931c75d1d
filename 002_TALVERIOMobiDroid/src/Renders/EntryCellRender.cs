/*
 * Wraps the stock EntryCell renderer so the view under the standard Android Text1 id is drawn in
 * black. That view is taken from the cell the base renderer builds.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.App;

[assembly: ExportRenderer(typeof(EntryCell), typeof(TALVERIO.Mobi.Droid.Renders.EntryCellRender))]

namespace TALVERIO.Mobi.Droid.Renders
{
    /// <summary>
    /// https://bugzilla.xamarin.com/show_bug.cgi?id=8650
    /// </summary>
    public class EntryCellRender : EntryCellRenderer
    {
        protected override Android.Views.View GetCellCore(Cell item, Android.Views.View convertView, ViewGroup parent, Context context)
        {
            // convertView is passed through so the base renderer can reuse a recycled row. The
            // color is set again on every call, so reused rows stay black.
            Android.Views.View cell = base.GetCellCore(item, convertView, parent, context);
            TextView textView = cell.FindViewById<TextView>(Android.Resource.Id.Text1);
            textView.SetTextColor(Android.Graphics.Color.Black);     
            return cell;
        }
    }
}
