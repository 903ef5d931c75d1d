/*
 * Maps a consigner DTO to a ConsignModelDto of five rows: the short name, then the Chinese and
 * English names and addresses, each copied from the DTO without formatting.
 */
using System.Collections.Generic;
using TALVERIO.Mobi.Models;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 委托人Dto工具类静态方法
    /// </summary>
    public static class ConsignConsignerDtoHelper
    {
        /// <summary>
        /// 转换详细数据
        /// </summary>
        public static ConsignModelDto ToDetailData(this ConsignConsignerDto dto)
        {
            var data = new ConsignModelDto();
            // Strings pass through as they are, so a null or blank field appears as that same
            // value in its row. Order is short name, then names, then addresses.
            data.Details = new List<ConsignDetail>
            {
                  new ConsignDetail("","简称", dto.ConsignerShortName, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","名称(中文)", dto.ConsignerNameCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","名称(英文)", dto.ConsignerNameEn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","地址(中文)", dto.ConsignerAddressCn, false, NavigationPageEnum.NotNavigation),
                  new ConsignDetail("","地址(英文)", dto.ConsignerAddressEn, false, NavigationPageEnum.NotNavigation),
            };
            return data;
        }
    }
}
