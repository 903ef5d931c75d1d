using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 客户列表项
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ShortCustomerDto
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public decimal CustomerId { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string CustomerShortname { get; set; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string CustomerNameCn { get; set; }
    }
}
