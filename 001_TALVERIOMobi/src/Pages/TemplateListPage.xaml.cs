using System.Collections.Generic;
using System.Threading.Tasks;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xamarin.Forms;

namespace TALVERIO.Mobi.Pages
{
    /// <summary>
    /// 订单模板列表
    /// </summary>
    public partial class TemplateListPage : ContentPage
    {
        IEnumerable<ShortConsignTemplateDto> _datas;
        public IEnumerable<ShortConsignTemplateDto> Datas
        {
            get { return _datas; }
            set
            {
                if (_datas == value) return;
                _datas = value;
                OnPropertyChanged("Datas");
            }
        }

        public TemplateListPage()
        {
            InitializeComponent();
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
            var res = await ApiClient.Execute(new GetConsignTemplateList());
            IsBusy = false;
            if (res != null)
            {
                Datas = res.Items;
            }
        }

        void ShowDetail(object sender, ItemTappedEventArgs e)
        {
            Navigation.PushAsync(new CosignTemplateDetail(((ShortConsignTemplateDto)e.Item).ConsignId));
        }
    }
}
