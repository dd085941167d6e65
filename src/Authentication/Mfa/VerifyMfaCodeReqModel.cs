namespace MitaLix.ClockWorksClientPortal.Entity.Authentication.Mfa
{
	/// <summary>
	/// Model containing mfa verification code for verification submission.
	/// </summary>
	public class VerifyMfaCodeReqModel
	{
		/// <summary>
		/// The verification received via sms or email, or however user is receiving codes
		/// </summary>
		public string VerificationCode { get; set; }
	}
}
