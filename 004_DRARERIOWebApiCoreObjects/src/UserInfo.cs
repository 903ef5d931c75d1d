/*
 * Builds a read-only user record from a principal's claims at construction, failing when the user
 * or company ID claim is absent and filling every other missing claim with a fixed default; role
 * checks go to the wrapped principal.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Security.Principal;

namespace DRARERIO.WebApi.Core.Objects
{
    public class UserInfo
    {
        /// <summary>
        /// Kept only so IsInRole can defer to the principal's own role logic.
        /// </summary>
        private IPrincipal principal;

        public UserInfo(IPrincipal principal)
        {
            this.principal = principal;

            // The principal must be a ClaimsPrincipal: any other IPrincipal makes this cast throw
            // InvalidCastException, and a null one fails at the first FindFirst call.
            var claimsIdentity = (ClaimsPrincipal)principal;
            // FindFirst returns the first matching claim, so when there are duplicate UserId
            // claims the earliest one wins.
            var userID = claimsIdentity.FindFirst("UserId");
            if (userID != null)
            {
                // decimal.Parse uses the current culture and throws FormatException on a
                // non-numeric value such as "12a".
                this.ID = decimal.Parse(userID.Value);
            }
            else
            {
                // Both ID claims are mandatory; a missing one is reported as an authorization
                // failure whose message names the claim.
                throw new UnauthorizedAccessException("UserId");
            }

            var userName = claimsIdentity.FindFirst("UserName");
            if (userName != null)
            {
                this.Name = userName.Value;
            }
            else
            {
                this.Name = "测试帐号";
            }

            var userCode = claimsIdentity.FindFirst("UserCode");
            if (userCode != null)
            {
                this.Code = userCode.Value;
            }
            else
            {
                this.Code = "dev-test";
            }

            var companyID = claimsIdentity.FindFirst("UserCompanyId");
            if (companyID != null)
            {
                this.CompanyID = decimal.Parse(companyID.Value);
            }
            else
            {
                throw new UnauthorizedAccessException("UserCompanyId");
            }

            var companyName = claimsIdentity.FindFirst("UserCompanyName");
            if (companyName != null)
            {
                this.CompanyName = companyName.Value;
            }
            else
            {
                this.CompanyName = "drarerio";
            }

            var companyCode = claimsIdentity.FindFirst("UserCompanyCode");
            if (companyCode != null)
            {
                this.CompanyCode = companyCode.Value;
            }
            else
            {
                this.CompanyCode = "drarerio";
            }

            var email = claimsIdentity.FindFirst("UserEMail");
            if (email != null)
            {
                this.Email = email.Value;
            }
            else
            {
                this.Email = "test@mail.example";
            }

            var phoneNumber = claimsIdentity.FindFirst("UserPhoneNumber");
            if (phoneNumber != null)
            {
                this.PhoneNumber = phoneNumber.Value;
            }
            else
            {
                this.PhoneNumber = "2222222222";
            }
        }

        /// <summary>
        /// Delegates to the principal passed in, not to the claim-derived properties.
        /// </summary>
        public bool IsInRole(string roleName)
        {
            return this.principal.IsInRole(roleName);
        }

        /// <summary>
        /// These validation attributes only describe limits; the constructor does not enforce them,
        /// so a longer UserName claim is still stored as is.
        /// </summary>
        [Required]
        public decimal ID { get; private set; }

        [Required]
        public decimal CompanyID { get; private set; }

        [Required]
        public string CompanyName { get; private set; }

        [Required]
        public string CompanyCode { get; private set; }

        [Required]
        [StringLength(20)]
        public string Code { get; private set; }

        [Required]
        [StringLength(20)]
        public string Name { get; private set; }

        [Required]
        [StringLength(100)]
        public string Email { get; private set; }

        [StringLength(20)]
        public string PhoneNumber { get; private set; }
    }
}
