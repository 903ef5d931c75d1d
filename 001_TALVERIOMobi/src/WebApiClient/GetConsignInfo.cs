using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public class GetConsignInfo : IApiMethod<ConsignDto>
    {
        public decimal ConsignID { get; set; }
    }
}
