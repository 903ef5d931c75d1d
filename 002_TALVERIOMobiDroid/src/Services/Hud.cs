/*
 * Android implementation of IHud, registered with the Forms DependencyService. Each message first
 * vibrates the device for 100 ms, then shows a toast through XHUD.HUD. Close dismisses the toast.
 */
using TALVERIO.Mobi.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(TALVERIO.Mobi.Droid.Services.Hud))]

namespace TALVERIO.Mobi.Droid.Services
{
   public class Hud:IHud
    {
        public void ShowToast(string msg,int delay=1000)
        {
            Android.OS.Vibrator vibrator = (Android.OS.Vibrator)(Xamarin.Forms.Forms.Context.GetSystemService("vibrator"));
            vibrator.Vibrate(100);
            XHUD.HUD.ShowToast(msg, true, delay);
        }

        public void Show(string msg)
        {
            Android.OS.Vibrator vibrator = (Android.OS.Vibrator)(Xamarin.Forms.Forms.Context.GetSystemService("vibrator"));
            vibrator.Vibrate(100);
            // Show uses a fixed duration of 60000 ms, which is one minute. ShowToast instead takes
            // the caller's delay, which defaults to 1000 ms.
            XHUD.HUD.ShowToast(msg, true, 60000);
        }

        public void Close()
        {
           XHUD.HUD.Dismiss();
        }
    }
}
