using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 工厂Dto工具类静态方法
    /// </summary>
    public static class ConsignFactoryDtoHelper
    {
        /// <summary>
        /// 转换详细数据,点击进入拖车跟踪
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignFactoryDto dto)
        {
            var data = new ConsignModelDto();
            data.Details = new List<ConsignDetail>
            {
                new ConsignDetail("", dto.FactoryNameCn, string.Format("{0}/{1}", dto.ContactsName, dto.ContactsTel), true, NavigationPageEnum.Track, new List<string> { dto.FactoryId.ToString() }),
            };
            return data;
        }
    }
}
