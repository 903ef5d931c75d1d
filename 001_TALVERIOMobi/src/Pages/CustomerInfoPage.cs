/*
 * Shows one customer's details. The constructor stores the id, adds an edit toolbar item and binds
 * the page to itself. When the page appears with no data yet, it waits 500 ms and then calls
 * LoadData on the main thread. LoadData fetches the customer through ApiClient, then fills the
 * title, Data and the contact rows. ShowEdit and ShowOrders push pages built from Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using System.Threading.Tasks;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;

namespace TALVERIO.Mobi.Pages
{
	public partial class CustomerInfoPage : ContentPage
	{
		public CustomerInfoPage (decimal id)
		{
			InitializeComponent ();

			this.ID = id;

			// The toolbar action calls ShowEdit with a null sender and null args, which ShowEdit
			// does not read.
			this.ToolbarItems.Add (new ToolbarItem("编辑", "detail.png", () => {
					ShowEdit(null, null);
				}));

			// Binding to the page itself lets the markup reach Data, Details and ID, whose setters
			// raise change notifications only when the value really changes.
			this.BindingContext = this;
		}

		CustomerDto _data;
		public CustomerDto Data {
			get {
				return _data;
			}
            private set{
                if (_data == value)
                    return;
                _data = value;
                this.OnPropertyChanged ("Data");
            } 
		}
		decimal _id;
		decimal ID {
			get {
				return _id;
			}
			set {
				if (_id == value)
					return;
				_id = value;
				OnPropertyChanged ("ID");
			}
		}
		Dictionary<string,string> _details;
		public Dictionary<string,string> Details{
			get{
				return _details;
			}
			set{
				if (_details == value)
					return;
				_details = value;
				OnPropertyChanged ("Details");
			}
		}
		protected override void OnAppearing ()
		{
			base.OnAppearing ();
            if (Data == null)
            {
                // The delay's continuation runs off the UI thread, so LoadData is sent back with
                // BeginInvokeOnMainThread. Data stays null until a load finishes, so another
                // appearance before then schedules another load.
                Task.Delay(500).ContinueWith(t =>
                {
                    Device.BeginInvokeOnMainThread(() => { LoadData(ID); });
                });
            }
		}
		public async void LoadData(decimal id){
            IsBusy = true;
			var res = await ApiClient.Execute (new GetCustomerInfo{CustomerID = id });
            // IsBusy is cleared before the result is checked, so a null result ends the busy state
            // and leaves the page unchanged.
            IsBusy = false;
			if (res != null) {
				this.Title = res.CustomerShortname;
				this.Data = res;

				// Each contact becomes a ContactCell holding its full name, phone and mobile, and
				// the whole list goes to TsContact in a single Add call.
				var tscs = from c in res.CustomerContacts select new ContactCell{ Name = c.Fullname, Tel = c.Tel, Mobi = c.Mobile };
				TsContact.Add (tscs.ToList ());
			}

		}
		public void ShowEdit(object sender, EventArgs e){
            // Data is null until the load completes; until then the tap does nothing.
            if (this.Data == null)
                return;
            var page = new CustomerEditPage(this.Data);
            Application.Current.MainPage.Navigation.PushAsync(page);
		}
		public void ShowOrders(object sender, EventArgs e){
			// Data must be loaded first; a tap before then does nothing.
			if (Data == null)
				return;
			var page = new OrderListPage (Data.CustomerId);
			page.Title = "最近订单";
			Application.Current.MainPage.Navigation.PushAsync (page);
		}
	}
}
