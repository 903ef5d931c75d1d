using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 委托人
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignConsignerDto
    {
        /// <summary>
        /// 简称
        /// </summary>
        public string ConsignerShortName { get; set; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string ConsignerNameCn { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string ConsignerNameEn { get; set; }

        /// <summary>
        /// 中文地址
        /// </summary>
        public string ConsignerAddressCn { get; set; }

        /// <summary>
        /// 英文地址
        /// </summary>
        public string ConsignerAddressEn { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public IEnumerable<ContactDto> ConsignContacts { get; set; }
    }
}
