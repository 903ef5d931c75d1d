/*
 * Shows and navigates the customs section of a consignment that the caller already holds, so no
 * web request is made. The constructor takes the whole consignment, keeps its customs part as Data
 * and builds the display model and factory rows at once. Each factory row carries its detail
 * entry, and tapping a row uses that entry to open the tracking page with the consignment passed
 * along.
 */
using System;

using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

using Xamarin.Forms;

using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.Models;

namespace TALVERIO.Mobi.Pages
{
    public partial class CustomsEdit : ContentPage
    {

        #region 变量属性

        ConsignDto mDto;
        ConsignDto Dto
        {
            get { return this.mDto; }
            set
            {
                if (this.mDto == value) return;
                this.mDto = value;
                this.OnPropertyChanged("Dto");
            }
        }

        ConsignCustomsDto mData;
        public ConsignCustomsDto Data
        {
            get { return this.mData; }
            set
            {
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

        #endregion

        public CustomsEdit(ConsignDto dto)
        {
            this.InitializeComponent();
            this.Dto = dto;
            // dto itself must not be null; its customs part may be, and then LoadData builds
            // nothing.
            this.Data = dto.ConsignCustoms;
            // Loading runs synchronously before BindingContext is set, so the first binding pass
            // already sees the filled model and rows.
            this.LoadData();
            BindingContext = this;
        }

        #region 业务方法

        public void LoadData()
        {
            IsBusy = true;
            if (this.Data != null)
            {
                this.DataModel = ConsignCustomsDtoHelper.ToDetailData(this.Data);

                //工厂处理
                try
                {
                    // Clearing first means a second LoadData call rebuilds the rows rather than
                    // duplicating them.
                    this.FactoryList.Clear();
                    if (this.Data != null && this.Data.Factories != null)
                    {
                        foreach (var item in this.Data.Factories)
                        {
                            try
                            {
                                // Only the first detail entry of each factory becomes a row; a factory
                                // whose detail list is empty throws and is skipped, and the rest of
                                // the list still shows.
                                var itemModel = ConsignFactoryDtoHelper.ToDetailData(item).Details[0];
                                var row = new RowCellCommon()
                                {
                                    Title = itemModel.Key,
                                    Desc = itemModel.Value,
                                };
                                // The row keeps its detail entry in Item and is wired to
                                // obj_Tapped, which reads that entry back on tap; HasDetail is
                                // what lets the tap handler act on it.
                                row.HasDetail = true;
                                row.Item = itemModel;
                                row.Tapped += obj_Tapped;
                                this.FactoryList.Add(row);
                            }
                            catch (Exception) { }
                        }
                    }

                }
                catch (Exception) { }
            }
            // Reached even when Data is null or a factory fails, because both nested blocks
            // swallow their exceptions.
            IsBusy = false;
        }

        private void obj_Tapped(object sender, EventArgs e)
        {
            RowCellCommon row = (RowCellCommon)sender;
            if (row != null && row.HasDetail)
            {
                var item = (ConsignDetail)row.Item;
                if (item != null)
                {
                    // Any TargetPage other than None opens the Track page, passing the entry's
                    // Params and the whole consignment held in Dto, not just its customs part.
                    if (item.TargetPage != NavigationPageEnum.None)
                    {
                        NavigationPageHelper.TransferPage(NavigationPageEnum.Track, item.Params, this.Dto);
                    }
                }
            }
        }
        
        #endregion
    }
}
