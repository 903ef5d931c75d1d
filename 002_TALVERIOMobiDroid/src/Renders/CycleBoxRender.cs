/*
 * Renders a CycleBox as a filled oval. The background is an OvalShape painted with the element's
 * BackgroundColor and is rebuilt on every property change. When the element is attached, it is
 * centered and given a square size derived from Radius.
 */
using TALVERIO.Mobi.Controls;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;

[assembly: ExportRenderer(typeof(CycleBox), typeof(TALVERIO.Mobi.Droid.Renders.CycleBoxRender))]

namespace TALVERIO.Mobi.Droid.Renders
{
    public class CycleBoxRender : VisualElementRenderer<CycleBox>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<CycleBox> e)
        {
            base.OnElementChanged(e);
            UpdateBackground();
            Element.HorizontalOptions = LayoutOptions.Center;
            Element.VerticalOptions = LayoutOptions.Center;
            // The square's side is 1.5 times Radius. For example, Radius 20 requests a 30 by 30
            // box, which makes the oval a circle.
            double t = Element.Radius * 1.5;
            Element.WidthRequest = t;
            Element.HeightRequest = t;
        }
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            UpdateBackground();
        }

        private void UpdateBackground()
        {
            OvalShape shape = new OvalShape();
            ShapeDrawable drawable = new ShapeDrawable(shape);
            drawable.Paint.Color = Element.BackgroundColor.ToAndroid();
            // A new ShapeDrawable is created on each call, so a color change takes effect on the
            // next property change.
            ViewGroup.SetBackgroundDrawable(drawable);
        }
    }
}
