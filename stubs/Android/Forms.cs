// Stand-in for Xamarin.Forms' Android platform: Forms.Init, the renderers' base classes and the
// platform services that Xamarin.Forms needs to run here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportCellAttribute : HandlerAttribute
    {
        public ExportCellAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static global::Android.Content.Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Context = activity;
            if (!IsInitialized)
            {
                Device.PlatformServices = new PlatformServices();
                // Always Phone here, whereas Xamarin.Forms picks Phone or Tablet from the size of
                // the screen.
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
                Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute) });
                IsInitialized = true;
            }
            // Application properties live in memory for the life of this process.
            DependencyService.RegisterSingleton<IDeserializer>(new MemoryDeserializer());
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        class SystemResources : ISystemResourcesProvider
        {
            /// <summary>
            /// Returns an empty dictionary, so the Device.Styles keys find nothing; Xamarin.Forms
            /// fills them from Android's text styles.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class MemoryDeserializer : IDeserializer
        {
            IDictionary<string, object> saved = new Dictionary<string, object>();

            public Task<IDictionary<string, object>> DeserializePropertiesAsync() => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(saved));

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                saved = new Dictionary<string, object>(properties);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Both methods do nothing, so no tick ever comes and animations driven by the Ticker stand
        /// still. Xamarin.Forms' Android ticker follows the display's frames.
        /// </summary>
        class NoTicker : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => Thread.CurrentThread != Screen.Looper.Thread;

            /// <summary>
            /// Always Light, whereas Xamarin.Forms reads the night mode from the Android
            /// configuration.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Screen.Looper.Post(_ => action(), null);

            public Ticker CreateTicker() => new NoTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

            /// <summary>
            /// Ignores targetElementType and useOldSizes and gives 14 for every size except Large
            /// and Small. Xamarin.Forms sizes each name on its own.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size == NamedSize.Large ? 22 : size == NamedSize.Small ? 12 : 14;

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            /// <summary>
            /// Does nothing here, so Device.OpenUri opens nothing; Xamarin.Forms starts an Android
            /// view intent for the URI.
            /// </summary>
            public void OpenUriAction(Uri uri)
            {
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => BeginInvokeOnMainThread(() => { if (!callback()) timer.Dispose(); }), null, interval, interval);
            }

            public void QuitApplication() => Environment.Exit(0);

            /// <summary>
            /// Measures nothing: the width is the constraint capped at 360 and the height is 48,
            /// whereas Xamarin.Forms measures the native view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(new Size(Math.Min(widthConstraint, 360), 48));
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color) =>
            new global::Android.Graphics.Color(Byte(color.R), Byte(color.G), Byte(color.B), Byte(color.A));

        static int Byte(double part) => (int)Math.Round(255 * Math.Clamp(part, 0, 1));
    }

    public static class ContextExtensions
    {
        public static float ToPixels(this global::Android.Content.Context context, double dp) => (float)(dp * context.Density);
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        global::Android.Views.ViewGroup ViewGroup { get; }

        void SetElement(VisualElement element);
    }

    public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer() : base(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public global::Android.Views.ViewGroup ViewGroup => this;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TElement)element;
            Width = (int)Context.ToPixels(element.WidthRequest > 0 ? element.WidthRequest : 360);
            Height = (int)Context.ToPixels(element.HeightRequest > 0 ? element.HeightRequest : 48);
            element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class TabbedRenderer : VisualElementRenderer<TabbedPage>
    {
    }

    public class CellRenderer : IRegisterable
    {
        public global::Android.Views.View GetCell(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context) =>
            GetCellCore(item, convertView, parent, context);

        /// <summary>
        /// Ignores convertView and parent and always returns a new, empty view. Xamarin.Forms
        /// builds the cell's content and reuses convertView.
        /// </summary>
        protected virtual global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context) =>
            new global::Android.Views.ViewGroup(context);
    }

    public class EntryCellRenderer : CellRenderer
    {
        protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context)
        {
            var cell = (EntryCell)item;
            var view = new global::Android.Views.ViewGroup(context);
            // The label and text are copied once into plain text views, whereas Xamarin.Forms'
            // entry cell has an editable field that follows the cell.
            view.Children.Add(new global::Android.Widget.TextView(context) { Id = global::Android.Resource.Id.Text1, Text = cell.Label });
            view.Children.Add(new global::Android.Widget.TextView(context) { Text = cell.Text });
            return view;
        }
    }

    /// <summary>
    /// Creates the registered renderer of each element shown, once, and keeps it.
    /// </summary>
    public static class Platform
    {
        static readonly ConditionalWeakTable<BindableObject, object> natives = new ConditionalWeakTable<BindableObject, object>();

        /// <summary>
        /// A renderer exists only after Show has run for the element. An element with no registered
        /// renderer keeps null, whereas Xamarin.Forms falls back to a default renderer.
        /// </summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element) => natives.TryGetValue(element, out var native) ? native as IVisualElementRenderer : null;

        public static global::Android.Views.View GetCellView(Cell cell) => natives.TryGetValue(cell, out var native) ? native as global::Android.Views.View : null;

        static readonly PropertyInfo isPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        public static void Show(BindableObject element)
        {
            if (natives.TryGetValue(element, out _)) return;
            if (element is VisualElement shown) isPlatformEnabled.SetValue(shown, true);
            var type = Registrar.Registered.GetHandlerTypeForObject(element);
            object native = null;
            if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type) && element is VisualElement visual)
            {
                var renderer = (IVisualElementRenderer)Activator.CreateInstance(type);
                renderer.SetElement(visual);
                renderer.ViewGroup.Draw(new global::Android.Graphics.Canvas());
                native = renderer;
            }
            else if (type != null && typeof(CellRenderer).IsAssignableFrom(type) && element is Cell cell)
            {
                native = ((CellRenderer)Activator.CreateInstance(type)).GetCell(cell, null, null, Forms.Context);
            }
            natives.AddOrUpdate(element, native);
        }
    }

    public class FormsApplicationActivity : global::Android.App.Activity
    {
        protected void LoadApplication(Application application) => Screen.Load(this, application);
    }

    /// <summary>
    /// The app's main thread: runs what is posted to it and counts the async work under way.
    /// </summary>
    public sealed class Looper : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int operations;

        public Thread Thread { get; } = Thread.CurrentThread;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            queue.Add(() => { d(state); done.Set(); });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        /// <summary>
        /// Runs posted work until nothing has come for the quiet time and no async work is under
        /// way, or the user is being asked something.
        /// </summary>
        public void Settle(Func<bool> waitingForUser, int quietMilliseconds)
        {
            var quietSince = DateTime.UtcNow;
            var end = quietSince.AddSeconds(30);
            while (DateTime.UtcNow < end)
            {
                if (queue.TryTake(out var work, 20))
                {
                    work();
                    quietSince = DateTime.UtcNow;
                }
                else if (operations > 0 && !waitingForUser())
                {
                    quietSince = DateTime.UtcNow;
                }
                else if (DateTime.UtcNow - quietSince > TimeSpan.FromMilliseconds(quietMilliseconds))
                {
                    return;
                }
            }
        }
    }
}
