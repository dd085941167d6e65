/*
 * Reads user details from a ClaimsPrincipal by claim type, using the string constants defined
 * beside the extensions. Each getter returns the value of the first claim whose type matches
 * exactly, or null when there is none. Initials are built from the first-name and last-name
 * getters.
 */
using System.Linq;
using System.Security.Claims;

namespace MitaLix.ClockWorksClientPortal.Entity.Claims
{
	public static class ClaimsExtension
	{

		public static string GetFirstName(this ClaimsPrincipal principal)
		{
			// The type comparison is ordinal and case-sensitive, so "Given_Name" would not match.
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.GivenName)?.Value;
		}
		public static string GetUsername(this ClaimsPrincipal principal)
		{
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.UniqueName)?.Value;
		}

		public static string GetLastName(this ClaimsPrincipal principal)
		{
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.LastName)?.Value;
		}

		public static string GetUserInitials(this ClaimsPrincipal principal)
		{
			// For " ada " the steps are trim to "ada", take 'a', make "a", uppercase to "A", then
			// take 'A'; ToUpper uses the current culture.
			char firstInitial = (principal.GetFirstName() ?? "").Trim().FirstOrDefault().ToString().ToUpper().FirstOrDefault();
			// A null or blank name yields '\0', so the result is still two chars; for example,
			// first name "ada" with no last name gives "A\0".
			char lastInitial = (principal.GetLastName() ?? "").Trim().FirstOrDefault().ToString().ToUpper().FirstOrDefault();

			return firstInitial.ToString() + lastInitial.ToString();
		}

		public static string GetUserId(this ClaimsPrincipal principal)
		{
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.NameIdentifier)?.Value;
		}

		public static string GetMobilePhone(this ClaimsPrincipal principal)
		{
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.MobilePhone)?.Value;
		}

		public static string GetEmail(this ClaimsPrincipal principal)
		{
			return principal.Claims.FirstOrDefault(c => c.Type == CustomClaimTypes.Email)?.Value;
		}
	}

	/// <summary>
	/// Values use the short JWT names such as "sub", "jti" and "aud".
	/// </summary>
	public static class CustomClaimTypes
	{
		public const string ClientId = "clientId";
		public const string AudienceUri = "aud";
		public const string Subject = "sub";
		public const string TokenId = "jti";
		public const string GrantType = "grant_type";
		public const string AuthType = "auth_type";
		public const string ExternalUsername = "external_username";
		public const string EmployeeId = "employeeId";
		public const string PreferredName = "preferredname";
		public const string Role = "role";
		public const string Name = "unique_name";
		public const string GivenName = "given_name";
		public const string LastName = "family_name";
		public const string MiddleName = "middlename";
		public const string NameIdentifier = "nameid";
		public const string Email = "email";
		public const string MobilePhone = "mobilephone";

		/// <summary>
		/// Same value as Name, so GetUsername matches claims created with either constant.
		/// </summary>
		public const string UniqueName = "unique_name";
	}
}
