/*
 * A content view that exposes a bindable Radius property, which defaults to 40 and binds one-way
 * by default.
 */
using Xamarin.Forms;

namespace TALVERIO.Mobi.Controls
{
    /// <summary>
    /// 圆形框
    /// </summary>
    public class CycleBox : ContentView
    {
        public static readonly BindableProperty RadiusProperty = BindableProperty.Create<CycleBox, double>
            (c => c.Radius, 40, BindingMode.OneWay);

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set
            {
                // The setter returns early when the value is unchanged and writes and notifies
                // only on a real change.
                if (Radius == value) return;
                SetValue(RadiusProperty, value);
                OnPropertyChanged("Radius");
            }
        }
    }
}
