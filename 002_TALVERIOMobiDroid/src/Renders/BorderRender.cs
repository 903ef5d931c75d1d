/*
 * Android renderer for the Border control. When the element is attached, and on every property
 * change, it rebuilds the native background and padding through BorderRendererVisual. When
 * IsClippedToBorder is set, it clips child drawing to the rounded inner rectangle.
 */
using TALVERIO.Mobi.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Graphics.Drawables;

[assembly: ExportRenderer(typeof(Border), typeof(TALVERIO.Mobi.Droid.Renders.BorderRender))]

namespace TALVERIO.Mobi.Droid.Renders
{
    public class BorderRender : VisualElementRenderer<Border>
    {
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // This runs for any property change, not only stroke or color ones, so each change
            // recreates all the drawables and padding.
            BorderRendererVisual.UpdateBackground(Element, ViewGroup);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Border> e)
        {
            base.OnElementChanged(e);
            BorderRendererVisual.UpdateBackground(Element, ViewGroup);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            if (Element.IsClippedToBorder)
            {
                // Save and Restore bracket the clip so it affects only this view's children and
                // not later drawing on the same canvas.
                canvas.Save(SaveFlags.Clip);
                BorderRendererVisual.SetClipPath(this, canvas);
                base.DispatchDraw(canvas);
                canvas.Restore();
            }
            else
            {
                base.DispatchDraw(canvas);
            }
        }
    }
}
