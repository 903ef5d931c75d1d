using TALVERIO.Mobi.Pages;
using Xamarin.Forms;

namespace TALVERIO.Mobi
{
    public class App : Application
    {
        public App()
        {
            MainPage = CreateMainPage();
            // 未登录时先显示登录页
            if (PropertiesHelper.GetToken() == null)
            {
                MainPage.Navigation.PushModalAsync(new LoginPage());
            }
        }

        /// <summary>
        /// 主页面:客户、模板、设置三个标签
        /// </summary>
        public static Page CreateMainPage()
        {
            var tabs = new TabbedPage { Title = "货代网" };
            tabs.Children.Add(new CustomerListPage());
            tabs.Children.Add(new TemplateListPage());
            tabs.Children.Add(new SettingPage());
            return new NavigationPage(tabs);
        }
    }
}
