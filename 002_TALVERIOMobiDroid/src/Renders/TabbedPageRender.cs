/*
 * Makes the stacked action bar background white for tabbed pages. It runs after the base renderer
 * has set up the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;

[assembly: ExportRenderer(typeof(TabbedPage), typeof(TALVERIO.Mobi.Droid.Renders.TabbedPageRender))]

namespace TALVERIO.Mobi.Droid.Renders
{
    public class TabbedPageRender : TabbedRenderer
    {

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);
            // The renderer's Context is cast to Activity to reach its ActionBar, where the stacked
            // background is set.
            var context = Context as Activity;           
            var newBackground = new ColorDrawable(Xamarin.Forms.Color.White.ToAndroid());
            context.ActionBar.SetStackedBackgroundDrawable(newBackground);
            
        }
    }
}
