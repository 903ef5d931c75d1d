/*
 * Drives a simulated phone through the template list and grouped detail, the settings page with
 * sign-out and sign-in, and the login page's messages, asserting on the screen text each tap or
 * command returns. The bracketed numbers on screen address the items that the type and tap
 * commands name.
 */
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class TemplateSettingLoginTests
    {
        [Fact]
        public void TemplatesListAndOpenTheirGroupedDetail()
        {
            using var phone = new Phone().SignIn();
            var list = phone.Tap("模板");
            Assert.Contains("上海-洛杉矶  上海  →  洛杉矶", list);
            // Carriage returns are stripped so the multi-line expectations, written with bare
            // newlines, match whatever line endings the screen uses.
            var detail = phone.Tap("上海-洛杉矶").Replace("\r", "");
            Assert.StartsWith("== 上海-洛杉矶 ==", detail);
            Assert.Contains("# 模  模板信息\n[2] 标题  上海-洛杉矶\n[3] 备注  每月出货\n# 客  客户信息", detail);
            Assert.Contains("# 货  货物/柜型柜量\n[14] 柜型柜量  2x20GP,1x40HQ\n[15] 货物  500箱毛绒玩具\n# 拖  拖车信息", detail);
            Assert.Contains("[20] 收货人  ABC Imports", detail);
        }

        [Fact]
        public void SettingShowsTheUserAndSignsOutAndInAgain()
        {
            using var phone = new Phone().SignIn();
            Assert.Contains("当前用户：demo", phone.Tap("设置"));
            Assert.StartsWith("== 登录 ==", phone.Tap("(退出登录)"));
            // Signing out must clear the stored token; signing in again stores one carrying the
            // entered user name.
            Assert.Null(PropertiesHelper.GetToken());
            phone.Do("type 1 demo", "type 2 123456", "tap 3");
            Assert.Contains("<客户>", phone.Text);
            Assert.Contains("列表 20 行", phone.Text);
            Assert.Equal("demo", PropertiesHelper.GetToken().UserName);
        }

        [Fact]
        public void LoginTellsAnEmptyFieldAndARefusedPair()
        {
            using var phone = new Phone().Start();
            // a call would be refused: the empty password is told before any
            Assert.StartsWith("[提示] 请输入用户名和密码", phone.Do("type 1 demo", "tap 3"));
            phone.Do("tap 1", "type 2 wrong");
            Assert.StartsWith("[提示] 用户名或密码错误", phone.Do("tap 3"));
            Assert.StartsWith("== 登录 ==", phone.Do("tap 1"));
            // After the refusal, the entered user name is still on the login page.
            Assert.Contains("用户名: demo", phone.Text);
        }
    }
}
