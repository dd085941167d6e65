/*
 * Holds the change-password form and a validator that checks a new password against a policy read
 * from the model being validated. The validator casts the validated object to
 * IPasswordPolicyHolderModel, so any model using the attribute must implement that interface and
 * have PasswordPolicy set before validation runs. NewPassword2 must equal NewPassword through
 * Compare.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public interface IPasswordPolicyHolderModel
	{
		PasswordPolicyModel PasswordPolicy { get; }
	}

	public class ChangePasswordModel : IPasswordPolicyHolderModel
	{
		public PasswordPolicyModel PasswordPolicy { get; set; }

		[Required]
		[DataType(DataType.Password)]
		public string OldPassword { get; set; }

		[Required]
		[PasswordPolicyValidator()]
		[DataType(DataType.Password)]
		public string NewPassword { get; set; }

		[Required]
		[DataType(DataType.Password)]
		[Compare(nameof(NewPassword), ErrorMessage = "The password and confirmation password do not match.")]
		public string NewPassword2 { get; set; }
	}

	public class PasswordPolicyValidator : ValidationAttribute
	{
		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			// The policy comes from the validated instance rather than from the attribute, so the
			// same attribute serves any policy-holding model.
			var policy = (validationContext.ObjectInstance as IPasswordPolicyHolderModel)?.PasswordPolicy;

			// A missing policy fails validation instead of passing, whether the model lacks the
			// interface or its PasswordPolicy is null.
			if (policy == null) return new ValidationResult("Failed password policy check.", new string[] { validationContext.MemberName });

			// check password policy
			if (!policy.EnforcePasswordPolicy) return ValidationResult.Success;

			// Null is treated as an empty string, so it fails the first nonzero minimum instead of
			// throwing.
			var password = value == null ? "" : value.ToString();

			// Rules run in the order lowercase, numeric, uppercase, special, total length, and
			// only the first failure is returned; for example, "abc" under minimums of 1 numeric
			// and 8 total reports only the numeric rule.
			if (policy.MinimumLengthLowercase > 0 && password.Count(x =>
								System.Char.IsLower(x)) < policy.MinimumLengthLowercase)
				return new ValidationResult("Your password must have at least one lowercase character.", new string[] { validationContext.MemberName });

			if (policy.MinimumLengthNumeric > 0 && password.Count(x =>
								System.Char.IsNumber(x)) < policy.MinimumLengthNumeric)
				return new ValidationResult("Your password must have at least one numeric character.", new string[] { validationContext.MemberName });

			if (policy.MinimumLengthUppercase > 0 && password.Count(x =>
								System.Char.IsUpper(x)) < policy.MinimumLengthUppercase)
				return new ValidationResult("Your password must have at least one uppercase character.", new string[] { validationContext.MemberName });

			// A special character is any Unicode symbol or punctuation character: "+" is a symbol,
			// "!" is punctuation, and a space counts as neither.
			if (policy.MinimumLengthSpecialCharacter > 0 && password.Count(x =>
								System.Char.IsSymbol(x) || System.Char.IsPunctuation(x)) < policy.MinimumLengthSpecialCharacter)
				return new ValidationResult("Your password must have at least one special character.", new string[] { validationContext.MemberName });

			// Length counts UTF-16 chars, so a character outside the Basic Multilingual Plane
			// counts as two.
			if (policy.MinimumLengthTotal > 0 && password.Length < policy.MinimumLengthTotal)
				return new ValidationResult($"Your password must be at least {policy.MinimumLengthTotal} characters long.", new string[] { validationContext.MemberName });

			return ValidationResult.Success;
		}
	}

	public class HashContextModel
	{
		public string HashId { get; set; }
		public string HashDateStr { get; set; }
		public string HashType { get; set; }
		public string Hash { get; set; }
	}
}
