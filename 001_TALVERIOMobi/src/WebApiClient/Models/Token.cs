using Newtonsoft.Json;

namespace TALVERIO.Mobi.WebApiClient.Models
{
    /// <summary>
    /// 访问令牌
    /// </summary>
    public class Token
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }
    }
}
