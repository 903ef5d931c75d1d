using System.Threading;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class ApiClientTests
    {
        [Fact]
        public void ResultsComeBackUnwrappedAndEveryFailureGivesNull()
        {
            using var phone = new Phone().Start();
            // the calls below are awaited off the app's main thread
            SynchronizationContext.SetSynchronizationContext(null);
            var list = new GetCustomerList { IsCustomer = true, PinYinOrName = "" };

            Assert.Null(ApiClient.SignIn("demo", "wrong").Result);
            Assert.Null(ApiClient.Execute(list).Result);

            var token = ApiClient.SignIn("demo", "123456").Result;
            Assert.Equal("demo", token.UserName);
            PropertiesHelper.SetToken(token);
            var customers = ApiClient.Execute(list).Result;
            Assert.Equal(45, customers.TotalCount);
            Assert.Equal("客户01", System.Linq.Enumerable.First(customers.Items).CustomerShortname);
            Assert.Null(ApiClient.Execute(new GetCustomerInfo { CustomerID = 404 }).Result);

            phone.StopServer();
            Assert.Null(ApiClient.Execute(list).Result);
        }
    }
}
