/*
 * Builds display data for one cost entry in two shapes. ToDetailData packs the cost into a single
 * row that carries the cost id. ToDetailDataMitRow spreads it over seven plain rows and uses
 * GetUnitDesc to label the numeric unit id.
 */
using System;
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 费用信息Dto工具类静态方法
    /// </summary>
  public static class ConsignCostDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignCostDto dto)
        {
            var data = new ConsignModelDto();
           

            // A null or whitespace-only fee name becomes 无, so the row label is never blank.
            var feeName = string.IsNullOrWhiteSpace(dto.FeeName) ? "无" : dto.FeeName;
            var detailMsg = string.Format("数量:{0},计费单位:{1},单价:{2},币种:{3}", dto.Qty, dto.UnitName, dto.Price, dto.Currency);
            // Unlike the other helpers, this row is built with true and PushCostAsync, and it
            // carries ConsignCostId as the single entry of its string list.
            var    consignDetail = new ConsignDetail("",feeName, detailMsg, true, NavigationPageEnum.PushCostAsync, new List<string> { dto.ConsignCostId.ToString() });
            data.Details = new List<ConsignDetail>
            {
                consignDetail
            };
            return data;
        }
        /// <summary>
        /// 转化详细数据(一行显示详情)
        /// </summary>
        public static ConsignModelDto ToDetailDataMitRow(this ConsignCostDto dto)
        {
            var data = new ConsignModelDto();
            // Only a PPCC of exactly 0 shows 到付(cc); null and every other value show 预付(pp).
            // Convert.ToInt32 turns UnitId into the int that GetUnitDesc needs, and a null UnitId
            // gives an empty label.
            data.Details = new List<ConsignDetail>
            {
                  new ConsignDetail("","费用项目",dto.FeeName),
                  new ConsignDetail("","单价", dto.Price.ToString()),
                   new ConsignDetail("","数量",dto.Qty.ToString()),
                  new ConsignDetail("","计费单位",dto.UnitId!=null?GetUnitDesc(Convert.ToInt32(dto.UnitId)):""),
                  new ConsignDetail("","付费条款",dto.PPCC==0&&dto.PPCC!=null?"到付(cc)":"预付(pp)"),
                  new ConsignDetail("","币种",dto.Currency),
                  new ConsignDetail("","结算对象",dto.Payment)
            };
            return data;
        }
        /// <summary>
        /// 计费单位
        /// </summary>
        private static string GetUnitDesc(int unitId)
        {
            // Unit ids 1, 2, 3 and 9 map to their labels. Any other id, such as 4, yields an empty
            // string.
            switch (unitId)
            {
                case 1:
                    return "按单";
                case 2:
                    return "按箱";
                case 3:
                    return "按箱尺寸";
                case 9:
                    return "按箱型";
                default:
                    return "";
            }
        }
    }
}
