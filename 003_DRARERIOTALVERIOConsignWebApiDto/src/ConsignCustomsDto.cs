using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 报关
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignCustomsDto
    {
        /// <summary>
        /// 拖车
        /// </summary>
        public bool? IsTruck { get; set; }

        /// <summary>
        /// 报关类型
        /// </summary>
        public int? DcType { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        public IEnumerable<ConsignFactoryDto> Factories { get; set; }
    }
}
