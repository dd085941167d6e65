/*
 * Request that selects SMS or email for sending an MFA code; Unknown is the default.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Authentication.Mfa
{
	public enum eMfaNotificationMethodModel
	{
		Unknown,
		Sms,
		Email
	}
	public class SendMfaNotificationCodeReqModel
	{
		public eMfaNotificationMethodModel NotificationMethod { get; set; }
	}
}
