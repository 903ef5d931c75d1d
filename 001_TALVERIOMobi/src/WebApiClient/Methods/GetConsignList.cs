using DRARERIO.WebApi.Core.Objects;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient.Methods
{
    /// <summary>
    /// 客户的订单,新的在前
    /// </summary>
    public class GetConsignList : IApiMethod<ApiPagePackage<ConsignDto>>
    {
        public decimal CustomerId { get; set; }
    }
}
