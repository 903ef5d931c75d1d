using System.ComponentModel.DataAnnotations;
namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    using ProtoBuf;
    /// <summary>
    /// 订舱申请实体
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ShortConsignTemplateDto
    {
        /// <summary>
        /// 订舱ID
        /// </summary>
        public decimal ConsignId { get; set; }
        /// <summary>
        /// 模板标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 起运港
        /// </summary>
        [StringLength(35)]
        public string PolNameEn { get; set; }
        /// <summary>
        /// 起运港
        /// </summary>
        [StringLength(35)]
        public string PolNameCn { get; set; }

        /// <summary>
        /// 目的港
        /// </summary>
        [StringLength(35)]
        public string PodNameEn { get; set; }

        /// <summary>
        /// 目的港
        /// </summary>
        [StringLength(35)]
        public string PodNameCn { get; set; }

        /// <summary>
        /// 目的地
        /// </summary>
        public string DestNameEn { get; set; }
        /// <summary>
        /// 目的地
        /// </summary>
        public string DestNameCn { get; set; }
        /// <summary>
        /// 中转港
        /// </summary>
        /// <remarks>如果有多个港口，用逗号分隔</remarks>
        public string PorNameEn { get; set; }
        /// <summary>
        /// 中转港
        /// </summary>
        public string PorNameCn { get; set; }
    }
}
