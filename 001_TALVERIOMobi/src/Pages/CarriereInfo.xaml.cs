/*
 * Displays carrier information for a consignment. The constructor stores the given DTO, LoadData
 * turns it into a detail view model through the helper, and the page is then bound to itself so
 * XAML bindings resolve against Data and DataModel. The setters skip notification when the same
 * reference is assigned again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Models;

namespace TALVERIO.Mobi.Pages
{
	/// <summary>
	/// 承运信息显示
	/// </summary>
	public partial class CarriereInfo : ContentPage
	{

		ConsignCarrierDto _Data;
        /// <summary>
        /// 数据对象
        /// </summary>
        public ConsignCarrierDto Data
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

        public CarriereInfo(ConsignCarrierDto dto)
        {
            InitializeComponent();
            this.Data = dto;
            // LoadData runs before BindingContext is set, so the first binding pass already sees
            // the built DataModel.
            this.LoadData();
            this.BindingContext = this;
        }

		/// <summary>
		/// 加载数据
		/// </summary>
        public void LoadData()
        {
            this.IsBusy = true;
            // With a null Data, DataModel stays null and the bound view has nothing to show.
            if (this.Data != null)
            {
                this.DataModel = ConsignCarrierDtoHelper.ToDetailData(this.Data);
            }

            this.IsBusy = false;
        }
	}
}
