/*
 * Writes JWTs with a fixed claim set and a one-hour validity window, then reads them back. The
 * tests check that GetSecurityToken returns the issuer, audiences, subject, id, dates and auth
 * type, and that the ClaimsPrincipal extensions return the claim values. They also check that
 * absent claims read as null and that a malformed string throws.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using MitaLix.ClockWorksClientPortal.Entity.Authentication;
using MitaLix.ClockWorksClientPortal.Entity.Claims;
using Xunit;

namespace MitaLix.ClockWorksClientPortal.Entity.Tests
{
	public class SecurityTokenTests
	{
		/// <summary>
		/// A UTC value with whole seconds, since JWT times carry no fractions, so the dates read
		/// back compare equal.
		/// </summary>
		static readonly DateTime NotBefore = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);

		static string WriteToken(params Claim[] extraClaims)
		{
			// The two audience claims become an audience array, and the padded, lowercase given
			// name shows how values round-trip and how initials are formed.
			var claims = new List<Claim>
			{
				new Claim(CustomClaimTypes.Subject, "user-7"),
				new Claim(CustomClaimTypes.TokenId, "token-1"),
				new Claim(CustomClaimTypes.AudienceUri, "portal"),
				new Claim(CustomClaimTypes.AudienceUri, "api"),
				new Claim(CustomClaimTypes.GivenName, "  ann "),
				new Claim(CustomClaimTypes.LastName, "lee"),
				new Claim(CustomClaimTypes.UniqueName, "alee"),
				new Claim(CustomClaimTypes.NameIdentifier, "42"),
				new Claim(CustomClaimTypes.Email, "ann@school.example")
			};
			claims.AddRange(extraClaims);
			// The audience argument is null, so the audience claims above are its only source.
			var token = new JwtSecurityToken("https://auth.example", null, claims, NotBefore, NotBefore.AddHours(1));
			return new JwtSecurityTokenHandler().WriteToken(token);
		}

		[Fact]
		public void GetSecurityTokenReadsTheTokensDetails()
		{
			var jwt = WriteToken(new Claim(CustomClaimTypes.AuthType, "password"));

			var info = jwt.GetSecurityToken();

			Assert.Equal(jwt, info.RawToken);
			Assert.Equal("https://auth.example", info.Issuer);
			// Both audiences come back in the order they were added.
			Assert.Equal(new[] { "portal", "api" }, info.Audiences);
			Assert.Equal("user-7", info.Subject);
			Assert.Equal("token-1", info.Id);
			Assert.Equal(NotBefore, info.ValidFrom);
			Assert.Equal(NotBefore.AddHours(1), info.ValidTo);
			// The authentication type is taken from the AuthType claim.
			Assert.Equal("password", info.AuthenticationType);
			Assert.Contains(info.Claims, c => c.Type == CustomClaimTypes.Email && c.Value == "ann@school.example");
		}

		[Fact]
		public void ClaimsGiveTheSignedInUsersDetails()
		{
			var info = WriteToken(new Claim(CustomClaimTypes.MobilePhone, "555-0100")).GetSecurityToken();
			var principal = new ClaimsPrincipal(new ClaimsIdentity(info.Claims, info.AuthenticationType));

			// The name is returned untrimmed.
			Assert.Equal("  ann ", principal.GetFirstName());
			Assert.Equal("lee", principal.GetLastName());
			Assert.Equal("alee", principal.GetUsername());
			Assert.Equal("42", principal.GetUserId());
			Assert.Equal("ann@school.example", principal.GetEmail());
			Assert.Equal("555-0100", principal.GetMobilePhone());
			// "  ann " and "lee" give "AL", so initials skip leading spaces and are uppercased.
			Assert.Equal("AL", principal.GetUserInitials());
		}

		[Fact]
		public void MissingClaimsReadAsNull()
		{
			var info = WriteToken().GetSecurityToken();
			var principal = new ClaimsPrincipal(new ClaimsIdentity(info.Claims));

			// No AuthType claim was added, so the authentication type reads as null.
			Assert.Null(info.AuthenticationType);
			Assert.Null(principal.GetMobilePhone());
		}

		[Fact]
		public void MalformedTokenThrows()
		{
			// ThrowsAny also accepts exception types derived from ArgumentException.
			Assert.ThrowsAny<ArgumentException>(() => "not-a-token".GetSecurityToken());
		}
	}
}
