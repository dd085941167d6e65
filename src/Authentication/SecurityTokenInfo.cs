/*
 * Plain holder for a decoded JWT, filled by GetSecurityToken, which keeps the original string in
 * RawToken and copies the claims and audiences into lists.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace MitaLix.ClockWorksClientPortal.Entity.Authentication
{
	public class SecurityTokenInfo
	{
		public string RawToken { get; set; }
		public string AuthenticationType { get; set; }
		public IList<Claim> Claims { get; set; }

		public string Id { get; set; }
		public string Subject { get; set; }
		public IList<string> Audiences { get; set; }
		public string Issuer { get; set; }

		public DateTime ValidFrom { get; set; }
		public DateTime ValidTo { get; set; }
	}
}
