/*
 * Implements ILifeCycle.Exit by killing the current Android process by its own pid, rather than by
 * finishing activities.
 */
using TALVERIO.Mobi.Services;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;

[assembly: Xamarin.Forms.Dependency(typeof(TALVERIO.Mobi.Droid.Services.LifeCycle))]

namespace TALVERIO.Mobi.Droid.Services
{
    public class LifeCycle:ILifeCycle
    {
        public void Exit()
        {
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
    }
}
