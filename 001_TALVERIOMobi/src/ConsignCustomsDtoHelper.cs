/*
 * Maps a customs DTO to a ConsignModelDto with a single truck-flag row built with
 * NavigationPageEnum.NotNavigation.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 报关Dto工具类静态方法
    /// </summary>
 public   static class ConsignCustomsDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignCustomsDto dto)
        {
            var data = new ConsignModelDto();

            // The row shows 是 only when IsTruck is exactly true; false and null both show 否.
            data.Details = new List<ConsignDetail>
            {
                new ConsignDetail("","拖车", dto.IsTruck == true?"是":"否", false, NavigationPageEnum.NotNavigation),
            };
            return data;
        }
    }
}
