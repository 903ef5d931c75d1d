/*
 * Tests app start-up and the custom Android renderers. One test signs in from the login page and
 * checks the customer tab, the loading indicator and the vibration. Another runs the device host
 * as a separate process to see that back on the login page ends it. The rest attach renderers to
 * Border, CycleBox and EntryCell and inspect the native drawables, padding and clip they produce.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensOnLoginAboveTheTabsThenShowsCustomers()
        {
            using var phone = new Phone().Start();
            Assert.StartsWith("== 登录 ==", phone.Text);
            Assert.Equal(TALVERIO.Mobi.Droid.Resource.Layout.loading, AndroidHUD.Resource.Layout.loading);
            // The NavigationPage's current page is already the TabbedPage while login is on
            // screen, so login sits over the tabs rather than replacing them.
            var tabs = (TabbedPage)((NavigationPage)phone.Screen.Application.MainPage).CurrentPage;
            Assert.Equal(new[] { "客户", "模板", "设置" }, tabs.Children.Select(p => p.Title));
            // Earlier HUD messages are cleared so that only those raised by sign-in are counted.
            XHUD.HUD.Shown.Clear();

            phone.Do("type 1 demo", "type 2 123456", "tap 3");
            Assert.Contains("[1] <客户>", phone.Text);
            Assert.Contains("列表 20 行", phone.Text);
            Assert.Contains("客户01  客户01有限公司", phone.Text);
            Assert.Contains("客户20", phone.Text);
            Assert.DoesNotContain("客户21", phone.Text);
            // Exactly one loading message was shown, and none remains once loading has ended.
            Assert.Equal(new[] { "正在加载..." }, XHUD.HUD.Shown);
            Assert.Null(XHUD.HUD.Message);
            var vibrator = (Android.OS.Vibrator)Forms.Context.GetSystemService("vibrator");
            // Sign-in vibrates once, for 100 ms.
            Assert.Equal(new long[] { 100 }, vibrator.Vibrations);
        }

        [Fact]
        public void BackOnTheLoginScreenEndsTheApp()
        {
            // AndroidDevice.dll sits beside the test assembly and runs under dotnet, so the app
            // ending means a real process exit.
            var device = Path.Combine(AppContext.BaseDirectory, "AndroidDevice.dll");
            using var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{device}\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            process.StandardInput.WriteLine("back");
            // Flushing pushes the command out before the wait; otherwise it could sit in the
            // buffer and the process would never see it.
            process.StandardInput.Flush();
            // The wait is capped at 30 seconds, and a process still running is killed so the test
            // does not leave it behind.
            var exited = process.WaitForExit(30000);
            if (!exited) process.Kill();
            Assert.True(exited);
            // Output is read after exit and must begin with the login screen that was showing when
            // back was pressed.
            Assert.StartsWith("== 登录 ==", process.StandardOutput.ReadToEnd());
        }

        [Fact]
        public void BorderRenderStrokesPadsAndClips()
        {
            using var phone = new Phone().Start();
            var border = (Border)((ContentPage)phone.Screen.Page).Content;
            var renderer = Platform.GetRenderer(border);
            border.Padding = 5;
            border.StrokeThickness = new Thickness(1, 2, 1, 4);
            border.IsClippedToBorder = true;

            // the stand-in has two pixels to the unit
            var layers = (LayerDrawable)renderer.ViewGroup.Background;
            // Stroke width follows the thickest side: 4 units at two pixels each gives 8.
            Assert.Equal(8, ((GradientDrawable)layers.Layers[0]).StrokeWidth);
            // The inner layer is inset by each side's stroke, so 1, 2, 1, 4 units become 2, 4, 2,
            // 8 pixels.
            Assert.Equal(new[] { 2, 4, 2, 8 }, layers.GetLayerInset(1));
            var view = renderer.ViewGroup;
            // Padding adds the border's Padding of 5 units (10 pixels) to each stroke inset: 2+10,
            // 4+10, 2+10, 8+10.
            Assert.Equal(new[] { 12, 14, 12, 18 }, new[] { view.PaddingLeft, view.PaddingTop, view.PaddingRight, view.PaddingBottom });

            view.Draw(new Android.Graphics.Canvas());
            var clip = view.DrawnClip.Rect;
            // With clipping on, the clip rectangle is the view less its padding on every side.
            Assert.Equal(new float[] { 12, 14, view.Width - 12, view.Height - 18 }, new[] { clip.Left, clip.Top, clip.Right, clip.Bottom });
            border.IsClippedToBorder = false;
            view.Draw(new Android.Graphics.Canvas());
            // With clipping off, the next draw sets no clip at all.
            Assert.Null(view.DrawnClip);

            border.StrokeThickness = new Thickness(0);
            // With zero stroke the background is a plain GradientDrawable instead of the layered
            // one.
            Assert.IsType<GradientDrawable>(view.Background);
        }

        [Fact]
        public void CycleBoxEntryCellAndTabBarRenderers()
        {
            using var phone = new Phone().SignIn();
            var tabBar = (ColorDrawable)phone.Screen.Activity.ActionBar.StackedBackground;
            // After sign-in the tab bar's stacked background is opaque white.
            Assert.Equal("#FFFFFFFF", tabBar.Color.ToString());

            var box = new CycleBox { Radius = 20, BackgroundColor = Color.Red };
            Platform.Show(box);
            Assert.Equal(30, box.WidthRequest);
            Assert.Equal(30, box.HeightRequest);
            Assert.Equal(LayoutOptions.Center, box.HorizontalOptions);
            Assert.Equal(LayoutOptions.Center, box.VerticalOptions);
            // The native background is an oval ShapeDrawable painted with the view's
            // BackgroundColor.
            var oval = (ShapeDrawable)Platform.GetRenderer(box).ViewGroup.Background;
            Assert.IsType<OvalShape>(oval.Shape);
            Assert.Equal("#FFFF0000", oval.Paint.Color.ToString());

            var cell = new EntryCell { Label = "简称" };
            Platform.Show(cell);
            // The label is found by the standard Android Text1 id and is drawn in opaque black.
            var label = Platform.GetCellView(cell).FindViewById<Android.Widget.TextView>(Android.Resource.Id.Text1);
            Assert.Equal("简称", label.Text);
            Assert.Equal("#FF000000", label.TextColor.ToString());
        }
    }
}
