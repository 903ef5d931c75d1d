/*
 * Shows the consigner of one consignment. The page keeps only the consignment id until it first
 * appears. It then fetches the consigner record from the web API and exposes it both as the raw
 * record and as a display model. The page is its own binding context, so each setter's change
 * notice refreshes the XAML bindings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

using Xamarin.Forms;

using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.Models;

namespace TALVERIO.Mobi.Pages
{
    public partial class CustomerView : ContentPage
    {

        #region 变量属性


        ConsignConsignerDto mData;
        public ConsignConsignerDto Data
        {
            get { return this.mData; }
            set
            {
                // Assigning the value already held raises no notice, so bindings refresh only on a
                // real change.
                if (this.mData == value) return;
                this.mData = value;
                this.OnPropertyChanged("Data");
            }
        }

        ConsignModelDto mDataModel;
        public ConsignModelDto DataModel { 
            get { return this.mDataModel; }
            set
            {
                if (this.mDataModel == value) return;
                this.mDataModel = value;
                this.OnPropertyChanged("DataModel");
            }
        }

        Decimal mConsignId;
        decimal ConsignID
        {
            get { return mConsignId; }
            set
            {
                if (this.mConsignId == value) return;
                this.mConsignId = value;
                this.OnPropertyChanged("ConsignID");
            }
        }
        
        #endregion

        /// <summary>
        /// Only stores the id; nothing is fetched until the page appears.
        /// </summary>
        public CustomerView(Decimal consignId)
        {
            this.InitializeComponent();
            this.ConsignID = consignId;
            BindingContext = this;
        }

        #region 业务方法

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Data stays null until a fetch returns a record, so a later appearance after a
            // success does not fetch again, while a null reply is retried next time.
            if (this.Data == null)
            {
                // The load runs about 500 ms later on a task continuation and is marshalled back
                // to the UI thread, because LoadData sets bound properties and list rows.
                Task.Delay(500).ContinueWith(t =>
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.LoadData();
                    })
                );
            }
        }

        public async void LoadData()
        {
            IsBusy = true;

            ConsignConsignerInfo info = new ConsignConsignerInfo() { ConsignID = this.ConsignID };
            var data = await WebApiClient.ApiClient.Execute(info);

            IsBusy = false;
            if (data != null)
            {
                this.Data = data;
                this.DataModel = ConsignConsignerDtoHelper.ToDetailData(data);

                //联系人处理
                try
                {
                    if (this.Data != null && this.Data.ConsignContacts != null
                        && this.Data.ConsignContacts.Count() > 0)
                    {
                        // Each contact becomes one row, with name as title and phone as
                        // description; rows are appended to what the list already holds, and any
                        // exception here is swallowed, keeping rows added so far.
                        foreach (var item in this.Data.ConsignContacts)
                        {
                            this.ContactsList.Add(new RowCellCommon()
                                {
                                    Title = item.Fullname,
                                    Desc = item.Tel
                                });
                        }
                    }

                }
                catch (Exception) { }
            }
        }

        #endregion
    }
}
