/*
 * Checks that ApiClient hands back the unwrapped result on success and null on every failure: a
 * wrong password, a call made before any token is stored, a record that does not exist, and a
 * server that has stopped.
 */
using System.Threading;
using System.Threading.Tasks;
using TALVERIO.Mobi.WebApiClient;
using TALVERIO.Mobi.WebApiClient.Methods;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class ApiClientTests
    {
        [Fact]
        public async Task ResultsComeBackUnwrappedAndEveryFailureGivesNull()
        {
            using var phone = new Phone().Start();
            // the calls below are awaited off the app's main thread
            SynchronizationContext.SetSynchronizationContext(null);
            var list = new GetCustomerList { IsCustomer = true, PinYinOrName = "" };

            Assert.Null(await ApiClient.SignIn("demo", "wrong"));
            // No token has been stored yet, so the server refuses this call and Execute yields
            // null rather than throwing.
            Assert.Null(await ApiClient.Execute(list));

            var token = await ApiClient.SignIn("demo", "123456");
            Assert.Equal("demo", token.UserName);
            PropertiesHelper.SetToken(token);
            var customers = await ApiClient.Execute(list);
            // Phone.Data seeds 45 customers with IsCustomer true and one more with it false, so 45
            // also shows the IsCustomer filter took effect.
            Assert.Equal(45, customers.TotalCount);
            Assert.Equal("客户01", System.Linq.Enumerable.First(customers.Items).CustomerShortname);
            // No customer with id 404 is seeded, and a missing record also comes back as null.
            Assert.Null(await ApiClient.Execute(new GetCustomerInfo { CustomerID = 404 }));

            // Once the listener is stopped, the request cannot connect; the null result shows
            // Execute swallowed that failure too.
            phone.StopServer();
            Assert.Null(await ApiClient.Execute(list));
        }
    }
}
