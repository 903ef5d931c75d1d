using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// 船期
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ScheduleDto
    {
        /// <summary>
        /// 船名
        /// </summary>
        public string Vessel { get; set; }

        /// <summary>
        /// 航次
        /// </summary>
        public string Voyage { get; set; }

        /// <summary>
        /// 截关时间
        /// </summary>
        public DateTime? Cls { get; set; }

        /// <summary>
        /// 开船时间
        /// </summary>
        public DateTime? Etd { get; set; }
    }
}
