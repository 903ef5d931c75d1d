/*
 * Maps a carrier and sailing-schedule DTO to a ConsignModelDto of eleven labelled rows, each built
 * with NavigationPageEnum.NotNavigation. The rows hold the route places, carrier, booking agent
 * and ocean flag, then vessel, voyage and two times read from the nested Schedule object.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 船司船期信息Dto工具类静态方法
    /// </summary>
   public static class ConsignCarrierDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignCarrierDto dto)
        {
            var data = new ConsignModelDto();
            // dto.Schedule must be non-null, since its members are read without a check and a null
            // would throw a NullReferenceException here. Cls and Etd print as year/month/day with
            // slashes, unlike the dashed dates in the other helpers, and as an empty string when
            // null. IsOcean shows 是 only when it is exactly true.
            data.Details = new List<ConsignDetail>
            {
                  new ConsignDetail("","起运地", dto.OriginNameCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","装船港", dto.PolNameCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","卸船港", dto.PodNameCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","目的地", dto.DestNameCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","船公司", dto.CarrierName, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","订舱代理", dto.FwdName, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","海运", dto.IsOcean==true?"是":"否", false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","船名", dto.Schedule.Vessel, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","航次", dto.Schedule.Voyage, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","截关时间", dto.Schedule.Cls!=null?dto.Schedule.Cls.Value.ToString("yyyy/MM/dd"):"", false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","开船时间", dto.Schedule.Etd!=null?dto.Schedule.Etd.Value.ToString("yyyy/MM/dd"):"", false, NavigationPageEnum.NotNavigation)
            };
            return data;
        }
    }
}
