using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using DRARERIO.WebApi.Core.Objects;
using Newtonsoft.Json;
using TALVERIO.Mobi.WebApiClient.Models;

namespace TALVERIO.Mobi.WebApiClient
{
    /// <summary>
    /// Web API 客户端:POST {BaseUrl}api/{方法类名},带令牌,任何失败返回null
    /// </summary>
    public static class ApiClient
    {
        public static string BaseUrl = "http://localhost:5000/";

        static readonly HttpClient client = new HttpClient();

        public static async Task<T> Execute<T>(IApiMethod<T> method)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "api/" + method.GetType().Name);
                var token = PropertiesHelper.GetToken();
                if (token != null)
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
                }
                request.Content = new StringContent(JsonConvert.SerializeObject(method), Encoding.UTF8, "application/json");
                var response = await client.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    return default(T);
                }
                var result = JsonConvert.DeserializeObject<ApiResult<T>>(await response.Content.ReadAsStringAsync());
                return result == null ? default(T) : result.Result;
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// 登录,用户名或密码错误时返回null
        /// </summary>
        public static async Task<Token> SignIn(string userName, string password)
        {
            try
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "password" },
                    { "username", userName },
                    { "password", password },
                });
                var response = await client.PostAsync(BaseUrl + "token", form);
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<Token>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
