using System;
using TALVERIO.Mobi.Services;
using TALVERIO.Mobi.WebApiClient;
using Xamarin.Forms;

namespace TALVERIO.Mobi.Pages
{
    /// <summary>
    /// 登录页面
    /// </summary>
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
        }

        private async void SignIn(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(UserName.Text) || string.IsNullOrWhiteSpace(Password.Text))
            {
                await DisplayAlert("提示", "请输入用户名和密码", "确定");
                return;
            }
            IsBusy = true;
            var token = await ApiClient.SignIn(UserName.Text.Trim(), Password.Text);
            IsBusy = false;
            if (token == null)
            {
                await DisplayAlert("提示", "用户名或密码错误", "确定");
                return;
            }
            PropertiesHelper.SetToken(token);
            await PropertiesHelper.Save();
            Application.Current.MainPage = App.CreateMainPage();
        }

        /// <summary>
        /// 未登录不能使用,返回键退出应用
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            DependencyService.Get<ILifeCycle>().Exit();
            return true;
        }
    }
}
