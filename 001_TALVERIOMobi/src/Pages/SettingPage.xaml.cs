/*
 * Loads the stored access token into a bindable Token property when the page is built and binds
 * the page to itself; signing out removes the stored token, saves, then shows the login page
 * modally.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace TALVERIO.Mobi.Pages
{
    /// <summary>
    /// 设置页面
    /// </summary>
    public partial class SettingPage : ContentPage
    {
        private WebApiClient.Models.Token _Token;
        /// <summary>
        /// 访问令牌
        /// </summary>
        public WebApiClient.Models.Token Token
        {
            get { return _Token; }
            set
            {
                // Casting to object forces a reference comparison, so a change notice is raised
                // only when a different instance is assigned.
                if ((object)_Token != (object)value)
                {
                    _Token = value;
                    OnPropertyChanged(nameof(Token));
                }
            }
        }

        public SettingPage()
        {
            InitializeComponent();

            Token = TALVERIO.Mobi.PropertiesHelper.GetToken();

            // Set after Token, so bindings read the loaded token at once.
            BindingContext = this;
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SignOut(object sender, EventArgs e)
        {
            PropertiesHelper.Remove("Token");

            // Awaited first, so the removal is persisted before the login page opens.
            await PropertiesHelper.Save();

            await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(new LoginPage());
        }
    }
}
