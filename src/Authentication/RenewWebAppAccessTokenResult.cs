/*
 * Result of renewing a web app access token: a success flag and the token.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public class RenewWebAppAccessTokenResult
	{
		public bool IsSuccess { get; set; }
		public string WebAppAccessToken { get; set; }
	}
}
