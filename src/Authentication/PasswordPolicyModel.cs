namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	/// <summary>
	/// The password policy that PasswordPolicyValidator checks a new password against.
	/// </summary>
	public class PasswordPolicyModel
	{
		public bool EnforcePasswordPolicy { get; set; }
		public int MinimumLengthLowercase { get; set; }
		public int MinimumLengthNumeric { get; set; }
		public int MinimumLengthUppercase { get; set; }
		public int MinimumLengthSpecialCharacter { get; set; }
		public int MinimumLengthTotal { get; set; }
	}
}
