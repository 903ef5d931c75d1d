using System.Collections.Generic;
using System.Linq;
using TALVERIO.Mobi.Models;
using TALVERIO.Mobi.Pages;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using Xamarin.Forms;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 页面跳转
    /// </summary>
    public static class NavigationPageHelper
    {
        /// <summary>
        /// 按目标页创建页面并压入导航栈;obj为订单,或费用(ConsignCostEdit)
        /// </summary>
        public static void TransferPage(NavigationPageEnum target, List<string> parameters, object obj)
        {
            var dto = obj as ConsignDto;
            Page page = null;
            switch (target)
            {
                case NavigationPageEnum.CustomerView:
                    page = new CustomerView(decimal.Parse(parameters[0]));
                    break;
                case NavigationPageEnum.CarriereInfo:
                    page = new CarriereInfo(dto.ConsignCarrier);
                    break;
                case NavigationPageEnum.BizEdit:
                    page = new BizEdit(dto.ConsignBussiness);
                    break;
                case NavigationPageEnum.SoEdit:
                    page = new SoEdit(dto.ConsignBookingBL);
                    break;
                case NavigationPageEnum.GoodsList:
                    page = new GoodsList(dto.ConsignContainerGoods);
                    break;
                case NavigationPageEnum.CustomsEdit:
                    page = new CustomsEdit(dto);
                    break;
                case NavigationPageEnum.ConsignCost:
                    page = new ConsignCost(decimal.Parse(parameters[0]));
                    break;
                case NavigationPageEnum.OrderReview:
                    page = new OrderReview(dto);
                    break;
                case NavigationPageEnum.ConsignCostEdit:
                    page = new ConsignCostEdit(obj as ConsignCostDto);
                    break;
                case NavigationPageEnum.Track:
                    page = new Track(dto.ConsignCustoms.Factories.FirstOrDefault(f => f.FactoryId.ToString() == parameters[0]));
                    break;
            }
            if (page != null)
            {
                Application.Current.MainPage.Navigation.PushAsync(page);
            }
        }
    }
}
