using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 业务
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignBussinessDto
    {
        /// <summary>
        /// 发货人
        /// </summary>
        public string ConsignorName { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string ConsigneeName { get; set; }

        /// <summary>
        /// 通知人
        /// </summary>
        public string NotifyName { get; set; }

        /// <summary>
        /// 委托日期
        /// </summary>
        public DateTime? ConsignDate { get; set; }

        /// <summary>
        /// 运输条款
        /// </summary>
        public string TransTypeName { get; set; }

        /// <summary>
        /// 贸易条款
        /// </summary>
        public string TradeTypeName { get; set; }

        /// <summary>
        /// 目的港代理
        /// </summary>
        public string PartnersName { get; set; }

        /// <summary>
        /// 可否转船
        /// </summary>
        public bool? AllowTranshipment { get; set; }

        /// <summary>
        /// 可否分批
        /// </summary>
        public bool? AllowBatch { get; set; }
    }
}
