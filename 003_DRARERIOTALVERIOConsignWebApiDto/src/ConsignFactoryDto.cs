using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 工厂
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignFactoryDto
    {
        /// <summary>
        /// 工厂ID
        /// </summary>
        public decimal FactoryId { get; set; }

        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FactoryNameCn { get; set; }

        /// <summary>
        /// 工厂地址
        /// </summary>
        public string FactoryAddressCn { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactsName { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactsTel { get; set; }

        /// <summary>
        /// 装货时间
        /// </summary>
        public DateTime? LoadingDate { get; set; }
    }
}
