/*
 * Shows the charge details of a consignment. The constructor stores the cost DTO, builds the view
 * model with the helper's multi-row conversion, and binds the page to itself so the XAML can read
 * DataModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Models;
using TALVERIO.Mobi.WebApiClient;

namespace TALVERIO.Mobi.Pages
{
	/// <summary>
	/// 收费情况,收费描述页面
	/// </summary>
	public partial class ConsignCostEdit : ContentPage
	{
        ConsignCostDto _Data;
        /// <summary>
        /// 数据对象
        /// </summary>
        ConsignCostDto Data
        {
            get { return _Data; }
            set
            {
                // Assigning the same reference returns early, so no PropertyChanged is raised.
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

		public ConsignCostEdit(ConsignCostDto dto)
		{
			InitializeComponent();

            this.Data = dto;
            // There is no null check here, so what a null dto produces depends on the helper.
            DataModel = ConsignCostDtoHelper.ToDetailDataMitRow(Data);
            this.BindingContext = this;
		}
	}
}
