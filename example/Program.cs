/*
 * Builds a password policy that asks for one lowercase letter, one digit, one uppercase letter,
 * one special character and eight characters in all. It then validates two change-password forms
 * against that policy through data annotations and prints each result. Last, it writes an unsigned
 * JWT carrying name claims, reads it back with GetSecurityToken, and prints the name and initials
 * from a ClaimsPrincipal built on its claims.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using MitaLix.ClockWorksClientPortal.Entity.Authentication;
using MitaLix.ClockWorksClientPortal.Entity.Claims;

namespace MitaLix.ClockWorksClientPortal.Entity.Example
{
	/// <summary>
	/// What a portal page does with the library: checks a change-password form, then reads the
	/// signed-in user's name from a token.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var policy = new PasswordPolicyModel
			{
				EnforcePasswordPolicy = true,
				MinimumLengthLowercase = 1,
				MinimumLengthNumeric = 1,
				MinimumLengthUppercase = 1,
				MinimumLengthSpecialCharacter = 1,
				MinimumLengthTotal = 8
			};

			// Meets every rule and its confirmation matches, so it should print as valid.
			CheckForm(new ChangePasswordModel { PasswordPolicy = policy, OldPassword = "Old-pass1", NewPassword = "Secret-42x", NewPassword2 = "Secret-42x" });
			// Lacks a digit, an uppercase letter and a special character, and its confirmation
			// differs, so it should print as invalid with errors.
			CheckForm(new ChangePasswordModel { PasswordPolicy = policy, OldPassword = "Old-pass1", NewPassword = "secret", NewPassword2 = "secret!" });

			var jwt = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken("https://auth.example", "portal", new[]
			{
				new Claim(CustomClaimTypes.GivenName, "Ann"),
				new Claim(CustomClaimTypes.LastName, "Lee")
			}));
			// Parses the compact token string back into its details; the token holds no auth-type
			// claim.
			var token = jwt.GetSecurityToken();
			// With no auth-type claim the identity's authentication type is null, so it counts as
			// unauthenticated.
			var user = new ClaimsPrincipal(new ClaimsIdentity(token.Claims, token.AuthenticationType));

			Console.WriteLine($"Signed in: {user.GetFirstName()} {user.GetLastName()} ({user.GetUserInitials()})");
		}

		static void CheckForm(ChangePasswordModel form)
		{
			var results = new List<ValidationResult>();
			// Passing true runs every property attribute, not just Required.
			var isValid = Validator.TryValidateObject(form, new ValidationContext(form), results, true);

			Console.WriteLine($"Change-password form for \"{form.NewPassword}\": {(isValid ? "valid" : "invalid")}");
			foreach (var result in results)
				Console.WriteLine($"  {string.Join(", ", result.MemberNames)}: {result.ErrorMessage}");
		}
	}
}
