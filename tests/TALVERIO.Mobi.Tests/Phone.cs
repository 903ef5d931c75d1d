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
        readonly WebApplication server;

        public Phone(ServerData data = null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = ConsignServer.Program.Create(data ?? Data(), new[] { "--urls", $"http://127.0.0.1:{port}", "--Logging:LogLevel:Default=Warning" });
            server.StartAsync().GetAwaiter().GetResult();
            ApiClient.BaseUrl = $"http://127.0.0.1:{port}/";
        }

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
            Do("type 1 demo", "type 2 123456", "tap 3");
            return this;
        }

        public string Do(params string[] actions)
        {
            foreach (var action in actions) Screen.Do(action);
            return Text;
        }

        /// <summary>The number of the first numbered line that contains the text.</summary>
        public int Number(string text)
        {
            var line = Text.Split('\n').First(l => l.StartsWith("[") && l.Contains(text));
            return int.Parse(Regex.Match(line, @"^\[(\d+)\]").Groups[1].Value);
        }

        public string Tap(string text) => Do($"tap {Number(text)}");

        public void StopServer() => server.StopAsync().GetAwaiter().GetResult();

        public void Dispose() => server.DisposeAsync().AsTask().GetAwaiter().GetResult();

        public static ServerData Data()
        {
            var data = new ServerData();
            data.Users.Add(new User { UserName = "demo", Password = "123456" });
            for (var i = 1; i <= 25; i++)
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
            data.Customers[1].CustomerShortname = "宏达";
            data.Customers[1].Pinyin = "hongda";
            data.Customers.Add(new Customer { CustomerId = 99, CustomerShortname = "同行货代", Pinyin = "tonghang", IsCustomer = false });
            return data;
        }
    }
}
