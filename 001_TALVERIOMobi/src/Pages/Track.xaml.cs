/*
 * Page showing one ConsignFactoryDto. The constructor stores it, or a new empty instance when it
 * is null, then binds the page to itself so the XAML bindings read Data.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.Pages
{
    public partial class Track : ContentPage
    {
        ConsignFactoryDto _data;
        public ConsignFactoryDto Data
        {
            get { return _data; }
            set
            {
                if (_data == value)
                {
                    return;
                }
                _data = value;
                OnPropertyChanged("Data");
            }
        }
        public Track(ConsignFactoryDto dto)
        {
            InitializeComponent();
            Data = dto;
            // Replacing null keeps bindings on Data's members resolving against a real object.
            if (dto == null)
            {
                Data = new ConsignFactoryDto();
            }
            BindingContext = this;
        }
    }
}
