/*
 * Launcher activity that starts MainActivity and then finishes itself. With NoHistory set, it
 * stays off the back stack, so pressing Back from the app does not return to it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Android.Content.PM;

namespace TALVERIO.Mobi.Droid
{
    [Activity(Label = "货代网", MainLauncher = true, Icon = "@drawable/icon",NoHistory=true,Theme="@style/Theme.Splash",ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashScreen : Activity
    {        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
