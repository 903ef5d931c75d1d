/*
 * A list cell with three bindable text properties: Name, Tel and Mobi. Its inner view binds to the
 * cell itself, so the layout's bindings read these properties, while the cell's own values can
 * still come from the list item bound to the cell.
 */
using Xamarin.Forms;

namespace TALVERIO.Mobi.Controls
{
    public partial class ContactCell : ViewCell
    {
        // Each defaults to an empty string and binds two-way.
        public static readonly BindableProperty NameProperty = BindableProperty.Create((ContactCell t) => t.Name, "", BindingMode.TwoWay);
        public static readonly BindableProperty TelProperty = BindableProperty.Create((ContactCell t) => t.Tel, "", BindingMode.TwoWay);
        public static readonly BindableProperty MobiProperty = BindableProperty.Create((ContactCell t) => t.Mobi, "", BindingMode.TwoWay);
        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set
            {
                // Each setter returns early on an equal value, so no redundant change notice is
                // raised. Otherwise it stores the value and raises PropertyChanged by name.
                if (this.Name == value)
                { return; }
                SetValue(NameProperty, value);
                OnPropertyChanged("Name");
            }
        }
        public string Tel
        {
            get { return (string)GetValue(TelProperty); }
            set
            {
                if (this.Tel == value)
                { return; }
                SetValue(TelProperty, value);
                OnPropertyChanged("Tel");
            }
        }

        public string Mobi
        {
            get { return (string)GetValue(MobiProperty); }
            set
            {
                if (Mobi == value)
                { return; }
                SetValue(MobiProperty, value);
                OnPropertyChanged("Mobi");
            }
        }
        public ContactCell()
        {
            InitializeComponent();
            // Pointing View at the cell, not the list item, lets the layout's bindings resolve
            // Name, Tel and Mobi. It must follow InitializeComponent, which creates View.
            this.View.BindingContext = this;
        }
    }
}
