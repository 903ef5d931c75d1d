/*
 * Code-behind of a carousel page that shows the cost items of one consign in two payment lists and
 * totals them per currency. On first appearance it waits briefly, then on the main thread calls
 * LoadData. LoadData fetches the cost list through ApiClient, turns each item into a tappable row
 * and a follow-up row, and keeps the items that converted in Datas. It then hands Datas to
 * ShowCountInfo for the per-currency totals. Tapping a row finds the matching item in Datas by its
 * parsed id and opens the edit page with it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.Models;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xamarin.Forms;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.Pages
{
    public partial class ConsignCost : CarouselPage
    {
        /// <summary>
        /// Holds only the items that became rows, filled by LoadData. ShowCountInfo totals it and
        /// obj_Tapped looks up items in it.
        /// </summary>
        private ObservableCollection<ConsignCostDto> Datas;

        private string _paymentType;

        public string PaymentType
        {
            get { return _paymentType; }
            set
            {
                // Change notification is raised only when the value differs.
                if (String.Equals(_paymentType, value)) return;
                _paymentType = value;
                OnPropertyChanged("PaymentType");
            }
        }

        private decimal _consignId;

        private decimal ConsignId
        {
            get { return _consignId; }
            set
            {
                if (decimal.Equals(_consignId, value)) return;
                _consignId = value;
                OnPropertyChanged("ConsignId");
            }
        }

        private bool _loaded;

        private bool Loaded
        {
            get { return _loaded; }
            set
            {
                if (_loaded == value) return;
                _loaded = value;
                OnPropertyChanged("Loaded");
            }
        }

        PaymentTypeEnum _payType;
        private PaymentTypeEnum PayType
        {
            get { return _payType; }
            set
            {
                if (_payType == value) return;
                _payType = value;
                OnPropertyChanged("PayType");
            }
        }

        public ConsignCost(decimal consignId, PaymentTypeEnum payType = PaymentTypeEnum.YS)
        {
            InitializeComponent();
            PayType = payType;
            ConsignId = consignId;
            // Binding to the page itself lets the XAML bind directly to these properties.
            BindingContext = this;
            Datas = new ObservableCollection<ConsignCostDto>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!Loaded)
            {
                // The first load is delayed by 500 ms and then moved back to the main thread,
                // because it changes UI sections. Loaded is set at once, so re-appearing before
                // the call returns starts no second load.
                Loaded = true;
                Task.Delay(500).ContinueWith(t => Device.BeginInvokeOnMainThread(() =>
                {
                    LoadData();
                }));
            }
        }

        public async void LoadData()
        {
            // IsBusy is cleared before the result is checked, so it also goes off when nothing
            // comes back.
            IsBusy = true;
            var method = new GetConsignCostList { ConsignId = this.ConsignId };
            var dtoList = await ApiClient.Execute(method);

            IsBusy = false;
            // On a null or empty result nothing is added, and the titles and labels keep their
            // current text.
            if (dtoList != null && dtoList.Items != null && dtoList.Items.Count() > 0)
            {
                foreach (var item in dtoList.Items)
                {
                    // An item that fails to convert or has too few parts is skipped silently and
                    // left out of Datas, and so out of the totals, which ShowCountInfo takes from
                    // Datas.
                    try
                    {
                        // Only the first Details entry is used: its Key becomes the title and its
                        // Value is split on commas. RemoveEmptyEntries drops empty parts, so
                        // "a,,b,c,d" still gives "a,b" and "c,d". Fewer than four parts throws
                        // here and goes to the catch.
                        var data = item.ToDetailData().Details.First();
                        var datas = data.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        var row = new RowCellCommon { Title = data.Key, Desc = string.Join(",", new[] { datas[0] ?? "", datas[1] ?? "", }), HasDetail = true };
                        row.Item = data;
                        // Only the first row gets HasDetail and the tap handler; the second row
                        // carries the third and fourth parts.
                        row.Tapped += obj_Tapped;
                        var cell = new RowCellCommon { Title = "", Desc = string.Join(",", new[] { datas[2] ?? "", datas[3] ?? "", }) };
                        // Items with PaymentType false go to YSPaymentList and items with true go
                        // to YFPaymentList.
                        if (!item.PaymentType)
                        {
                            YSPaymentList.Add(row);
                            YSPaymentList.Add(cell);
                        }
                        else
                        {
                            YFPaymentList.Add(row);
                            YFPaymentList.Add(cell);
                        }
                        Datas.Add(item);
                    }
                    catch (Exception)
                    {
                    }
                }

                ShowCountInfo(Datas);

            }
        }

        private void ShowCountInfo(IEnumerable<ConsignCostDto> dtos)
        {
            // Each currency's total is the sum of Price * Qty over the YS items, appended to the
            // existing title. For example, USD items of 10 x 2 and 5 x 1 add "25(USD),".
            var kvs = dtos.Where(q => q.PaymentType == false).GroupBy(y => y.Currency).Select(g => new
            {
                Currency = g.Key,
                Count = g.Sum(s => s.Price * s.Qty)
            });
            foreach (var kv in kvs)
            {
                YSPaymentList.Title += string.Format("{0}({1}),", kv.Count, kv.Currency);
            }
            // This removes the trailing comma left by the loop. A null title is skipped by the
            // check.
            if (YSPaymentList.Title != null && YSPaymentList.Title.LastIndexOf(',') >= 0)
                YSPaymentList.Title = YSPaymentList.Title.Substring(0, YSPaymentList.Title.LastIndexOf(','));

            var kvs2 = dtos.Where(q => q.PaymentType == true).GroupBy(y => y.Currency).Select(g => new
            {
                Currency = g.Key,
                Count = g.Sum(s => s.Price * s.Qty)
            });
            foreach (var kv in kvs2)
            {
                YFPaymentList.Title += string.Format("{0}({1}),", kv.Count, kv.Currency);
            }
            if (YFPaymentList.Title != null && YFPaymentList.Title.LastIndexOf(',') >= 0)
                YFPaymentList.Title = YFPaymentList.Title.Substring(0, YFPaymentList.Title.LastIndexOf(','));

            // This builds the net amount per currency as the YS total minus the YF total. With YS
            // USD 25 and YF USD 10 it gives 15(USD). A currency found only on the YF side, such as
            // EUR 4, appears as -4(EUR).
            var cr1Cells = new System.Collections.Generic.Dictionary<string, decimal>();
            // kvs and kvs2 are deferred queries, so each loop here groups dtos again.
            foreach (var kv in kvs)
            {
                cr1Cells.Add(kv.Currency, kv.Count);
            }
            foreach (var kv2 in kvs2)
            {
                if (cr1Cells.Keys.Contains(kv2.Currency))
                {
                    cr1Cells[kv2.Currency] = cr1Cells[kv2.Currency] - kv2.Count;
                }
                else
                {
                    cr1Cells.Add(kv2.Currency, -kv2.Count);
                }
            }
            foreach (var item in cr1Cells)
            {
                lblLr1.Text += string.Format("{0}({1}),", item.Value, item.Key);
            }
            // Both labels get the same net text, with its trailing comma removed.
            lblLr2.Text = lblLr1.Text = lblLr1.Text.Substring(0, lblLr1.Text.LastIndexOf(','));
        }

        private void obj_Tapped(object sender, EventArgs e)
        {
            RowCellCommon cell = (RowCellCommon)sender;
            if (cell != null && cell.HasDetail)
            {
                var item = (TALVERIO.Mobi.Models.ConsignDetail)cell.Item;
                if (item != null && item.TargetPage != NavigationPageEnum.None)
                {
                    decimal id = 0;
                    // The first Params entry is read as the cost id. If it does not parse, id
                    // stays 0.
                    decimal.TryParse(item.Params[0], out id);
                    // The edit page opens whenever TargetPage is not None, whatever its value. It
                    // receives null if no item in Datas has this ConsignCostId.
                    NavigationPageHelper.TransferPage(NavigationPageEnum.ConsignCostEdit, null, Datas.FirstOrDefault(q => q.ConsignCostId == id));
                }
            }
        }
    }
}
