/*
 * Tests library types the app shares with the server: UserInfo built from claims, DataAnnotations
 * rules on the DTOs, and protobuf-net round trips of the contracts. Each helper builds one valid
 * instance. A test then spoils chosen fields, so the member names returned pin down exactly which
 * rules fired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Security.Claims;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;
using DRARERIO.WebApi.Core.Objects;
using ProtoBuf;
using Xunit;

namespace TALVERIO.Mobi.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void UserInfoReadsClaimsDefaultsTheRestAndRefusesNoIds()
        {
            // The identity declares ClaimTypes.Role as its role claim type, which is what lets
            // IsInRole see the admin claim below.
            var identity = new ClaimsIdentity(new[]
            {
                new Claim("UserId", "42"),
                new Claim("UserName", "张三"),
                new Claim("UserCompanyId", "7"),
                new Claim("UserEMail", "zs@example.com"),
                new Claim(ClaimTypes.Role, "admin"),
            }, "test", ClaimTypes.Name, ClaimTypes.Role);
            var user = new UserInfo(new ClaimsPrincipal(identity));
            // Numeric claim values are parsed into decimal ids.
            Assert.Equal(42m, user.ID);
            Assert.Equal("张三", user.Name);
            Assert.Equal(7m, user.CompanyID);
            Assert.Equal("zs@example.com", user.Email);
            // Code, company name, company code and phone number have no claims here, so these
            // values are defaults UserInfo supplies itself.
            Assert.Equal("dev-test", user.Code);
            Assert.Equal("drarerio", user.CompanyName);
            Assert.Equal("drarerio", user.CompanyCode);
            Assert.Equal("2222222222", user.PhoneNumber);
            Assert.True(user.IsInRole("admin"));
            Assert.False(user.IsInRole("guest"));

            // Only UserId is present, and the missing company id alone is enough to refuse; an
            // identity with no claims at all is refused the same way.
            var noCompany = new ClaimsIdentity(new[] { new Claim("UserId", "42") });
            Assert.Throws<UnauthorizedAccessException>(() => new UserInfo(new ClaimsPrincipal(noCompany)));
            Assert.Throws<UnauthorizedAccessException>(() => new UserInfo(new ClaimsPrincipal(new ClaimsIdentity())));
        }

        /// <summary>
        /// Passing true as validateAllProperties runs every property attribute, not just Required;
        /// member names are sorted so the comparison does not depend on attribute order.
        /// </summary>
        static List<string> Invalid(object dto)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(dto, new ValidationContext(dto), results, true);
            return results.SelectMany(r => r.MemberNames).OrderBy(n => n).ToList();
        }

        /// <summary>
        /// A location that passes every rule; ids and flags keep their defaults.
        /// </summary>
        static LocationDto Location() => new LocationDto
        {
            CountryCode = "CN", CountryNameEn = "China", CountryNameCn = "中国",
            LocationCode = "CNSHA", LocationNameEn = "Shanghai", LocationNameCn = "上海",
        };

        [Fact]
        public void ValidationRulesOfTheDtos()
        {
            // zero ids and false flags pass, optional strings may be null
            Assert.Empty(Invalid(Location()));

            // Null, empty and whitespace-only each fail, since RequiredAttribute rejects
            // whitespace strings unless AllowEmptyStrings is set.
            var blank = Location();
            blank.CountryCode = null;
            blank.LocationNameEn = "";
            blank.LocationNameCn = "   ";
            Assert.Equal(new[] { "CountryCode", "LocationNameCn", "LocationNameEn" }, Invalid(blank));

            var tooLong = Location();
            // 21 and 31 characters each exceed the length rules of these two fields, so exactly
            // these two names come back.
            tooLong.LocationCode = new string('x', 21);
            tooLong.ProvinceCode = new string('x', 31);
            Assert.Equal(new[] { "LocationCode", "ProvinceCode" }, Invalid(tooLong));

            var kind = new PackageKindDto { PackagesCode = "CT", PackagesShortname = "箱", PackagesNameEn = "Carton", PackagesNameCn = "纸箱" };
            Assert.Empty(Invalid(kind));
            // 36 characters breaks the shortname length rule, and a single space fails Required
            // just as an empty string would.
            kind.PackagesShortname = new string('x', 36);
            kind.PackagesNameEn = " ";
            Assert.Equal(new[] { "PackagesNameEn", "PackagesShortname" }, Invalid(kind));

            // A new template fails only on Title; its nested section DTOs may stay null.
            Assert.Equal(new[] { "Title" }, Invalid(new ConsignTemplateDto()));
            Assert.Empty(Invalid(new ConsignTemplateDto { Title = "上海-洛杉矶" }));
        }

        /// <summary>
        /// Writes the value with protobuf-net into memory and reads it back as the same type.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            using var stream = new MemoryStream();
            Serializer.Serialize(stream, value);
            // Deserialize reads from the current position, which after writing is the end, so it
            // must be rewound first.
            stream.Position = 0;
            return Serializer.Deserialize<T>(stream);
        }

        [Fact]
        public void ContractsSurviveAProtobufRoundTrip()
        {
            var goodses = new ConsignGoodsesDto
            {
                Count = 2,
                Goodses = new List<ConsignGoodsDto>
                {
                    new ConsignGoodsDto { GoodsDesc = "玩具", Qty = 100, QtyUnit = "箱", GrossWeight = 1200.5m },
                    new ConsignGoodsDto { GoodsDesc = "服装", Volume = 3.2m },
                },
            };
            var back = RoundTrip(goodses);
            Assert.Equal(2, back.Count);
            Assert.Equal(new[] { "玩具", "服装" }, back.Goodses.Select(g => g.GoodsDesc));
            Assert.Equal(1200.5m, back.Goodses.First().GrossWeight);
            // Qty was never set on the second goods, and it comes back null rather than zero.
            Assert.Null(back.Goodses.Last().Qty);

            // The ApiResult wrapper carries its payload through the same serializer.
            Assert.Equal(2, RoundTrip(new ApiResult<ConsignGoodsesDto>(goodses)).Result.Count);

            // An empty DTO comes back with a non-null, empty Goodses list, so callers can
            // enumerate it without a null check.
            var empty = RoundTrip(new ConsignGoodsesDto());
            Assert.NotNull(empty.Goodses);
            Assert.Empty(empty.Goodses);

            // Covers a string, a decimal, a DateTime and a nested DTO with a boolean, each read
            // back unchanged.
            var template = RoundTrip(new ConsignTemplateDto
            {
                Title = "模板",
                Remark = "提示",
                ConsignId = 9,
                ConsignDate = new DateTime(2026, 3, 1),
                ConsignCarrier = new ConsignCarrierDto { PolNameCn = "上海", IsOcean = true },
            });
            Assert.Equal("模板", template.Title);
            Assert.Equal("提示", template.Remark);
            Assert.Equal(9m, template.ConsignId);
            Assert.Equal(new DateTime(2026, 3, 1), template.ConsignDate);
            Assert.Equal("上海", template.ConsignCarrier.PolNameCn);
            Assert.True(template.ConsignCarrier.IsOcean);
        }
    }
}
