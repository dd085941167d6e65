/*
 * Covers small shared helpers: the bool extension that maps visibility to an inline CSS style, the
 * HttpRequestExtendedException constructors that carry a status code, and enum members whose
 * attributes supply the message shown to users.
 */
using System;
using System.Net;
using System.Reflection;
using MitaLix.ClockWorksClientPortal.Entity.Authentication;
using MitaLix.ClockWorksClientPortal.Entity.Common.Adapters;
using MitaLix.ClockWorksClientPortal.Entity.Common.Exceptions;
using MitaLix.ClockWorksClientPortal.Entity.UserAccount;
using Xunit;

namespace MitaLix.ClockWorksClientPortal.Entity.Tests
{
	public class CommonTests
	{
		[Fact]
		public void DisplayStyleShowsOrHides()
		{
			// Visible gives an empty style, so the element keeps its normal display.
			Assert.Equal("", true.GetIsVisibleDisplayStyle());
			Assert.Equal("display: none;", false.GetIsVisibleDisplayStyle());
		}

		[Fact]
		public void HttpFailureKeepsStatusCodeAndInnerHResult()
		{
			var inner = new InvalidOperationException("down") { HResult = 1234 };

			Assert.Equal(HttpStatusCode.NotFound, new HttpRequestExtendedException(HttpStatusCode.NotFound).StatusCode);
			Assert.Equal(HttpStatusCode.Forbidden, new HttpRequestExtendedException(HttpStatusCode.Forbidden, "no").StatusCode);

			var withInner = new HttpRequestExtendedException(HttpStatusCode.BadGateway, "failed", inner);

			Assert.Equal(HttpStatusCode.BadGateway, withInner.StatusCode);
			// The test expects the outer exception to take its HResult from the inner one.
			Assert.Equal(1234, withInner.HResult);
			Assert.Same(inner, withInner.InnerException);
		}

		/// <summary>
		/// Finds the enum member's field by name and reads its attribute by reflection; the result
		/// is null when that field has no such attribute.
		/// </summary>
		static T Attribute<T>(Enum value) where T : Attribute =>
			value.GetType().GetField(value.ToString()).GetCustomAttribute<T>();

		[Fact]
		public void MessagesToUserAreReadFromTheAttributes()
		{
			Assert.Equal("Authentication failed",
				Attribute<UserAuthenticationResultTypeModelAttribute>(eUserAuthenticationResultTypeModel.AuthenticationFailed).MessageToUser);
			// The attribute must exist on RequiresMfa, or reading MessageToUser would throw; it
			// simply carries no message.
			Assert.Null(Attribute<UserAuthenticationResultTypeModelAttribute>(eUserAuthenticationResultTypeModel.RequiresMfa).MessageToUser);
			Assert.Equal("Your password is not strong enough.",
				Attribute<ForgotPasswordFailedReasonModelAttribute>(eForgotPasswordFailedReasonModel.NewPasswordFailedPolicyCheck).MessageToUser);
		}
	}
}
