/*
 * Turns a booking and bill-of-lading DTO into a ConsignModelDto for display, as a fixed, ordered
 * list of fifteen labelled ConsignDetail rows. Every row passes an empty first argument, false and
 * NavigationPageEnum.NotNavigation. The method keeps no state, so calls can come in any order.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 订舱Dto工具类静态方法
    /// </summary>
  public static class ConsignBookingBLDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignBookingBLDto dto)
        {
            var data = new ConsignModelDto();
            // Row order here is display order. Nullable dates print as year-month-day with dashes,
            // or as an empty string when null. A null bill type shows 无; any other value goes
            // through ConsignDtoHelper.GetEnumDescription. The two quantities are converted only
            // when they have a value, so a MblQty of 3 shows 3 and a null shows an empty string.
            data.Details = new List<ConsignDetail>
            {
                new ConsignDetail("", "S/O号码", dto.SoNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "订舱人", dto.BookingUserName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "创建时间", dto.BookingDate.HasValue?dto.BookingDate.Value.ToString("yyyy-MM-dd"):"", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "放舱时间", dto.BookingSoDate.HasValue?dto.BookingSoDate.Value.ToString("yyyy-MM-dd"):"", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "提单种类", dto.BillType.HasValue?ConsignDtoHelper.GetEnumDescription(dto.BillType.Value):"无", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "船东单数量", dto.MblQty.HasValue?dto.MblQty.ToString():"", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "提单数量", dto.HblQty.HasValue?dto.HblQty.ToString():"", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "船东单号", dto.MblNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "船东电放单号", dto.MblTxNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "船东水路提单号", dto.MblSwbNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","船东单状态", dto.MblStatus, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","提单号B/L", dto.HblNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","电放单号", dto.HblTxNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","水路提单号", dto.HblSwbNo, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","提单状态", dto.HblStatus, false, NavigationPageEnum.NotNavigation)
            };

            return data;
        }
    }
}
