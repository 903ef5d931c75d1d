using DRARERIO.WebApi.Core.Objects;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient.Methods
{
    /// <summary>
    /// 客户列表(分页)
    /// </summary>
    public class GetCustomerList : PageFilter, IApiMethod<ApiPagePackage<ShortCustomerDto>>
    {
        public bool IsCustomer { get; set; }

        /// <summary>
        /// 拼音或名称,空为全部
        /// </summary>
        public string PinYinOrName { get; set; }
    }
}
