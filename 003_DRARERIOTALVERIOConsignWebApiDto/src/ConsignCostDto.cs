using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 费用
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignCostDto
    {
        /// <summary>
        /// 费用ID
        /// </summary>
        public decimal ConsignCostId { get; set; }

        /// <summary>
        /// 费用项目
        /// </summary>
        public string FeeName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 计费单位
        /// </summary>
        public decimal? UnitId { get; set; }

        /// <summary>
        /// 计费单位名称
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 付费条款
        /// </summary>
        public int? PPCC { get; set; }

        /// <summary>
        /// 结算对象
        /// </summary>
        public string Payment { get; set; }

        /// <summary>
        /// 应收false,应付true
        /// </summary>
        public bool PaymentType { get; set; }
    }
}
