/*
 * Gives each test its own in-process ConsignServer on a free loopback port, points ApiClient at
 * it, and launches the app from the Android project's assembly into a Screen driven by text
 * commands. Tests chain Start or SignIn, then use Do, Tap and Number to act on the screen text,
 * where tappable lines begin with a bracketed number. ApiClient.BaseUrl is static, so the Phone
 * constructed last decides which server every call reaches. Data builds the seed: one user, 45
 * customers plus one non-customer, two orders and a template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ConsignServer;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using Microsoft.AspNetCore.Builder;
using TALVERIO.Mobi.WebApiClient;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    /// <summary>
    /// The server stand-in in-process on a free loopback port with the test's data, and the app
    /// started from its launcher activity on the phone stand-in.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        /// <summary>
        /// Kept so StopServer and Dispose can end the server the constructor started.
        /// </summary>
        readonly WebApplication server;

        public Phone(ServerData data = null)
        {
            // Binding port 0 makes the OS choose a free port; the listener is stopped at once so
            // the server can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Without data the default seed is used; the logging switch limits the server's output
            // to warnings and above.
            server = ConsignServer.Program.Create(data ?? Data(), new[] { "--urls", $"http://127.0.0.1:{port}", "--Logging:LogLevel:Default=Warning" });
            // Waiting synchronously means the server is listening before the constructor returns,
            // and so before any request is made.
            server.StartAsync().GetAwaiter().GetResult();
            // Set only after the server listens; because it is static, every later client call
            // goes to this server.
            ApiClient.BaseUrl = $"http://127.0.0.1:{port}/";
        }

        /// <summary>
        /// Null until Start runs; Text, Do, Number and Tap all need it.
        /// </summary>
        public Screen Screen { get; private set; }

        public string Text => Screen.Text;

        public Phone Start()
        {
            Screen = Screen.Launch(typeof(TALVERIO.Mobi.Droid.MainActivity).Assembly);
            return this;
        }

        public Phone SignIn()
        {
            Start();
            // The first three numbered lines of the login screen take the user name, the password
            // and the sign-in tap, matching the user Data seeds.
            Do("type 1 demo", "type 2 123456", "tap 3");
            return this;
        }

        public string Do(params string[] actions)
        {
            // Actions run in order on the same screen, and only the text after the last one is
            // returned.
            foreach (var action in actions) Screen.Do(action);
            return Text;
        }

        /// <summary>The number of the first numbered line that contains the text.</summary>
        public int Number(string text)
        {
            // First throws when no numbered line contains the text, so a missing item fails the
            // test at once; when several lines match, the earliest wins.
            var line = Text.Split('\n').First(l => l.StartsWith("[") && l.Contains(text));
            // Reads the digits inside the leading brackets, e.g. a line starting "[12]" gives 12.
            return int.Parse(Regex.Match(line, @"^\[(\d+)\]").Groups[1].Value);
        }

        /// <summary>
        /// The number is read from the current screen before tapping, and the text of the resulting
        /// screen is returned.
        /// </summary>
        public string Tap(string text) => Do($"tap {Number(text)}");

        /// <summary>
        /// Only stops listening; Dispose still has to run, and client calls made after this cannot
        /// connect.
        /// </summary>
        public void StopServer() => server.StopAsync().GetAwaiter().GetResult();

        public void Dispose() => server.DisposeAsync().AsTask().GetAwaiter().GetResult();

        /// <summary>
        /// UnitName is 票 for unit 1 and 箱 for any other; payable costs settle with the carrier and
        /// the rest with a customer's full name.
        /// </summary>
        static ConsignCostDto Cost(decimal id, string fee, decimal price, decimal qty, decimal unit, string currency, int ppcc, bool payable) => new ConsignCostDto
        {
            ConsignCostId = id, FeeName = fee, Price = price, Qty = qty, UnitId = unit, UnitName = unit == 1 ? "票" : "箱",
            Currency = currency, PPCC = ppcc, Payment = payable ? "中远海运" : "客户01有限公司", PaymentType = payable,
        };

        public static ServerData Data()
        {
            // Each call builds new objects, so a test may edit its copy freely; within one seed,
            // though, the consigner, carrier, business and goods objects are shared by both orders
            // and the template, so changing one changes all three.
            var data = new ServerData();
            data.Users.Add(new User { UserName = "demo", Password = "123456" });
            // 45 customers fill two pages of 20 and a last page of 5.
            for (var i = 1; i <= 45; i++)
            {
                data.Customers.Add(new Customer
                {
                    CustomerId = i,
                    CustomerShortname = $"客户{i:00}",
                    CustomerNameCn = $"客户{i:00}有限公司",
                    Pinyin = $"kehu{i:00}",
                    IsCustomer = true,
                    CustomerContacts = new List<ContactDto>(),
                });
            }
            // Index 1 is CustomerId 2, the customer both orders reference.
            var hongda = data.Customers[1];
            hongda.CustomerShortname = "宏达";
            hongda.Pinyin = "hongda";
            hongda.CustomerContacts = new[]
            {
                new ContactDto { Fullname = "王经理", Tel = "021-55550001", Mobile = "13800000001" },
                new ContactDto { Fullname = "李小姐", Tel = "021-55550002", Mobile = "13900000002" },
            };
            // IsCustomer false keeps this entry out of the customer list, so the list total stays
            // 45.
            data.Customers.Add(new Customer { CustomerId = 99, CustomerShortname = "同行货代", Pinyin = "tonghang", IsCustomer = false });

            var consigner = new ConsignConsignerDto
            {
                ConsignerShortName = "宏达", ConsignerNameCn = "宏达进出口有限公司", ConsignerAddressEn = "Pudong, Shanghai",
                ConsignContacts = new[] { new ContactDto { Fullname = "王经理", Tel = "021-55550001", Mobile = "13800000001" } },
            };
            var carrier = new ConsignCarrierDto
            {
                PolNameCn = "上海", PodNameCn = "洛杉矶", CarrierName = "中远海运", IsOcean = true, IsCustoms = 1, IsTruck = true,
                Schedule = new ScheduleDto { Vessel = "中远之星", Voyage = "01E", Cls = new DateTime(2026, 11, 20), Etd = new DateTime(2026, 11, 22) },
            };
            var business = new ConsignBussinessDto { ConsignorName = "宏达进出口有限公司", ConsigneeName = "ABC Imports", TradeTypeName = "FOB", AllowBatch = true };
            var goods = new ConsignContainerGoodsDto
            {
                Gp20 = 2, Hq40 = 1,
                Goodses = new[]
                {
                    new ConsignGoodsDto { GoodsDesc = "毛绒玩具", Qty = 500, QtyUnit = "箱", GrossWeight = 5200, Volume = 38.5m },
                    new ConsignGoodsDto { GoodsDesc = "积木", Qty = 300, QtyUnit = "箱", GrossWeight = 3100, Volume = 22 },
                },
            };
            var customs = new ConsignCustomsDto
            {
                IsTruck = true, DcType = 1,
                Factories = new[]
                {
                    new ConsignFactoryDto { FactoryId = 11, FactoryNameCn = "苏州工厂", FactoryAddressCn = "苏州工业园区8号", ContactsName = "赵厂长", ContactsTel = "0512-88880001", LoadingDate = new DateTime(2026, 11, 18) },
                    new ConsignFactoryDto { FactoryId = 12, FactoryNameCn = "昆山工厂", FactoryAddressCn = "昆山开发区3号", ContactsName = "钱主任", ContactsTel = "0512-77770002" },
                },
            };
            // The first order has every section filled and four costs: two with PaymentType false
            // and two with it true, in each currency.
            data.Orders.Add(new Order
            {
                ConsignId = 1, CustomerId = 2, ConsignDate = new DateTime(2026, 11, 2),
                ConsignConsigner = consigner, ConsignCarrier = carrier, ConsignBussiness = business, ConsignContainerGoods = goods, ConsignCustoms = customs,
                ConsignBookingBL = new ConsignBookingBLDto { SoNo = "SO001", BookingUserName = "张三", BillType = 2, MblQty = 1 },
                ConsignCosts = new[]
                {
                    Cost(1, "海运费", 1200, 2, 2, "USD", 1, false),
                    Cost(2, "订舱费", 500, 1, 1, "CNY", 0, false),
                    Cost(3, "海运费", 1000, 2, 2, "USD", 1, true),
                    Cost(4, "拖车费", 800, 1, 9, "CNY", 1, true),
                },
            });
            // The second order has the later date and no factories, no truck and no costs, so it
            // covers the empty cases.
            data.Orders.Add(new Order
            {
                ConsignId = 2, CustomerId = 2, ConsignDate = new DateTime(2026, 12, 1),
                ConsignConsigner = consigner, ConsignCarrier = carrier, ConsignBussiness = business, ConsignContainerGoods = goods,
                ConsignCustoms = new ConsignCustomsDto { IsTruck = false, Factories = new ConsignFactoryDto[0] },
                ConsignBookingBL = new ConsignBookingBLDto { SoNo = "SO002" },
                ConsignCosts = new ConsignCostDto[0],
            });
            // The template reuses the first order's section objects but has its own title, remark
            // and booking.
            data.Templates.Add(new ConsignTemplateDto
            {
                ConsignId = 100, Title = "上海-洛杉矶", Remark = "每月出货", ConsignDate = new DateTime(2026, 10, 1),
                ConsignConsigner = consigner, ConsignCarrier = carrier, ConsignBussiness = business, ConsignContainerGoods = goods, ConsignCustoms = customs,
                ConsignBookingBL = new ConsignBookingBLDto { SoNo = "SO100" },
            });
            return data;
        }
    }
}
