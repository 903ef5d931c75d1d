// Stand-in for the phone: starts the app's launcher activity, then reads actions from standard
// input (tap N, type N text, back, refresh N, end N, quit), printing the screen after each.
using System;
using System.Reflection;
using Xamarin.Forms.Platform.Android;

namespace AndroidDevice
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0) TALVERIO.Mobi.WebApiClient.ApiClient.BaseUrl = args[0];
            var screen = Screen.Launch(Assembly.Load("TALVERIO.Mobi.Droid"));
            Console.WriteLine(screen.Text);
            string line;
            while (!screen.Ended && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    screen.Do(line);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException || e is NullReferenceException)
                {
                    Console.WriteLine("? " + line);
                    continue;
                }
                Console.WriteLine(screen.Text);
            }
        }
    }
}
