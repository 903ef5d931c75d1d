/*
 * Hosts the Xamarin.Forms app in an Android activity. It hands itself to XHUD.HUD, initializes
 * Forms and then loads the shared App.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content.PM;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace TALVERIO.Mobi.Droid
{
    [Activity(Label = "TALVERIO Mobile", MainLauncher = false, Icon = "@drawable/icon",Theme="@android:style/Theme.Holo.Light",ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsApplicationActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The Hud service shows its toasts through XHUD.HUD, and this line gives it the
            // activity.
            XHUD.HUD.MyActivity = this;

            global::Xamarin.Forms.Forms.Init(this, bundle);

            LoadApplication(new App());
        }
    }
}
