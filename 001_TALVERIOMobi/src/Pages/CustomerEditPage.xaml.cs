/*
 * Edit page for one customer. The constructor stores the passed CustomerDto, fills a two-entry map
 * from label to number for customer types, binds the page to itself and titles the page with the
 * customer's short name. Both properties raise a change notification only when a different
 * reference is assigned.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.Pages
{
    public partial class CustomerEditPage : ContentPage
    {
        Dictionary<string, decimal> _custTypes;
        public Dictionary<string, decimal> CustTypes
        {
            get { return _custTypes; }
            set
            {
                if (_custTypes == value)
                {
                    return;
                }
                _custTypes = value;
                OnPropertyChanged("CustTypes");
            }
        }
        CustomerDto _data;
        public CustomerDto Data
        {
            get { return _data; }
            set
            {
                if (_data == value)
                {
                    return;
                }
                _data = value;
                OnPropertyChanged("Data");
            }
        }
        public CustomerEditPage(CustomerDto data)
        {
            InitializeComponent();
            Data = data;

            Dictionary<string, decimal> custTypes = new Dictionary<string, decimal>();
            // The map holds two fixed entries, valued 10 and 20; Add would throw if the same key
            // were added twice.
            custTypes.Add("直客", 10);
            custTypes.Add("同行", 20);
            CustTypes = custTypes;

            BindingContext = this;
            // Reads data directly, so a null data argument throws here.
            Title = String.Format("编辑 {0}", data.CustomerShortname);
        }
    }
}
