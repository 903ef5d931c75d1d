using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 箱体及货描
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignContainerGoodsDto
    {
        /// <summary>
        /// 20GP
        /// </summary>
        public int? Gp20 { get; set; }

        /// <summary>
        /// 40GP
        /// </summary>
        public int? Gp40 { get; set; }

        /// <summary>
        /// 40HQ
        /// </summary>
        public int? Hq40 { get; set; }

        /// <summary>
        /// 45HQ
        /// </summary>
        public int? Hq45 { get; set; }

        /// <summary>
        /// 特种箱型
        /// </summary>
        public string SpecialSizetype { get; set; }

        /// <summary>
        /// 特种箱数量
        /// </summary>
        public int? SpecialSizetypeQty { get; set; }

        /// <summary>
        /// 货物
        /// </summary>
        public IEnumerable<ConsignGoodsDto> Goodses { get; set; }
    }
}
