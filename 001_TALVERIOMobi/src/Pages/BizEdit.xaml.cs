/*
 * Shows one business record of a consignment. The constructor takes the DTO, or a new empty DTO
 * when given null, and converts it once through the helper into a detail view model. It then binds
 * the page to itself so the XAML can read DataModel. Both properties raise PropertyChanged only
 * when a different reference is assigned.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Models;
using DRARERIO.WebApi.Core;
using TALVERIO.Mobi.WebApiClient;

namespace TALVERIO.Mobi.Pages
{
    public partial class BizEdit : ContentPage
    {
        public BizEdit(ConsignBussinessDto dto)
        {
            InitializeComponent();

            this.IsBusy = true;
            
            this.Data = dto;

            // A null argument is replaced so the helper always receives an object and the page can
            // open with empty fields.
            if (dto == null)
            {
                this.Data = new ConsignBussinessDto();
            }

            this.DataModel = ConsignBussinessDtoHelper.ToDetailData(this.Data);

            this.BindingContext = this;

            this.IsBusy = false;
        }

        ConsignBussinessDto _Data;
        /// <summary>
        /// 数据对象
        /// </summary>
        ConsignBussinessDto Data
        {
            get { return _Data; }
            set
            {
                if (_Data == value)
                {
                    return;
                }
                _Data = value;
                OnPropertyChanged("Data");
            }
        }

        ConsignModelDto _DataModel;
        /// <summary>
        /// 数据对象视图模型
        /// </summary>
        public ConsignModelDto DataModel
        {
            get { return _DataModel; }
            set
            {
                if (_DataModel == value)
                {
                    return;
                }
                _DataModel = value;
                OnPropertyChanged("DataModel");
            }
        }
    }
}
