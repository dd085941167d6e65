/*
 * Request and result shapes for changing a password and for the forgot-password flow, which starts
 * with an email and a notification type and finishes with the email, a one-time password and the
 * new password. Failure reasons are nullable enums, so a result can carry no reason. Only the
 * forgot-password reasons carry user-facing text, held in an attribute.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.UserAccount
{
	public class ChangePasswordResultModel
	{
		public bool IsSuccess { get; set; }
		public string AccessToken { get; set; }
		public eChangePasswordFailedReasonModel? FailedReason { get; set; }
		public string Message { get; set; }
	}

	public class ChangeUserAccountPasswordRequestModel
	{
		public string OldPassword { get; set; }
		public string NewPassword { get; set; }
	}

	public class ForgotUserPasswordResetRequestModel
	{
		public string Email { get; set; }
		public string OTP { get; set; }
		public string NewPassword { get; set; }
	}

	public class ForgotUserPasswordResetResultModel
	{
		public bool IsSuccessful { get; set; }
		public eForgotPasswordFailedReasonModel? ForgotPasswordFailedReason { get; set; }
	}
	/// <summary>
	/// The text can be set through the constructor argument or the named property; both store it in
	/// MessageToUser.
	/// </summary>
	public class ForgotPasswordFailedReasonModelAttribute : System.Attribute
	{
		public ForgotPasswordFailedReasonModelAttribute() { }
		public ForgotPasswordFailedReasonModelAttribute(string messageToUser)
		{
			MessageToUser = messageToUser;
		}
		public string MessageToUser { get; set; }

	}

	/// <summary>
	/// These members carry no attribute text; ChangePasswordResultModel has its own Message string
	/// instead.
	/// </summary>
	public enum eChangePasswordFailedReasonModel
	{
		OldPasswordCheckFailed,
		NewPasswordFailedPolicyCheck
	}

	/// <summary>
	/// Unknown is the zero value, so a reason created by default gets the generic message, while
	/// the nullable property stays null until it is set.
	/// </summary>
	public enum eForgotPasswordFailedReasonModel
	{
		[ForgotPasswordFailedReasonModel("Something went wrong and your password could not be reset.  Please try submitting again or contact us for assistance.")]
		Unknown,

		[ForgotPasswordFailedReasonModel("The OTP you entered is invalid.  Please double-check the OTP matches the one sent to you via email or SMS.")]
		OTPCheckFailed,

		[ForgotPasswordFailedReasonModel("Your password is not strong enough.")]
		NewPasswordFailedPolicyCheck,

		[ForgotPasswordFailedReasonModel("Your OTP has expired and can no longer be used to reset your password.  Please click the cancel button, and then choose 'Forgot password' again to send a new OTP.")]
		OTPExpire
	}

	public class ForgotUserPasswordInitiateRequestModel
	{
		public string Email { get; set; }
		public Common.Notifications.eNotificationTypeModel NotificationType { get; set; }
	}

	public class ForgotUserPasswordInitiateResultModel
	{
		public bool IsSuccessful { get; set; }
	}
}
