/*
 * Walks the order screens against the orders Phone.Data seeds: the detail summary, one page per
 * section, the preview, and the cost lists with their per-cost rows. Every test reaches an order
 * the same way through Open, so each page's text depends on that path and on the seeded data. A
 * test that needs different data builds and edits its own ServerData.
 */
using ConsignServer;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class OrderTests
    {
        /// <summary>Signs in and opens an order of 宏达 from its recent orders.</summary>
        static Phone Open(string soNo, ServerData data = null)
        {
            // soNo only has to be text on the order's row, because Number taps the first numbered
            // line containing it; a date text works too.
            var phone = new Phone(data).SignIn();
            phone.Tap("宏达");
            phone.Tap("最近订单");
            phone.Tap(soNo);
            return phone;
        }

        [Fact]
        public void DetailHasOneRowASection()
        {
            using var phone = Open("SO001");
            Assert.StartsWith("== 订单详情 ==", phone.Text);
            // CR is stripped so the trailing newline check holds on either line ending.
            Assert.Contains("委托人  宏达  >\n", phone.Text.Replace("\r", ""));
            // Sections with a headline value show it before the arrow; the goods, customs and cost
            // sections show the arrow alone.
            foreach (var row in new[] { "承运  中远海运  >", "业务  宏达进出口有限公司  >", "S/O  SO001  >", "箱体及货描  >", "报关  >", "费用  >" })
                Assert.Contains(row, phone.Text);
        }

        [Fact]
        public void ConsignerPageLoadsByOrderWithContacts()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("委托人");
            Assert.StartsWith("== 委托人 ==", page);
            Assert.Contains("名称(中文)  宏达进出口有限公司", page);
            Assert.Contains("地址(英文)  Pudong, Shanghai", page);
            Assert.Contains("王经理  021-55550001", page);
        }

        [Fact]
        public void CarrierPage()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("承运");
            Assert.Contains("卸船港  洛杉矶", page);
            Assert.Contains("船名  中远之星", page);
            // The sailing date is shown as year/month/day with slashes.
            Assert.Contains("开船时间  2026/11/22", page);
        }

        [Fact]
        public void BusinessPage()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("业务");
            Assert.Contains("收货人  ABC Imports", page);
            // Booleans render as 是 or 否: AllowBatch is true, while the transhipment flag is left
            // unset in the seed.
            Assert.Contains("可否转船  否", page);
            Assert.Contains("可否分批  是", page);
        }

        [Fact]
        public void SoPage()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("S/O");
            Assert.Contains("订舱人  张三", page);
            // BillType 2 shows as the same text that GetEnumDescription(2) returns in HelperTests.
            Assert.Contains("提单种类  电放提单", page);
            Assert.Contains("船东单数量  1", page);
        }

        [Fact]
        public void GoodsPageHasCountsAndTwoRowsAGoods()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("箱体及货描");
            // Each container type gets a row with its count; each goods then takes two rows,
            // quantity and unit first, then weight and volume with units appended.
            Assert.Contains("20 GP  2", page);
            Assert.Contains("40 HQ  1", page);
            Assert.Contains("毛绒玩具  数量:500,单位:箱", page);
            Assert.Contains("毛重:5200 KGS,体积:38.5 CBM", page);
            Assert.Contains("积木  数量:300,单位:箱", page);
        }

        [Fact]
        public void CustomsPageListsFactoriesThatOpenTheirTrack()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("报关");
            Assert.Contains("拖车  是", page);
            Assert.Contains("苏州工厂  赵厂长/0512-88880001  >", page);
            // The second factory is tapped so the track page is shown to come from that row, not
            // from the first.
            var track = phone.Tap("昆山工厂");
            Assert.Contains("工厂：昆山工厂", track);
            Assert.Contains("地址：昆山开发区3号", track);
            Assert.Contains("电话：0512-77770002", track);
        }

        [Fact]
        public void CustomsWithoutFactories()
        {
            using var phone = Open("SO002");
            var page = phone.Tap("报关");
            Assert.Contains("拖车  否", page);
            // Nothing after the factory heading carries an arrow, so an empty factory list adds no
            // tappable rows.
            Assert.DoesNotContain(">", page.Substring(page.IndexOf("# 工厂")));
        }

        [Fact]
        public void PreviewSummarisesTheOrder()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("(订单预览)");
            // Fee lines use the per-currency sums of the cost page: receivable 1200×2 = 2400 USD
            // and 500 CNY, payable 1000×2 = 2000 USD and 800 CNY, so the profit is 400 USD and
            // −300 CNY.
            foreach (var line in new[] { "业务类型：海运+报关+拖车", "船名/航次：中远之星/01E", "ETD：2026/11/22", "截关：2026/11/20",
                "工厂：苏州工厂/赵厂长/0512-88880001", "提单种类：电放提单", "应收：2400(USD),500(CNY)", "应付：2000(USD),800(CNY)",
                "利润：400(USD),-300(CNY)", "收货人  ABC Imports" })
                Assert.Contains(line, page);

            // The second order gets null customs and booking sections; the preview still lists all
            // three business types, so those come from the carrier's flags. With no booking there
            // is no order number, so the order is opened by its date.
            var data = Phone.Data();
            data.Orders[1].ConsignCustoms = null;
            data.Orders[1].ConsignBookingBL = null;
            using var bare = Open("2026-12-01", data);
            Assert.Contains("业务类型：海运+报关+拖车", bare.Tap("(订单预览)"));
        }

        [Fact]
        public void CostsSplitReceivableAndPayableAndOpenTheirRows()
        {
            using var phone = Open("SO001");
            var page = phone.Tap("费用").Replace("\r", "");
            // The receivable half comes first, then the payable half, each headed by its total;
            // the profit string appears exactly twice, once per half.
            Assert.Contains("-- 1/2 --\n# 2400(USD),500(CNY)\n", page);
            Assert.Contains("-- 2/2 --\n# 2000(USD),800(CNY)\n", page);
            Assert.Contains("订舱费  数量:1,计费单位:票  >", page);
            Assert.Contains("单价:1000,币种:USD", page);
            Assert.Equal(2, page.Split("400(USD),-300(CNY)").Length - 1);

            var cost = phone.Tap("拖车费");
            // Payable costs were seeded with the carrier as Payment, which shows here as the
            // settlement party.
            Assert.Contains("计费单位  按箱型", cost);
            Assert.Contains("付费条款  预付(pp)", cost);
            Assert.Contains("结算对象  中远海运", cost);
        }

        [Fact]
        public void OrderWithoutCosts()
        {
            using var phone = Open("SO002");
            var page = phone.Tap("费用");
            // With no costs neither half has a row to open, and back returns to the detail page.
            Assert.DoesNotContain(">", page);
            Assert.Contains("== 订单详情 ==", phone.Do("back"));
        }
    }
}
