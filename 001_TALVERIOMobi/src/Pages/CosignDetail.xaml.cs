/*
 * Shows the detail of one consignment, looked up by its ID. The constructor only stores the ID and
 * binds the page; the data is fetched later. Each time the page appears with no Data yet, it waits
 * half a second and then runs LoadData on the main thread. LoadData sends a GetConsignInfo request
 * through ApiClient and, on a non-null reply, fills Data and the view model. Tapping a row that
 * has a target page, or the preview toolbar item, navigates onward and passes Data along.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TALVERIO.Mobi.WebApiClient;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.Models;
using DRARERIO.WebApi.Core;

namespace TALVERIO.Mobi.Pages
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public partial class CosignDetail : ContentPage
    {
        /// <summary>
        /// Consignment key from the constructor, sent as ConsignID on each load.
        /// </summary>
        decimal ID;

        ConsignDto _Data;
        /// <summary>
        /// 数据对象
        /// </summary>
        public ConsignDto Data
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
        bool _ShowMenu;

        public bool ShowMenu
        {
            get { return _ShowMenu; }
            set
            {
                if (_ShowMenu == value)
                {
                    return;
                }
                _ShowMenu = value;
                OnPropertyChanged("ShowMenu");
            }
        }

        public CosignDetail(decimal id)
        {
            InitializeComponent();
            this.ShowMenu = false;
            this.ID = id;
            this.BindingContext = this;
        }
        public void ShowToolBar(object sender, EventArgs e)
        {
            var el = (Xamarin.Forms.ToolbarItem)sender;
            // The preview item opens the order-review page with the current Data; any other item
            // just shows its text in an alert.
            if (el.Text.ToLower() == "订单预览")
            {
                NavigationPageHelper.TransferPage(NavigationPageEnum.OrderReview, null, Data);
            }
            else
            {
                DisplayAlert("Selected!", el.Text, "OK");
            }
        }

        void OnTapped(object sender, EventArgs e)
        {
            var el = (RowCellCommon)sender;
            if (el == null || el.HasDetail == false)
            {
                return;
            }

            var item = (ConsignDetail)el.Item;
            // Rows with no target page are ignored; otherwise the item's params and the whole
            // consignment go to the navigation helper.
            if (item == null || item.TargetPage == NavigationPageEnum.None)
            {
                return;
            }

            NavigationPageHelper.TransferPage(item.TargetPage, item.Params, this.Data);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Once Data is set, returning to the page does not reload it; if the request returned
            // null, Data stays null and the next appearance tries again.
            if (Data == null)
            {
                Task.Delay(500).ContinueWith((t) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadData();
                    });
                });
            }
        }

        public async void LoadData()
        {
            this.IsBusy = true;

            var dto = new GetConsignInfo() { ConsignID = this.ID };

            ConsignDto returnObject = await ApiClient.Execute(dto);

            this.IsBusy = false;

            if (returnObject != null)
            {
                this.Data = returnObject;
                DataModel = ConsignDtoHelper.ToDetailData(returnObject);
            }
        }
    }
}
