using DRARERIO.WebApi.Core.Objects;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient.Methods
{
    /// <summary>
    /// 订单费用列表
    /// </summary>
    public class GetConsignCostList : IApiMethod<ApiPagePackage<ConsignCostDto>>
    {
        public decimal ConsignId { get; set; }
    }
}
