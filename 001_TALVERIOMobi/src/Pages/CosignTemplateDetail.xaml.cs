/*
 * Page that shows one consign template's details and binds to itself. Each time it appears while
 * Data is still null, it waits 500 ms, goes back to the main thread and calls LoadData with the
 * stored ID. LoadData fetches the template from the web API and turns it into grouped list data.
 */
using TALVERIO.Mobi.Models;
using TALVERIO.Mobi.WebApiClient;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TALVERIO.Mobi.Pages
{
    public partial class CosignTemplateDetail : ContentPage
    {
        private DRARERIO.TALVERIO.Consign.WebApi.Dtos.ConsignTemplateDto data;
        private decimal iD;

        /// <summary>
        /// Setters return early on an unchanged value, so PropertyChanged fires only on real
        /// changes.
        /// </summary>
        public DRARERIO.TALVERIO.Consign.WebApi.Dtos.ConsignTemplateDto Data { get { return data; } set { if (data == value) return; data = value; OnPropertyChanged("Data"); } }
        public decimal ID { get { return iD; } set { if (iD == value) return; iD = value; OnPropertyChanged("ID"); } }
        private ListViewGroupedModel<ConsignDetail> groups;
        public ListViewGroupedModel<ConsignDetail> Groups { get { return groups; } set { if (groups == value) return; groups = value; OnPropertyChanged("Groups"); } }
        public CosignTemplateDetail(decimal id)
        {
            InitializeComponent();
            this.ID = id;
            // The page is its own binding context, so XAML bindings read Data, ID and Groups from
            // it.
            base.BindingContext = this;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Data == null)
            {
                // The continuation runs off the UI thread, so the load is marshalled back to the
                // main thread.
                Task.Delay(500).ContinueWith(t =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadData(this.ID);
                    });
                });
            }
        }
       public async void LoadData(decimal id)
        {
            this.IsBusy = true;
            var req = new GetConsignTemplateInfo()
            {
                ConsignId = id
            };
            var data = await WebApiClient.ApiClient.Execute(req);
            this.IsBusy = false;
            // A null result leaves the earlier Data and Groups in place, but IsBusy is still
            // cleared.
            if (data != null)
            {
                this.Data = data;
                Groups = ConsignTemplateDetailGroup.ToListViewGroupData(data);
            }
        }
    }
}
