/*
 * Exercises ConsignDtoHelper and the DTO conversion extensions directly, with no phone or server.
 * Fee strings sum Price × Qty per currency and split the costs by PaymentType. Template conversion
 * yields keyed rows in named groups. A single cost converts to detail rows whose unit and
 * payment-term text depend on UnitId and PPCC.
 */
using System.Collections.Generic;
using System.Linq;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// The last argument becomes PaymentType; GetPaymentFees sums the costs where it is false
        /// and GetReceiveFees those where it is true.
        /// </summary>
        static ConsignCostDto Cost(string currency, decimal price, decimal qty, bool payable) =>
            new ConsignCostDto { Currency = currency, Price = price, Qty = qty, PaymentType = payable };

        [Fact]
        public void FeesAndProfitPerCurrency()
        {
            var costs = new List<ConsignCostDto>
            {
                Cost("CNY", 250, 2, false),
                Cost("USD", 80, 1, true),
                Cost("CNY", 100, 2, true),
                Cost("CNY", 100, 1, false),
            };
            // Costs with PaymentType false: 250×2 + 100×1 = 600 CNY. Costs with it true: 80×1 = 80
            // USD and 100×2 = 200 CNY.
            Assert.Equal("600(CNY)", ConsignDtoHelper.GetPaymentFees(costs));
            Assert.Equal("80(USD),200(CNY)", ConsignDtoHelper.GetReceiveFees(costs));
            // Profit is the first sum minus the second per currency: CNY 600 − 200 = 400 and USD 0
            // − 80 = −80, with currencies in order of first appearance in the list.
            Assert.Equal("400(CNY),-80(USD)", ConsignDtoHelper.GetProFits(costs));
            // With no costs the profit string is empty rather than a zero amount.
            Assert.Equal("", ConsignDtoHelper.GetProFits(new ConsignCostDto[0]));

            Assert.Equal("电放提单", ConsignDtoHelper.GetEnumDescription(2));
            // A value with no description yields an empty string instead of throwing.
            Assert.Equal("", ConsignDtoHelper.GetEnumDescription(99));
        }

        static ConsignTemplateDto Template() => new ConsignTemplateDto
        {
            Title = "上海-洛杉矶",
            ConsignConsigner = new ConsignConsignerDto { ConsignerShortName = "华东", ConsignContacts = new ContactDto[0] },
            ConsignCarrier = new ConsignCarrierDto { PolNameCn = "上海" },
            ConsignBussiness = new ConsignBussinessDto { ConsignorName = "发货公司", ConsigneeName = "收货公司" },
            ConsignContainerGoods = new ConsignContainerGoodsDto
            {
                Gp20 = 2, Hq40 = 1,
                Goodses = new[] { new ConsignGoodsDto { Qty = 10, QtyUnit = "箱", GoodsDesc = "玩具" } },
            },
            ConsignCustoms = new ConsignCustomsDto { DcType = 1, Factories = new ConsignFactoryDto[0] },
        };

        [Fact]
        public void TemplateDetailRowsAndGroups()
        {
            // Group and Key are joined so one dictionary can reach every row; ToDictionary throws
            // if a pair repeats, so this also proves the pairs are unique.
            var rows = Template().Convert().ToDictionary(r => r.Group + "/" + r.Key, r => r.Value);
            // Container counts format as count x type joined by commas (Gp20 2, Hq40 1 →
            // 2x20GP,1x40HQ); goods run quantity, unit and description together.
            Assert.Equal("2x20GP,1x40HQ", rows["货物/柜型柜量/柜型柜量"]);
            Assert.Equal("10箱玩具", rows["货物/柜型柜量/货物"]);
            Assert.Equal("收货公司", rows["业务信息/收货人"]);
            Assert.Equal("发货公司", rows["业务信息/发货人"]);
            // An empty contact array gives an empty value, not a missing row.
            Assert.Equal("", rows["客户信息/联系人"]);
            Assert.Equal("买单报关", rows["报关信息/报关类型"]);
            var noConsigner = Template();
            noConsigner.ConsignConsigner = null;
            // A null consigner still yields the customer-info rows, each with an empty value; the
            // consign-time row is left out of this check.
            Assert.Equal(new[] { "", "", "" }, noConsigner.Convert().Where(r => r.Group == "客户信息" && r.Key != "委托时间").Select(r => r.Value));

            var groups = Template().ToListViewGroupData().Groups;
            // Groups come in a fixed order, and each ShortTitle is the first character of its
            // Title.
            Assert.Equal(new[] { "模板信息", "客户信息", "订舱信息", "货物/柜型柜量", "拖车信息", "报关信息", "S/O信息", "业务信息" },
                groups.Select(g => g.Title));
            Assert.Equal(new[] { "模", "客", "订", "货", "拖", "报", "S", "业" }, groups.Select(g => g.ShortTitle));
            // The first group holds only the title and remark rows, in that order.
            Assert.Equal(new[] { "标题", "备注" }, groups[0].Select(r => r.Key));
        }

        /// <summary>
        /// Builds the detail rows of a single cost that has only a fee name plus the given UnitId
        /// and PPCC, keyed by row name.
        /// </summary>
        static Dictionary<string, string> CostRows(decimal? unitId, int? ppcc) =>
            new ConsignCostDto { FeeName = "海运费", UnitId = unitId, PPCC = ppcc }
                .ToDetailDataMitRow().Details.ToDictionary(r => r.Key, r => r.Value);

        [Fact]
        public void CostRowsUnitAndPaymentTerms()
        {
            // UnitId 2 gives a unit text and PPCC 0 the collect term; UnitId 5 gives no unit text,
            // PPCC 1 is prepaid, and null PPCC also reads as prepaid while null UnitId gives an
            // empty unit.
            Assert.Equal("按箱", CostRows(2, 0)["计费单位"]);
            Assert.Equal("到付(cc)", CostRows(2, 0)["付费条款"]);
            Assert.Equal("", CostRows(5, 1)["计费单位"]);
            Assert.Equal("预付(pp)", CostRows(5, 1)["付费条款"]);
            Assert.Equal("预付(pp)", CostRows(null, null)["付费条款"]);
            Assert.Equal("", CostRows(null, null)["计费单位"]);
        }
    }
}
