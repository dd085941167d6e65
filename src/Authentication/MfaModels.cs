namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{

	/// <summary>
	/// None is 0, the default for an unset MfaType.
	/// </summary>
	public enum eMfaTypeModel
	{
		None = 0,
		NotificationVerificationCode,
		TrustedDevice
	}

	public class UserAuthenticationResultMfaInfoModel
	{
		public eMfaTypeModel MfaType { get; set; }
		public string PartialMobilePhone { get; set; }
		public string PartialEmail { get; set; }
	}

	/// <summary>
	/// Specifies all the different types of results returned after a user tries to authenticate
	/// (i.e. login)
	/// </summary>
	public enum eUserAuthenticationResultTypeModel
	{
		/// <summary>
		/// Unknown is 0 and so is the default. A bare attribute leaves MessageToUser null, so those
		/// results carry no message text.
		/// </summary>
		[UserAuthenticationResultTypeModel]
		Unknown,
		[UserAuthenticationResultTypeModel(MessageToUser = "Authentication failed")]
		AuthenticationFailed,
		[UserAuthenticationResultTypeModel(MessageToUser = "Authentication failed. Your account is locked.  Please try again in 20 minutes.")]
		AuthenticationFailedAccountLocked,
		[UserAuthenticationResultTypeModel(MessageToUser = "Authentication failed. Your account is disabled. Please contact us at support@timesheets.example")]
		AuthenticationFailedAccountDisabled,
		[UserAuthenticationResultTypeModel]
		AuthenticationSuccessful,
		[UserAuthenticationResultTypeModel]
		RequiresMfa,
		[UserAuthenticationResultTypeModel]
		RequiresPasswordChange,
		[UserAuthenticationResultTypeModel(MessageToUser = "The verification code is not valid. Please double check your entry or request a new verification code by using the options below")]
		MfaVerificationCodeFailed
	}

	/// <summary>
	/// MessageToUser can be set by named argument or by constructor. Both fill the same property.
	/// </summary>
	public class UserAuthenticationResultTypeModelAttribute : System.Attribute
	{
		public string MessageToUser { get; set; }

		public UserAuthenticationResultTypeModelAttribute() { }
		public UserAuthenticationResultTypeModelAttribute(string messageToUser) { this.MessageToUser = messageToUser; }
	}

	/// <summary>
	/// Model returned when user tries to login with certain request parameters.
	/// </summary>
	public class LoginResult
	{
		/// <summary>
		/// Specifies the result of the authentication attempt.
		/// Note: A "Successful Authentication" doesn't mean they have
		/// gotten an access token yet
		/// </summary>
		public eUserAuthenticationResultTypeModel Result { get; set; }

		/// <summary>
		/// If UserAuthenticationResult returned RequireMFA, then this is the
		/// presented mfa token (needed to respond to mfa challenges)
		/// </summary>
		public string AccessToken { get; set; }

		public UserAuthenticationResultMfaInfoModel MfaInfo { get; set; }
	}
}
