using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 订单
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [ProtoInclude(100, typeof(ConsignTemplateDto))]
    public class ConsignDto
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public decimal ConsignId { get; set; }

        /// <summary>
        /// 委托日期
        /// </summary>
        public DateTime? ConsignDate { get; set; }

        /// <summary>
        /// 委托人
        /// </summary>
        public ConsignConsignerDto ConsignConsigner { get; set; }

        /// <summary>
        /// 承运
        /// </summary>
        public ConsignCarrierDto ConsignCarrier { get; set; }

        /// <summary>
        /// 业务
        /// </summary>
        public ConsignBussinessDto ConsignBussiness { get; set; }

        /// <summary>
        /// 箱体及货描
        /// </summary>
        public ConsignContainerGoodsDto ConsignContainerGoods { get; set; }

        /// <summary>
        /// 报关
        /// </summary>
        public ConsignCustomsDto ConsignCustoms { get; set; }

        /// <summary>
        /// S/O
        /// </summary>
        public ConsignBookingBLDto ConsignBookingBL { get; set; }

        /// <summary>
        /// 费用
        /// </summary>
        public IEnumerable<ConsignCostDto> ConsignCosts { get; set; }
    }
}
