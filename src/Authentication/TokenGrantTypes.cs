/*
 * Grant type strings kept as constants, where each value equals its identifier; for example,
 * refresh_token is "refresh_token".
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public static class TokenGrantTypes
	{
		public const string access_token = "access_token";
		public const string refresh_token = "refresh_token";
		public const string access_token_mfa_only = "access_token_mfa_only";
		public const string access_token_passwordchange_only = "access_token_passwordchange_only";
	}
}
