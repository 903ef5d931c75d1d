// Stand-in for Mono.Android: only the types and members that the Android head calls, each doing
// the plain equivalent here (views keep their background and padding, a canvas keeps its clip).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Text1 = 16908308;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool updated;

        /// <summary>
        /// Hands the app's resource ids to the libraries, once, as the app's Resource.UpdateIdValues does.
        /// </summary>
        public static void UpdateIdValues()
        {
            if (updated || Android.App.Activity.Current == null) return;
            updated = true;
            var resource = Android.App.Activity.Current.GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues") != null);
            resource?.GetMethod("UpdateIdValues").Invoke(null, null);
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public class Vibrator : Java.Lang.Object
    {
        public List<long> Vibrations { get; } = new List<long>();

        /// <summary>
        /// Only records the duration in Vibrations in this stub; Android vibrates the device.
        /// </summary>
        public void Vibrate(long milliseconds) => Vibrations.Add(milliseconds);
    }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            // This stub ends the process only for its own pid and ignores any other, unlike
            // Android, which can kill other processes the app may kill.
            if (pid == MyPid()) Environment.Exit(0);
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        readonly Android.OS.Vibrator vibrator = new Android.OS.Vibrator();

        /// <summary>
        /// Fixed at 2 in this stub, whereas a device reports its own screen density.
        /// </summary>
        public float Density => 2f;

        /// <summary>
        /// This stub gives a service only for "vibrator" and null for any other name, unlike
        /// Android, which also returns the other system services.
        /// </summary>
        public virtual object GetSystemService(string name) => name == "vibrator" ? vibrator : null;
    }

    public class Intent
    {
        public Intent(Context context, Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class ActionBar
    {
        public Android.Graphics.Drawables.Drawable StackedBackground { get; private set; }

        public void SetStackedBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) => StackedBackground = drawable;
    }

    public class Activity : Android.Content.Context
    {
        /// <summary>The activity in front, the one the device shows.</summary>
        public static Activity Current { get; private set; }

        public ActionBar ActionBar { get; } = new ActionBar();

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public static Activity Start(Type type)
        {
            var activity = (Activity)System.Activator.CreateInstance(type);
            Current = activity;
            // Only OnCreate runs, at once, in this stub; Android creates activities itself and
            // runs the rest of the lifecycle after it.
            activity.OnCreate(null);
            return activity;
        }

        public void StartActivity(Android.Content.Intent intent) => Start(intent.Type);

        /// <summary>
        /// Only sets IsFinishing in this stub; Android also destroys the activity and returns to
        /// the one before, and here Current stays unchanged.
        /// </summary>
        public void Finish() => IsFinishing = true;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a;
        }

        public byte R, G, B, A;

        public static Color Black => new Color(0, 0, 0, 255);
        public static Color White => new Color(255, 255, 255, 255);

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class RectF
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public float Left, Top, Right, Bottom;
    }

    public class Path
    {
        public enum Direction { Cw, Ccw }

        public RectF Rect { get; private set; }
        public float RadiusX { get; private set; }
        public float RadiusY { get; private set; }

        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir)
        {
            Rect = rect; RadiusX = rx; RadiusY = ry;
        }
    }

    public enum SaveFlags { Clip = 2 }

    public class Paint
    {
        public Color Color { get; set; }
    }

    public class Canvas
    {
        readonly Stack<Path> saved = new Stack<Path>();

        public Path Clip { get; private set; }

        public int Save(SaveFlags flags)
        {
            saved.Push(Clip);
            return saved.Count;
        }

        public bool ClipPath(Path path)
        {
            // Replaces the clip in this stub, whereas Android intersects the path with the current
            // clip.
            Clip = path;
            return true;
        }

        public void Restore() => Clip = saved.Pop();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) => Color = color;

        public Android.Graphics.Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        public Android.Graphics.Color Color { get; private set; }
        public int StrokeWidth { get; private set; }
        public Android.Graphics.Color StrokeColor { get; private set; }
        public float CornerRadius { get; private set; }

        public void SetColor(Android.Graphics.Color color) => Color = color;

        public void SetStroke(int width, Android.Graphics.Color color)
        {
            StrokeWidth = width; StrokeColor = color;
        }

        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }

    public class LayerDrawable : Drawable
    {
        readonly int[][] insets;

        public LayerDrawable(Drawable[] layers)
        {
            Layers = layers;
            insets = layers.Select(l => new int[4]).ToArray();
        }

        public Drawable[] Layers { get; }

        public int[] GetLayerInset(int index) => insets[index];

        public void SetLayerInset(int index, int l, int t, int r, int b) => insets[index] = new[] { l, t, r, b };
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.Shape shape) => Shape = shape;

        public Shapes.Shape Shape { get; }

        public Android.Graphics.Paint Paint { get; } = new Android.Graphics.Paint();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public class Shape
    {
    }

    public class OvalShape : Shape
    {
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) => Context = context;

        public Android.Content.Context Context { get; }
        public int Id { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        /// <summary>The canvas clip that this view's content was last drawn under.</summary>
        public Android.Graphics.Path DrawnClip { get; private set; }

        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) => Background = drawable;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        public void Draw(Android.Graphics.Canvas canvas) => DispatchDraw(canvas);

        /// <summary>
        /// Records the clip and draws nothing, unlike Android, which draws the view's content.
        /// </summary>
        protected virtual void DispatchDraw(Android.Graphics.Canvas canvas) => DrawnClip = canvas.Clip;

        public virtual T FindViewById<T>(int id) where T : View => Id == id ? this as T : null;
    }

    public class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }

        public List<View> Children { get; } = new List<View>();

        public override T FindViewById<T>(int id) => base.FindViewById<T>(id) ?? Children.Select(c => c.FindViewById<T>(id)).FirstOrDefault(v => v != null);
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        public string Text { get; set; }
        public Android.Graphics.Color? TextColor { get; private set; }

        public void SetTextColor(Android.Graphics.Color color) => TextColor = color;
    }
}
