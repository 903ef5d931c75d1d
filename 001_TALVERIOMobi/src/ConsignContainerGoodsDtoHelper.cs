/*
 * Maps a container and goods DTO to a ConsignModelDto of six rows: counts for four standard
 * container sizes, followed by the name and count of a special size type.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 箱体及货描Dto工具类静态方法
    /// </summary>
   public static class ConsignContainerGoodsDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignContainerGoodsDto dto)
        {
            var data = new ConsignModelDto();
            // Each count prints its number via ToString, so a Gp40 of 2 shows 2, and an empty
            // string when it is null. The special size name is copied as is.
            data.Details = new List<ConsignDetail>
            {
                  new ConsignDetail("","20 GP", dto.Gp20!=null?dto.Gp20.ToString():"", false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","40 GP", dto.Gp40!=null?dto.Gp40.ToString():"", false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","40 HQ", dto.Hq40!=null?dto.Hq40.ToString():"", false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","45 HQ", dto.Hq45!=null?dto.Hq45.ToString():"", false, NavigationPageEnum.NotNavigation),
                 new ConsignDetail("","名称", dto.SpecialSizetype, false, NavigationPageEnum.NotNavigation),
                 new ConsignDetail("","数量", dto.SpecialSizetypeQty!=null?dto.SpecialSizetypeQty.ToString():"", false, NavigationPageEnum.NotNavigation),
            };
            return data;
        }
    }
}
