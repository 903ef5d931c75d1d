using System.Threading.Tasks;
using Newtonsoft.Json;
using TALVERIO.Mobi.WebApiClient.Models;
using Xamarin.Forms;

namespace TALVERIO.Mobi
{
    /// <summary>
    /// 应用属性存取,令牌以JSON保存在"Token"中
    /// </summary>
    public static class PropertiesHelper
    {
        public static Token GetToken()
        {
            object json;
            if (Application.Current.Properties.TryGetValue("Token", out json))
            {
                return JsonConvert.DeserializeObject<Token>((string)json);
            }
            return null;
        }

        public static void SetToken(Token token)
        {
            Application.Current.Properties["Token"] = JsonConvert.SerializeObject(token);
        }

        public static void Remove(string key)
        {
            Application.Current.Properties.Remove(key);
        }

        public static Task Save()
        {
            return Application.Current.SavePropertiesAsync();
        }
    }
}
