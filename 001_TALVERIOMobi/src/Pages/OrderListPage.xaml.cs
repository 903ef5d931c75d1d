using System.Collections.Generic;
using System.Threading.Tasks;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xamarin.Forms;

namespace TALVERIO.Mobi.Pages
{
    /// <summary>
    /// 客户的订单列表
    /// </summary>
    public partial class OrderListPage : ContentPage
    {
        decimal CustomerId;

        IEnumerable<ConsignDto> _datas;
        public IEnumerable<ConsignDto> Datas
        {
            get { return _datas; }
            set
            {
                if (_datas == value) return;
                _datas = value;
                OnPropertyChanged("Datas");
            }
        }

        public OrderListPage(decimal customerId)
        {
            InitializeComponent();
            CustomerId = customerId;
            BindingContext = this;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Datas == null)
            {
                Task.Delay(500).ContinueWith(t => Device.BeginInvokeOnMainThread(LoadData));
            }
        }

        public async void LoadData()
        {
            IsBusy = true;
            var res = await ApiClient.Execute(new GetConsignList { CustomerId = CustomerId });
            IsBusy = false;
            if (res != null)
            {
                Datas = res.Items;
            }
        }

        void ShowDetail(object sender, ItemTappedEventArgs e)
        {
            Navigation.PushAsync(new CosignDetail(((ConsignDto)e.Item).ConsignId));
        }
    }
}
