// Stand-in for AndHUD: the HUD prints its message and keeps what it showed.
using System.Collections.Generic;
using System.Threading;

namespace XHUD
{
    public static class HUD
    {
        static Timer timer;

        public static Android.App.Activity MyActivity { get; set; }

        /// <summary>The message showing now, null when none.</summary>
        public static string Message { get; private set; }

        public static List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// Draws nothing and ignores showToastCentered. Unlike AndHUD, which shows a toast over
        /// MyActivity, this prints the message, keeps it in Shown and clears it after timeoutMs.
        /// </summary>
        public static void ShowToast(string message, bool showToastCentered, int timeoutMs)
        {
            Message = message;
            Shown.Add(message);
            System.Console.WriteLine("[HUD] " + message);
            timer?.Dispose();
            timer = new Timer(_ => Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { if (Message == message) Message = null; }), null, timeoutMs, Timeout.Infinite);
        }

        public static void Dismiss()
        {
            timer?.Dispose();
            Message = null;
        }
    }
}

namespace AndroidHUD
{
    public partial class Resource
    {
        public class Attribute
        {
            public static int ahBarColor, ahBarLength, ahBarWidth, ahCircleColor, ahDelayMillis, ahRadius, ahRimColor, ahRimWidth, ahSpinSpeed, ahText, ahTextColor, ahTextSize;
        }

        public class Drawable
        {
            public static int ic_errorstatus, ic_successstatus, roundedbg, roundedbgdark;
        }

        public class Id
        {
            public static int loadingImage, loadingProgressBar, loadingProgressWheel, textViewStatus;
        }

        public class Layout
        {
            public static int loading, loadingimage, loadingprogress;
        }

        public class String
        {
            public static int library_name;
        }

        public class Styleable
        {
            public static int[] ProgressWheel;
            public static int ProgressWheel_ahBarColor, ProgressWheel_ahBarLength, ProgressWheel_ahBarWidth, ProgressWheel_ahCircleColor, ProgressWheel_ahDelayMillis, ProgressWheel_ahRadius,
                ProgressWheel_ahRimColor, ProgressWheel_ahRimWidth, ProgressWheel_ahSpinSpeed, ProgressWheel_ahText, ProgressWheel_ahTextColor, ProgressWheel_ahTextSize;
        }
    }
}

namespace Xamarin.Forms.Platform
{
    public partial class Resource
    {
        public class String
        {
            public static int ApplicationName, Hello;
        }
    }
}
