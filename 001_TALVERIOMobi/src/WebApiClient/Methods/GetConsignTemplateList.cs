using DRARERIO.WebApi.Core.Objects;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.WebApiClient.Methods
{
    /// <summary>
    /// 模板列表
    /// </summary>
    public class GetConsignTemplateList : IApiMethod<ApiPagePackage<ShortConsignTemplateDto>>
    {
    }
}
