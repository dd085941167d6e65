/*
 * Carries an MFA code check's authentication result and an access token string.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public class MfaCodeVerificationResultModel
	{
		public eUserAuthenticationResultTypeModel Result { get; set; }
		public string AccessToken { get; set; }
	}
}
