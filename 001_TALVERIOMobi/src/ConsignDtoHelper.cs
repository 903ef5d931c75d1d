using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 订单Dto工具类静态方法
    /// </summary>
    public static class ConsignDtoHelper
    {
        /// <summary>
        /// 转换详细数据,每个分项一行
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignDto dto)
        {
            var id = new List<string> { dto.ConsignId.ToString() };
            var data = new ConsignModelDto();
            data.Details = new List<ConsignDetail>
            {
                new ConsignDetail("", "委托人", dto.ConsignConsigner?.ConsignerShortName, true, NavigationPageEnum.CustomerView, id),
                new ConsignDetail("", "承运", dto.ConsignCarrier?.CarrierName, true, NavigationPageEnum.CarriereInfo),
                new ConsignDetail("", "业务", dto.ConsignBussiness?.ConsignorName, true, NavigationPageEnum.BizEdit),
                new ConsignDetail("", "S/O", dto.ConsignBookingBL?.SoNo, true, NavigationPageEnum.SoEdit),
                new ConsignDetail("", "箱体及货描", "", true, NavigationPageEnum.GoodsList),
                new ConsignDetail("", "报关", "", true, NavigationPageEnum.CustomsEdit),
                new ConsignDetail("", "费用", "", true, NavigationPageEnum.ConsignCost, id),
            };
            return data;
        }

        /// <summary>
        /// 枚举描述(提单种类)
        /// </summary>
        public static string GetEnumDescription(int value)
        {
            var name = Enum.GetName(typeof(BillTypeEnum), value);
            if (name == null) return "";
            var attr = (DescriptionAttribute)typeof(BillTypeEnum).GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
            return attr == null ? name : attr.Description;
        }

        public static string GetScheduleInfoForEtd(ConsignCarrierDto dto)
        {
            return dto.Schedule?.Etd != null ? dto.Schedule.Etd.Value.ToString("yyyy/MM/dd") : "";
        }

        public static string GetScheduleInfoForCls(ConsignCarrierDto dto)
        {
            return dto.Schedule?.Cls != null ? dto.Schedule.Cls.Value.ToString("yyyy/MM/dd") : "";
        }

        /// <summary>
        /// 应收合计(按币种)
        /// </summary>
        public static string GetPaymentFees(IEnumerable<ConsignCostDto> dtos)
        {
            return Join(Sum(dtos, false));
        }

        /// <summary>
        /// 应付合计(按币种)
        /// </summary>
        public static string GetReceiveFees(IEnumerable<ConsignCostDto> dtos)
        {
            return Join(Sum(dtos, true));
        }

        /// <summary>
        /// 利润(应收减应付,按币种)
        /// </summary>
        public static string GetProFits(IEnumerable<ConsignCostDto> dtos)
        {
            var profits = Sum(dtos, false).ToList();
            foreach (var kv in Sum(dtos, true))
            {
                var i = profits.FindIndex(p => p.Key == kv.Key);
                if (i >= 0)
                    profits[i] = new KeyValuePair<string, decimal>(kv.Key, profits[i].Value - kv.Value);
                else
                    profits.Add(new KeyValuePair<string, decimal>(kv.Key, -kv.Value));
            }
            return Join(profits);
        }

        static IEnumerable<KeyValuePair<string, decimal>> Sum(IEnumerable<ConsignCostDto> dtos, bool paymentType)
        {
            return dtos.Where(q => q.PaymentType == paymentType).GroupBy(y => y.Currency)
                .Select(g => new KeyValuePair<string, decimal>(g.Key, g.Sum(s => s.Price * s.Qty)));
        }

        static string Join(IEnumerable<KeyValuePair<string, decimal>> kvs)
        {
            return string.Join(",", kvs.Select(kv => string.Format("{0}({1})", kv.Value, kv.Key)));
        }
    }
}
