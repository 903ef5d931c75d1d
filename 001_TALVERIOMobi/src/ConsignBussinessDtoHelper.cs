/*
 * Maps a business-info DTO to a ConsignModelDto holding nine labelled rows, each built with false
 * and NavigationPageEnum.NotNavigation. The rows cover the parties, consign date, transport and
 * trade terms, destination agent and two yes/no flags.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 业务信息Dto工具类静态方法
    /// </summary>
  public static class ConsignBussinessDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignBussinessDto dto)
        {
            var data = new ConsignModelDto();
            // The two flags print 是 only when they are exactly true, so both false and null show
            // 否. A null ConsignDate shows an empty string; otherwise it prints as year-month-day
            // with dashes. Name fields pass through unchanged, so a null name stays null in its
            // row.
            data.Details = new List<ConsignDetail>
            {
                new ConsignDetail("", "发货人", dto.ConsignorName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "收货人", dto.ConsigneeName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "通知人", dto.NotifyName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "委托日期", dto.ConsignDate.HasValue?dto.ConsignDate.Value.ToString("yyyy-MM-dd"):"", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "运输条款", dto.TransTypeName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "贸易条款", dto.TradeTypeName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("", "目的港代理", dto.PartnersName, false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","可否转船", dto.AllowTranshipment==true?"是":"否", false, NavigationPageEnum.NotNavigation),
                new ConsignDetail("","可否分批", dto.AllowBatch==true?"是":"否", false, NavigationPageEnum.NotNavigation),
            };
            return data;
        }
    }
}
