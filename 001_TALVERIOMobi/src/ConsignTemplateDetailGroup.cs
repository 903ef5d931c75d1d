/*
 * Flattens a consignment template DTO into label/value rows, each tagged with a section heading,
 * and then groups those rows into a grouped model for a list view. Convert builds each display
 * string from the DTO: container counts, the first goods line, the first factory, the customs-type
 * text and the date. It returns the rows in a fixed order, or null when the DTO is null.
 * ToListViewGroupData calls Convert, groups the rows by heading and wraps each group with a title
 * and a one-character short title.
 */
using TALVERIO.Mobi.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 委托单详情转为ListView绑定模型
    /// </summary>
    public static class ConsignTemplateDetailGroup
    {
        /// <summary>
        /// 转换成listview绑定模型
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static IEnumerable<ConsignDetail> Convert(this ConsignTemplateDto dto)
        {
            if (dto == null) return null;
            // Each non-null container count becomes an entry such as "2x20GP". Sizes with a null
            // count are left out, and the entries keep the order 20GP, 40GP, 40HQ, 45HQ when
            // joined with commas.
            var boxGoods = new List<string>();
            if (dto.ConsignContainerGoods.Gp20.HasValue)
            {
                boxGoods.Add($"{dto.ConsignContainerGoods.Gp20}x20GP");
            }
            if (dto.ConsignContainerGoods.Gp40.HasValue)
            {
                boxGoods.Add($"{dto.ConsignContainerGoods.Gp40}x40GP");
            }
            if (dto.ConsignContainerGoods.Hq40.HasValue)
            {
                boxGoods.Add($"{dto.ConsignContainerGoods.Hq40}x40HQ");
            }
            if (dto.ConsignContainerGoods.Hq45.HasValue)
            {
                boxGoods.Add($"{dto.ConsignContainerGoods.Hq45}x45HQ");
            }

            string goods = "";
            // Only the first goods line is shown, with quantity, unit and description run together
            // without separators. With no goods lines the value stays empty.
            var good = dto.ConsignContainerGoods.Goodses.FirstOrDefault();
            if (good != null)
                goods = $"{good.Qty}{good.QtyUnit}{good.GoodsDesc}";

            string factory = "";
            // Only the first factory is shown, as its Chinese name, contact name and phone joined
            // by slashes.
            var fact = dto.ConsignCustoms.Factories.FirstOrDefault();
            if (fact != null)
                factory = $"{fact.FactoryNameCn}/{fact.ContactsName}/{fact.ContactsTel}";

            string dcType = "";
            // A DcType of 1 picks one customs-declaration label, and any other non-null value
            // picks the other. A null DcType leaves the text empty.
            if (dto.ConsignCustoms.DcType != null)
            {
                if (dto.ConsignCustoms.DcType == 1)
                    dcType = "买单报关";
                else
                    dcType = "自备材料报关";
            }

            // Formatted as year-month-day, for example 2-digit month and day; empty when there is
            // no date.
            var date = dto.ConsignDate != null ? dto.ConsignDate.Value.ToString("yyyy-MM-dd") : "";


            // The order of this list sets both the order of the groups and the order of rows
            // inside each group. The lookup below keeps keys and elements in the order they are
            // first seen.
            return new List<ConsignDetail>()
            {
                new ConsignDetail("模板信息","标题",dto.Title),
                new ConsignDetail("模板信息","备注",dto.Remark),
					

                new ConsignDetail("客户信息","委托人",dto.ConsignConsigner == null ? "" : dto.ConsignConsigner.ConsignerShortName),
                new ConsignDetail("客户信息","联系人",dto.ConsignConsigner?.ConsignContacts.FirstOrDefault()== null ? "" :
				dto.ConsignConsigner.ConsignContacts.FirstOrDefault().Fullname),
                new ConsignDetail("客户信息","联系电话",dto.ConsignConsigner?.ConsignContacts.FirstOrDefault() == null ?"" :
				dto.ConsignConsigner.ConsignContacts.FirstOrDefault().Mobile),
					new ConsignDetail("客户信息","委托时间",date),

                new ConsignDetail("订舱信息","起运地",dto.ConsignCarrier.OriginNameCn),
                new ConsignDetail("订舱信息","装货地",dto.ConsignCarrier.PolNameCn),
                new ConsignDetail("订舱信息","卸货地",dto.ConsignCarrier.PodNameCn),
                new ConsignDetail("订舱信息","目的地",dto.ConsignCarrier.DestNameCn),
                new ConsignDetail("订舱信息","订舱代理",dto.ConsignCarrier.FwdName),
                new ConsignDetail("订舱信息","船公司",dto.ConsignCarrier.CarrierName),

                new ConsignDetail("货物/柜型柜量","柜型柜量",boxGoods.Count() > 0 ? string.Join(",",boxGoods) : ""),
                new ConsignDetail("货物/柜型柜量","货物",goods),

                new ConsignDetail("拖车信息","工厂",factory),

                new ConsignDetail("报关信息","报关类型",dcType),

                new ConsignDetail("S/O信息","S/O号码",dto.ConsignBookingBL == null ? "" : dto.ConsignBookingBL.SoNo),

                new ConsignDetail("业务信息","发货人",dto.ConsignBussiness.ConsignorName),
                new ConsignDetail("业务信息","收货人",dto.ConsignBussiness.ConsigneeName),
                new ConsignDetail("业务信息","通知人",dto.ConsignBussiness.NotifyName),
                new ConsignDetail("业务信息","运输条款",dto.ConsignBussiness.TransTypeName),
                new ConsignDetail("业务信息","贸易条款",dto.ConsignBussiness.TradeTypeName),
                new ConsignDetail("业务信息","目的港代理",dto.ConsignBussiness.PartnersName),
                new ConsignDetail("业务信息","可否转船",dto.ConsignBussiness.AllowTranshipment == true ? "是" : "否"),
                new ConsignDetail("业务信息","可否分批",dto.ConsignBussiness.AllowBatch == true ? "是" : "否"),
            };
        }

        /// <summary>
        /// ListView分组Model转换
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static ListViewGroupedModel<ConsignDetail> ToListViewGroupData(this ConsignTemplateDto dto)
        {
            var detail = dto.Convert();
            // Rows are grouped by their heading, so all rows sharing a heading end up in one
            // ListViewGroup.
            var query = from l in detail.ToLookup(l => l.Group)
                        select new ListViewGroup<ConsignDetail>(l)
                        {
                            // ShortTitle is the heading's first character, so a heading of "S/O信息"
                            // gives "S". An empty heading gives an empty short title.
                            Title = l.Key,
                            ShortTitle = l.Key.Length > 0 ? l.Key.Substring(0, 1) : ""
                        };

            // The groups are copied into the observable collection in lookup order.
            var model = new ListViewGroupedModel<ConsignDetail>()
            {
                Groups = new ObservableCollection<ListViewGroup<ConsignDetail>>(query)
            };

            return model;
        }
    }
}
