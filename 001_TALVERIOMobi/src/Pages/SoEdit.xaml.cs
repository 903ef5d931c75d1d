/*
 * Edit page for a booking bill of lading. The constructor keeps the passed ConsignBookingBLDto,
 * substituting an empty one when it is null, derives DataModel from it through
 * ConsignBookingBLDtoHelper and binds the page to itself. Both setters notify only on a new
 * reference.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Models;

namespace TALVERIO.Mobi.Pages
{
    public partial class SoEdit : ContentPage
    {
        ConsignBookingBLDto _data;
        ConsignBookingBLDto Data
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
        ConsignModelDto _dataModel;
        public ConsignModelDto DataModel
        {
            get { return _dataModel; }
            set
            {
                if (_dataModel == value)
                {
                    return;
                }
                _dataModel = value;
                OnPropertyChanged("DataModel");
            }
        }
       

        public SoEdit(ConsignBookingBLDto dto)
        {
            InitializeComponent();
            Data = dto;
            // The null substitution runs before DataModel is built, so this constructor never
            // hands null to the helper.
            if (dto == null)
            {
                Data = new ConsignBookingBLDto();
            }
            DataModel = ConsignBookingBLDtoHelper.ToDetailData(Data);
            BindingContext = this;
        }
    }
}
