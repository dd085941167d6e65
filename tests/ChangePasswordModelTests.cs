/*
 * Checks ChangePasswordModel's data-annotation validation the way a form post would. Each test
 * builds a form whose confirmation matches, uses a policy that asks for one character of each
 * class and eight in all, validates all properties and asserts on the collected results. The tests
 * cover a passing form, each policy rule, a mismatched confirmation, an empty old password, a
 * missing policy and a policy that is switched off.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MitaLix.ClockWorksClientPortal.Entity.Authentication;
using Xunit;

namespace MitaLix.ClockWorksClientPortal.Entity.Tests
{
	public class ChangePasswordModelTests
	{
		/// <summary>
		/// Returns a new instance on each call, so the test that turns enforcement off cannot
		/// affect other tests.
		/// </summary>
		static PasswordPolicyModel EnforcedPolicy() => new PasswordPolicyModel
		{
			EnforcePasswordPolicy = true,
			MinimumLengthLowercase = 1,
			MinimumLengthNumeric = 1,
			MinimumLengthUppercase = 1,
			MinimumLengthSpecialCharacter = 1,
			MinimumLengthTotal = 8
		};

		/// <summary>
		/// Both password fields get the same value, so only the policy rules can fail unless a test
		/// changes NewPassword2.
		/// </summary>
		static ChangePasswordModel Form(string newPassword, PasswordPolicyModel policy) => new ChangePasswordModel
		{
			PasswordPolicy = policy,
			OldPassword = "Old-pass1",
			NewPassword = newPassword,
			NewPassword2 = newPassword
		};

		static List<ValidationResult> Validate(ChangePasswordModel form)
		{
			var results = new List<ValidationResult>();
			// The returned bool is ignored; an empty result list is what marks a form valid.
			Validator.TryValidateObject(form, new ValidationContext(form), results, true);
			return results;
		}

		[Fact]
		public void FormMeetingEnforcedPolicyIsValid()
		{
			Assert.Empty(Validate(Form("Secret-42x", EnforcedPolicy())));
		}

		/// <summary>
		/// "secret" misses the digit, uppercase, special and length rules, yet only the numeric
		/// message is expected, so that check must report before the others; "Secret 42x" shows
		/// that a space does not count as special.
		/// </summary>
		[Theory]
		[InlineData("SECRET-42X", "Your password must have at least one lowercase character.")]
		[InlineData("Secret-abc", "Your password must have at least one numeric character.")]
		[InlineData("secret-42x", "Your password must have at least one uppercase character.")]
		[InlineData("Secret 42x", "Your password must have at least one special character.")]
		[InlineData("Se-42x", "Your password must be at least 8 characters long.")]
		[InlineData("secret", "Your password must have at least one numeric character.")]
		public void EachRuleGivesItsOwnMessageAndOnlyTheFirstFailureIsReported(string password, string message)
		{
			var result = Assert.Single(Validate(Form(password, EnforcedPolicy())));

			Assert.Equal(message, result.ErrorMessage);
			// Policy failures are attached to NewPassword, not to the form as a whole.
			Assert.Equal(new[] { nameof(ChangePasswordModel.NewPassword) }, result.MemberNames);
		}

		[Fact]
		public void DifferentConfirmationFailsOnNewPassword2()
		{
			var form = Form("Secret-42x", EnforcedPolicy());
			form.NewPassword2 = "Secret-43x";

			var result = Assert.Single(Validate(form));

			Assert.Equal("The password and confirmation password do not match.", result.ErrorMessage);
			Assert.Equal(new[] { nameof(ChangePasswordModel.NewPassword2) }, result.MemberNames);
		}

		[Fact]
		public void EmptyOldPasswordFailsAsRequired()
		{
			var form = Form("Secret-42x", EnforcedPolicy());
			// An empty string fails Required just as null would.
			form.OldPassword = "";

			var result = Assert.Single(Validate(form));

			Assert.Equal(new[] { nameof(ChangePasswordModel.OldPassword) }, result.MemberNames);
		}

		[Fact]
		public void FormWithoutPolicyFails()
		{
			// A null policy yields a single generic failure rather than an exception.
			var result = Assert.Single(Validate(Form("Secret-42x", null)));

			Assert.Equal("Failed password policy check.", result.ErrorMessage);
		}

		[Fact]
		public void PolicyNotEnforcedPassesAnyPassword()
		{
			var policy = EnforcedPolicy();
			policy.EnforcePasswordPolicy = false;

			// A one-character password passes, so no length rule applies once enforcement is off.
			Assert.Empty(Validate(Form("x", policy)));
		}
	}
}
