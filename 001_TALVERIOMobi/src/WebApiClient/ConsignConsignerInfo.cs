using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient
{
    /// <summary>
    /// 订单委托人
    /// </summary>
    public class ConsignConsignerInfo : IApiMethod<ConsignConsignerDto>
    {
        public decimal ConsignID { get; set; }
    }
}
