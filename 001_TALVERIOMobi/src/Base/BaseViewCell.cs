using Xamarin.Forms;

namespace TALVERIO.Mobi.Base
{
    public class BaseViewCell : ViewCell
    {
        public static readonly BindableProperty ItemProperty = BindableProperty.Create("Item", typeof(object), typeof(BaseViewCell), null);

        public object Item
        {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }
    }
}
