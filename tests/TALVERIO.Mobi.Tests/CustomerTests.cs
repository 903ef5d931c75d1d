/*
 * Drives the customer tab by its screen text: paging and refresh of the list, pinyin search, the
 * info page with its contacts, the edit page and the recent-orders list. Rows are found by visible
 * text and tapped by the bracketed number Phone.Number reads off the screen. Each step therefore
 * acts on whatever page the previous tap left open.
 */
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using TALVERIO.Mobi.Controls;
using TALVERIO.Mobi.Pages;
using Xamarin.Forms;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class CustomerTests
    {
        [Fact]
        public void ListLoadsMoreRefreshesAndSearches()
        {
            using var phone = new Phone().SignIn();
            // Pages hold 20 rows, so one load-more takes the list from 20 to 40, and the last page
            // adds the remaining 5 of the 45 seeded customers.
            Assert.Contains("列表 20 行", phone.Text);
            Assert.Contains("列表 40 行", phone.Tap("(加载更多)"));
            Assert.Contains("客户40", phone.Text);
            // the last row shows while load-more is still waiting: one page comes, once
            ((CustomerListPage)phone.Screen.Page).LoadMore(null, null);
            // Scrolling to the end fires load-more while the direct call above is still waiting;
            // landing on 45 means the two triggers together appended only the five remaining rows.
            Assert.Contains("列表 45 行", phone.Do($"end {phone.Number("列表")}"));
            Assert.Contains("客户45", phone.Text);
            // Refresh drops the loaded pages and reloads only the first 20 rows.
            Assert.Contains("列表 20 行", phone.Do($"refresh {phone.Number("列表")}"));

            phone.Tap("(搜索)");
            // The query has surrounding spaces and mixed case while the seeded pinyin is lower
            // case, so the one-row result shows both are ignored on the way to the match.
            phone.Do($"type {phone.Number("搜索:")}  HongDa ");
            Assert.Contains("列表 1 行", phone.Tap("搜索:"));
            Assert.Contains("宏达", phone.Text);
            // Submitting closes the search box, so its prompt line is gone from the screen.
            Assert.DoesNotContain("搜索:", phone.Text);

            phone.Tap("(搜索)");
            phone.Do($"type {phone.Number("搜索:")} 没有这个客户");
            // A query with no match empties the list instead of keeping the previous result.
            Assert.Contains("列表 0 行", phone.Tap("搜索:"));
            Assert.DoesNotContain("宏达", phone.Text);
        }

        [Fact]
        public void InfoPageShowsTheCustomerAndItsContacts()
        {
            using var phone = new Phone().SignIn();
            var info = phone.Tap("宏达");
            Assert.StartsWith("== 宏达 ==", info);
            Assert.Contains("名称  客户02有限公司", info);
            Assert.Contains("王经理  021-55550001  13800000001", info);
            Assert.Contains("李小姐  021-55550002  13900000002", info);

            // A ContactCell built outside any page still pushes its bound NameProperty into the
            // first label of its StackLayout.
            var cell = new ContactCell { BindingContext = new ContactDto { Fullname = "赵六" } };
            cell.SetBinding(ContactCell.NameProperty, nameof(ContactDto.Fullname));
            Assert.Equal("赵六", ((Label)((StackLayout)cell.View).Children[0]).Text);

            // with no customer loaded (the server refuses without a token), edit and recent orders stay put
            phone.Do("back");
            PropertiesHelper.Remove("Token");
            phone.Tap("客户03");
            // The edit entry is still listed after each tap, which shows neither tap navigated
            // away from the info page.
            Assert.Contains("[1] (编辑)", phone.Tap("(编辑)"));
            Assert.Contains("[1] (编辑)", phone.Tap("最近订单"));
        }

        [Fact]
        public void EditPageShowsTheCustomerAndItsTypes()
        {
            using var phone = new Phone().SignIn();
            phone.Tap("宏达");
            var edit = phone.Tap("(编辑)");
            Assert.StartsWith("== 编辑 宏达 ==", edit);
            Assert.Contains("简称: 宏达", edit);
            // Customer types appear one per line in this order; stripping CR keeps the check
            // independent of the line-ending style.
            Assert.Contains("直客\n同行", edit.Replace("\r", ""));
        }

        [Fact]
        public void RecentOrdersNewestFirstOpenTheirDetail()
        {
            using var phone = new Phone().SignIn();
            phone.Tap("宏达");
            var orders = phone.Tap("最近订单");
            Assert.StartsWith("== 最近订单 ==", orders);
            // SO002 has the later consign date in Phone.Data, so it must appear above SO001 in a
            // newest-first list.
            Assert.True(orders.IndexOf("SO002  2026-12-01") < orders.IndexOf("SO001  2026-11-02"));
            // Tapping an order row opens its detail page, whose S/O row carries that order's
            // number.
            Assert.Contains("S/O  SO001  >", phone.Tap("SO001"));
        }
    }
}
