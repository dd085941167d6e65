/*
 * Decodes a JWT string into a SecurityTokenInfo by copying its id, subject, issuer, validity
 * times, claims and audiences, the latter two into new lists. ReadToken only decodes the token;
 * signature and lifetime are not checked here.
 */
using System.Linq;
using System.Security.Claims;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;

namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public static class JwtTokenExtensions
	{
		public static SecurityTokenInfo GetSecurityToken(this string jwt)
		{
			var tokenHandler = new JwtSecurityTokenHandler();

			// A malformed string makes ReadToken throw; null is returned only when the read token
			// is not a JwtSecurityToken.
			var token = tokenHandler.ReadToken(jwt) as JwtSecurityToken;

			if (token == null) return null;

			var result = new SecurityTokenInfo();

			result.RawToken = jwt;
			result.Claims = token.Claims.ToList();
			result.Id = token.Id;
			result.Subject = token.Subject;
			result.Issuer = token.Issuer;
			result.Audiences = token.Audiences.ToList();
			result.ValidFrom = token.ValidFrom;
			result.ValidTo = token.ValidTo;
			// Taken from the first "auth_type" claim; null when the token has none.
			result.AuthenticationType = token.Claims.FirstOrDefault(c => c.Type == Claims.CustomClaimTypes.AuthType)?.Value;

			return result;
		}
	}
}
