// Stand-in for the company's web API server: answers the token call and the app's API methods
// from a JSON data file (path as first argument, default data.json beside it).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using DRARERIO.WebApi.Core.Objects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ConsignServer
{
    public class User
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class Customer : CustomerDto
    {
        public string Pinyin { get; set; }
        public bool IsCustomer { get; set; }
    }

    public class Order : ConsignDto
    {
        public decimal CustomerId { get; set; }
    }

    public class ServerData
    {
        public List<User> Users { get; set; } = new List<User>();
        public List<Customer> Customers { get; set; } = new List<Customer>();
        public List<Order> Orders { get; set; } = new List<Order>();
        public List<ConsignTemplateDto> Templates { get; set; } = new List<ConsignTemplateDto>();

        public static ServerData Load(string path) =>
            JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var given = args.Length > 0 && !args[0].StartsWith("--");
            var file = given ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json");
            Create(ServerData.Load(file), given ? args.Skip(1).ToArray() : args).Run();
        }

        public static WebApplication Create(ServerData data, string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var tokens = new ConcurrentDictionary<string, string>();

            app.MapPost("/token", (HttpRequest request) =>
            {
                var form = request.Form;
                var user = data.Users.FirstOrDefault(u => u.UserName == form["username"] && u.Password == form["password"]);
                // Only the password grant is accepted; any other grant type, refresh_token
                // included, gets invalid_grant.
                if (form["grant_type"] != "password" || user == null)
                    return Results.BadRequest(new { error = "invalid_grant" });
                var token = Guid.NewGuid().ToString("N");
                // Tokens are kept in memory for as long as the process runs and none ever expires,
                // even though the reply gives expires_in.
                tokens[token] = user.UserName;
                return Results.Json(new { access_token = token, token_type = "bearer", expires_in = 86400, userName = user.UserName });
            });

            app.MapPost("/api/{method}", async (string method, HttpRequest request) =>
            {
                var auth = request.Headers.Authorization.ToString();
                if (!auth.StartsWith("Bearer ") || !tokens.ContainsKey(auth.Substring(7)))
                    return Results.Unauthorized();
                var body = (await JsonDocument.ParseAsync(request.Body)).RootElement;
                var consignId = Number(body, "ConsignId");
                var customerId = Number(body, "CustomerId");
                var order = data.Orders.FirstOrDefault(o => o.ConsignId == consignId);
                switch (method)
                {
                    case "GetCustomerList":
                        var keyword = Text(body, "PinYinOrName").Trim();
                        var isCustomer = Flag(body, "IsCustomer");
                        var found = data.Customers.Where(c => c.IsCustomer == isCustomer && (keyword == ""
                            || (c.CustomerShortname ?? "").Contains(keyword, StringComparison.OrdinalIgnoreCase)
                            || (c.CustomerNameCn ?? "").Contains(keyword, StringComparison.OrdinalIgnoreCase)
                            || (c.Pinyin ?? "").StartsWith(keyword, StringComparison.OrdinalIgnoreCase))).ToList();
                        var size = (int)Number(body, "PageSize");
                        var page = found.Skip((int)Number(body, "PageIndex") * size).Take(size)
                            .Select(c => new ShortCustomerDto { CustomerId = c.CustomerId, CustomerShortname = c.CustomerShortname, CustomerNameCn = c.CustomerNameCn });
                        return Ok(new ApiPagePackage<ShortCustomerDto>(page.ToList(), found.Count));
                    case "GetCustomerInfo":
                        return Ok<CustomerDto>(data.Customers.FirstOrDefault(c => c.CustomerId == customerId));
                    case "GetConsignList":
                        var orders = data.Orders.Where(o => o.CustomerId == customerId).OrderByDescending(o => o.ConsignDate);
                        // The whole list comes back as one page; any paging fields in the body are
                        // not read here.
                        return Ok(new ApiPagePackage<ConsignDto>(orders.ToList<ConsignDto>()));
                    case "GetConsignInfo":
                        return Ok<ConsignDto>(order);
                    case "ConsignConsignerInfo":
                        return Ok(order?.ConsignConsigner);
                    case "GetConsignCostList":
                        return order == null ? Results.NotFound() : Ok(new ApiPagePackage<ConsignCostDto>(order.ConsignCosts ?? new List<ConsignCostDto>()));
                    case "GetConsignTemplateList":
                        var templates = data.Templates.Select(t => new ShortConsignTemplateDto
                        {
                            ConsignId = t.ConsignId, Title = t.Title, Remark = t.Remark,
                            PolNameCn = t.ConsignCarrier?.PolNameCn, PodNameCn = t.ConsignCarrier?.PodNameCn, DestNameCn = t.ConsignCarrier?.DestNameCn,
                        });
                        return Ok(new ApiPagePackage<ShortConsignTemplateDto>(templates.ToList()));
                    case "GetConsignTemplateInfo":
                        return Ok(data.Templates.FirstOrDefault(t => t.ConsignId == consignId));
                }
                // Any other method name gets 404. So does a listed method whose record is missing,
                // because Ok turns null into NotFound.
                return Results.NotFound();
            });
            return app;
        }

        static IResult Ok<T>(T value) => value == null ? Results.NotFound() : Results.Json(new ApiResult<T>(value));

        static JsonElement? Field(JsonElement body, string name) =>
            body.ValueKind == JsonValueKind.Object ? body.EnumerateObject().Where(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(p => (JsonElement?)p.Value).FirstOrDefault() : null;

        static decimal Number(JsonElement body, string name) => Field(body, name) is { ValueKind: JsonValueKind.Number } field ? field.GetDecimal() : 0;

        static string Text(JsonElement body, string name) => Field(body, name) is { ValueKind: JsonValueKind.String } field ? field.GetString() : "";

        static bool Flag(JsonElement body, string name) => Field(body, name)?.ValueKind == JsonValueKind.True;
    }
}
