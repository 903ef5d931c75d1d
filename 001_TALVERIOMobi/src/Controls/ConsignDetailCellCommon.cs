/*
 * A content view that shows a title. Its bindable TitleCus property defaults to an empty string
 * and binds two-way. Whenever the setter changes it, the value is also copied into the lblTitleFor
 * label.
 */
using TALVERIO.Mobi.Base;
using TALVERIO.Mobi.WebApiClient;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using DRARERIO.WebApi.Core.Objects;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos.PCL;

namespace TALVERIO.Mobi.Controls
{
    public partial class ConsignDetailCellCommon : ContentView
    {
        public static BindableProperty TitleCusProperty = BindableProperty.Create("TitleCus", typeof(string), typeof(ConsignDetailCellCommon), string.Empty, BindingMode.TwoWay);

        public string TitleCus
        {
            get { return (string)GetValue(TitleCusProperty); }
            set
            {
                // An equal value returns at once, so neither the label nor listeners are touched.
                if (this.TitleCus == value)
                { return; }
                SetValue(TitleCusProperty, value);
                lblTitleFor.Text = value;
                OnPropertyChanged("TitleCus");
            }
        }
        public ConsignDetailCellCommon()
        {
            // This must run before any TitleCus assignment, because the setter writes to
            // lblTitleFor, which only exists after this call.
            InitializeComponent();
        }
    }
}
