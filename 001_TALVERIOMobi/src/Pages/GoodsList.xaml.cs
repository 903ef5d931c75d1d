/*
 * Lists the goods of one container from a record the caller already holds, so no web request is
 * made. The constructor stores the record, builds its display model and fills the goods rows at
 * once, then binds the page to itself. Each goods item is shown as two consecutive rows.
 */
using System;

using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

using Xamarin.Forms;

using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.Models;
using TALVERIO.Mobi.Controls;

namespace TALVERIO.Mobi.Pages
{
    public partial class GoodsList : ContentPage
    {
        #region 变量属性

        ConsignContainerGoodsDto mData;
        public ConsignContainerGoodsDto Data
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

        public GoodsList(ConsignContainerGoodsDto dto)
        {
            this.InitializeComponent();
            this.Data = dto;
            // Rows are appended without clearing, so this single call from the constructor is what
            // keeps them from repeating.
            this.LoadData();
            BindingContext = this;
        }

        #region 业务方法

        public void LoadData()
        {
            IsBusy = true;
            if (this.Data != null)
            {
                this.DataModel = ConsignContainerGoodsDtoHelper.ToDetailData(this.Data);

                try
                {
                    //货物
                    if (this.Data != null && this.Data.Goodses != null)
                    {
                        foreach (var item in this.Data.Goodses)
                        {
                            // Blank or whitespace-only text falls back to the placeholder "无". For
                            // example, Qty 12 with QtyUnit " CTN " gives "数量:12,单位:CTN", and a
                            // null Qty prints as 0.
                            var title = string.IsNullOrWhiteSpace(item.GoodsDesc) ? "无" : item.GoodsDesc.Trim();
                            var detail = string.Format("数量:{0},单位:{1}",
                                item.Qty ?? 0,
                                string.IsNullOrWhiteSpace(item.QtyUnit) ? "无" : item.QtyUnit.Trim()
                                );

                            this.GoodsListInfo.Add(new RowCellCommon()
                            {
                                Title = title,
                                Desc = detail,
                            });

                            // This second row has an empty title so that it reads as a
                            // continuation of the item above, carrying gross weight in KGS and
                            // volume in CBM.
                            this.GoodsListInfo.Add(new RowCellCommon()
                            {
                                Title = "",
                                Desc = string.Format("毛重:{0} KGS,体积:{1} CBM",
                                    item.GrossWeight,
                                    item.Volume),
                            });
                        }
                    }

                }
                catch (Exception) { }
            }
            // Reached even if an item throws part-way, since the block above swallows the
            // exception and keeps the rows already added.
            IsBusy = false;
        }

        #endregion
    }
}
