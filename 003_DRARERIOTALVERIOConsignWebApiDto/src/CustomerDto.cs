using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 客户
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class CustomerDto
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

        /// <summary>
        /// 中文地址
        /// </summary>
        public string CustomerAddressCn { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public decimal CustomerType { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public IEnumerable<ContactDto> CustomerContacts { get; set; }
    }
}
