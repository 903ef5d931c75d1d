using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 承运
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignCarrierDto
    {
        /// <summary>
        /// 起运地
        /// </summary>
        public string OriginNameCn { get; set; }

        /// <summary>
        /// 装船港
        /// </summary>
        public string PolNameCn { get; set; }

        /// <summary>
        /// 卸船港
        /// </summary>
        public string PodNameCn { get; set; }

        /// <summary>
        /// 目的地
        /// </summary>
        public string DestNameCn { get; set; }

        /// <summary>
        /// 船公司
        /// </summary>
        public string CarrierName { get; set; }

        /// <summary>
        /// 订舱代理
        /// </summary>
        public string FwdName { get; set; }

        /// <summary>
        /// 海运
        /// </summary>
        public bool? IsOcean { get; set; }

        /// <summary>
        /// 报关
        /// </summary>
        public int? IsCustoms { get; set; }

        /// <summary>
        /// 拖车
        /// </summary>
        public bool? IsTruck { get; set; }

        /// <summary>
        /// 船期
        /// </summary>
        public ScheduleDto Schedule { get; set; }
    }
}
