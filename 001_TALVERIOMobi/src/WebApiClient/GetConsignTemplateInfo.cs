using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient
{
    /// <summary>
    /// 模板详情
    /// </summary>
    public class GetConsignTemplateInfo : IApiMethod<ConsignTemplateDto>
    {
        public decimal ConsignId { get; set; }
    }
}
