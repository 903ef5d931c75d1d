/*
 * Lists customers page by page, with an optional keyword search. LoadDatas shows a HUD and builds
 * a GetCustomerList request from Keyword, PageIdx and PageSize. It then either replaces Datas
 * (first load, refresh or search) or appends to it, and advances PageIdx after each non-empty
 * page. OnAppearing starts the first load after 500 ms. LastAppear and LoadMore fetch the next
 * page, while RefreshData and SearchKeyChanged reset PageIdx to 0. Tapping an item opens
 * CustomerInfoPage for that customer.
 */
using System;
using Xamarin.Forms;
using TALVERIO.Mobi.WebApiClient.Methods;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.Services;
using System.Linq;
using System.Threading.Tasks;

namespace TALVERIO.Mobi.Pages
{
	public partial class CustomerListPage : ContentPage
	{  
		public CustomerListPage () 
		{ 
			InitializeComponent ();

			this.BindingContext = this;
		}

		/// <summary>
		/// OnPlatform takes the iOS, Android and Windows Phone values in that order, giving 20 rows
		/// per page on the first two and 30 on the third.
		/// </summary>
		int PageSize = Device.OnPlatform<int> (20, 20, 30);
		/// <summary>
		/// Zero-based index of the next page to request; after pages 0 and 1 have loaded it holds
		/// 2.
		/// </summary>
		int PageIdx = 0;

		string _k;
		public string Keyword {
			get{ return _k; }
			set{
				if (string.Equals (_k, value))
					return;
				_k = value;
				this.OnPropertyChanged ("Keyword");
			}
		}
		bool _ssb;
		public bool ShowSearchBar {
			get{ return _ssb; }
			set{
				if (_ssb == value)
					return;
				_ssb = value;
				this.OnPropertyChanged ("ShowSearchBar");
			}
		}
		public void ShowSearch(object sender, EventArgs e){
			ShowSearchBar = !ShowSearchBar;
		}

		ObservableCollection<ShortCustomerDto> _datas;
		public ObservableCollection<ShortCustomerDto> Datas{
			get{
				return _datas;
			}
			set{
				if (_datas == value)
					return;
				_datas = value;
				OnPropertyChanged ("Datas");
			}
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
            if (Datas == null)
            {
                Task.Delay(500).ContinueWith(t =>
                {
                    Device.BeginInvokeOnMainThread(() => { LoadDatas(); });
                });
            }
		}
		public void LastAppear(object sender, ItemVisibilityEventArgs e){
            // When the item scrolled into view is the last one loaded, the next page is requested,
            // giving endless scrolling.
            if(Datas.Last().Equals(e.Item))
				this.LoadDatas ();
		}
		public void Search(object sender, EventArgs e){
			this.ShowSearchBar = false;
			// Search does not reset PageIdx itself; it relies on SearchKeyChanged having set it to
			// 0 when the keyword was edited, and isRefresh makes the result replace the list.
			this.LoadDatas (true);
		}
		public void SearchKeyChanged(object sender, EventArgs e){
			this.PageIdx = 0;
		}
		public void LoadMore(object sender, EventArgs e){
			this.LoadDatas ();
		}
		public void RefreshData(object sender, EventArgs e){
			this.PageIdx = 0;
			// Refresh replaces the list with page 0, and with an empty result empties it.
			this.LoadDatas (true);
			var lst = sender as ListView;
			// LoadDatas returns at its first await, so the pull-to-refresh spinner is cleared
			// while the request is still running, and the HUD covers the wait.
			lst.IsRefreshing = false;
		}

		public async void LoadDatas(bool isRefresh = false)
		{
			// A load of the next page waits for the one under way, so no page index is sent twice.
			if (!isRefresh && this.IsBusy)
				return;
			var hud = DependencyService.Get<IHud> ();
			hud.Show ("正在加载...");
			this.IsBusy = true;
			var req = new GetCustomerList ();
			req.IsCustomer = true;
			// A null keyword is sent as an empty string and surrounding spaces are trimmed.
			req.PinYinOrName = (this.Keyword??"").Trim();
            req.PageIndex = this.PageIdx;
            req.PageSize = this.PageSize;
            var res = await ApiClient.Execute(req);
			this.IsBusy = false;
			// A failed result changes neither the list nor the page index; an empty one changes
			// the list only on a refresh or search.
			if (res != null && res.Items != null && (isRefresh || res.Items.Count() > 0)) {
				if (this.Datas == null || isRefresh) {
					this.Datas = new ObservableCollection<ShortCustomerDto> (res.Items);
				} else {
                    foreach (var item in res.Items)
                    {
                        this.Datas.Add(item);
                    }
				}
                // With PageSize 20, a full page moves PageIdx from 0 to 1. An empty page on
                // refresh clears the list and leaves PageIdx at 0.
                if (res.Items.Count() > 0)
                    this.PageIdx++;
			}
			// The HUD closes whether or not the result was used.
			hud.Close ();
		}
		public void ShowDetail(object sender, ItemTappedEventArgs e){
			// Only the tapped item's CustomerId is passed on; CustomerInfoPage loads the full
			// details itself.
			var id = (e.Item as ShortCustomerDto).CustomerId;
			var page = new CustomerInfoPage(id);
			Application.Current.MainPage.Navigation.PushAsync (page);
		}
	}
}
