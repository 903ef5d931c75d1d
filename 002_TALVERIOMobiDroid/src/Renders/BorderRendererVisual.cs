/*
 * Builds the native look of a Border. The stroke is a rounded outer layer, and the fill is inset
 * over it by each side's thickness. Padding adds the stroke to the Border's own padding. A rounded
 * clip path is what BorderRender uses when IsClippedToBorder is set.
 */
using System.Linq;
using TALVERIO.Mobi.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace TALVERIO.Mobi.Droid.Renders
{
    public static class BorderRendererVisual
    {
        public static void UpdateBackground(Border border, Android.Views.View view)
        {
            var strokeThickness = border.StrokeThickness;
            var context = view.Context;
            GradientDrawable borderDrawable = null;

            // The stroke layer exists only when the total thickness is positive, so Thickness(0)
            // leaves just the plain rounded fill.
            if (strokeThickness.HorizontalThickness + strokeThickness.VerticalThickness > 0)
            {
                borderDrawable = new GradientDrawable();
                borderDrawable.SetColor(border.BackgroundColor.ToAndroid());
                // The stroke width is the same on every side: it is the thickest side converted to
                // pixels. For example, Thickness(1,2,1,4) strokes 4 units all round.
                borderDrawable.SetStroke((int)context.ToPixels(strokeThickness.ThickestSide()), border.Stroke.ToAndroid());
                borderDrawable.SetCornerRadius((float)border.CornerRadius);
            }

            var backgroundDrawable = new GradientDrawable();
            backgroundDrawable.SetColor(border.BackgroundColor.ToAndroid());
            backgroundDrawable.SetCornerRadius((float)border.CornerRadius);

            if (borderDrawable != null)
            {
                var layerDrawable = new LayerDrawable(new Drawable[] { borderDrawable, backgroundDrawable });
                // The fill is inset by each side's own thickness, so the stroke layer shows only
                // as far in as that side. A side of 0 shows no stroke at all.
                layerDrawable.SetLayerInset(
                            1, // index of the inner-drawable
                            (int)context.ToPixels(strokeThickness.Left),
                            (int)context.ToPixels(strokeThickness.Top),
                            (int)context.ToPixels(strokeThickness.Right),
                            (int)context.ToPixels(strokeThickness.Bottom));

                view.SetBackgroundDrawable(layerDrawable);
            }
            else
            {
                view.SetBackgroundDrawable(backgroundDrawable);
            }

            // This keeps content clear of the stroke. For example, a left stroke of 2 plus left
            // padding of 5 gives a left inset of 7 units, converted to pixels.
            view.SetPadding(
                (int)context.ToPixels(strokeThickness.Left + border.Padding.Left),
                (int)context.ToPixels(strokeThickness.Top + border.Padding.Top),
                (int)context.ToPixels(strokeThickness.Right + border.Padding.Right),
                (int)context.ToPixels(strokeThickness.Bottom + border.Padding.Bottom));
        }

        static double ThickestSide(this Thickness t)
        {
            return (new[] { t.Left, t.Top, t.Right, t.Bottom }).Max();
        }

        public static void SetClipPath(this BorderRender br, Canvas canvas)
        {
            Path clipPath = new Path();
            // The clip radius is reduced by the thickest side in pixels so it follows the inner
            // edge of the stroke.
            float cornerRadiusMinusStrokeThickness = (float)br.Element.CornerRadius - br.Context.ToPixels((float)br.Element.StrokeThickness.ThickestSide());
            int width = br.Width;
            int height = br.Height;
            clipPath.AddRoundRect(
                new RectF(br.ViewGroup.PaddingLeft, br.ViewGroup.PaddingTop,
                          width - br.ViewGroup.PaddingRight, height - br.ViewGroup.PaddingBottom),
                cornerRadiusMinusStrokeThickness, cornerRadiusMinusStrokeThickness, Path.Direction.Cw);
            canvas.ClipPath(clipPath);
        }
    }
}
