/*
 * Discourse single sign-on shapes: settings holding a secret, a hostname and an on/off flag, the
 * incoming payload and signature pair, and a result with a success flag and a URL.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Common.SSO.Discourse
{
	public class DiscourseSSOSettings
	{
		public string SSO_Secret { get; set; }
		public string Hostname { get; set; }
		public bool Enabled { get; set; }
	}
	public class TryAuthenticateDiscourseRequestModel
	{
		public string Payload { get; set; }
		public string Sig { get; set; }
	}

	public class TryAuthenticateDiscourseResultModel
	{
		public bool IsSuccess { get; set; }
		public string DiscourseSSOUrl { get; set; }
	}
}
