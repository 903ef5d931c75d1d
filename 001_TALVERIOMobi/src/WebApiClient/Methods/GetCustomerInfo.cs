using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient.Methods
{
    /// <summary>
    /// 客户详情
    /// </summary>
    public class GetCustomerInfo : IApiMethod<CustomerDto>
    {
        public decimal CustomerID { get; set; }
    }
}
