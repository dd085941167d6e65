/*
 * Exception that carries an HTTP status code alongside the usual message and inner exception; the
 * shorter constructors chain into the full one, passing null for the parts they omit.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Common.Exceptions
{
	/// <summary>
	/// Extension of HttpRequestException that contains the HttpStatusCode for
	/// cleaner exception handling.
	/// </summary>
	public class HttpRequestExtendedException : System.Net.Http.HttpRequestException
	{
		public System.Net.HttpStatusCode StatusCode { get; set; }

		public HttpRequestExtendedException(System.Net.HttpStatusCode statusCode)
			: this(statusCode, null, null)
		{
		}

		public HttpRequestExtendedException(System.Net.HttpStatusCode statusCode, string message)
			: this(statusCode, message, null)
		{
		}

		public HttpRequestExtendedException(
			System.Net.HttpStatusCode statusCode,
			string message,
			System.Exception inner) : base(message, inner)
		{
			StatusCode = statusCode;
			// With an inner exception, its HResult is copied so callers see the cause's code;
			// without one, the base HResult stays.
			if (inner != null)
				this.HResult = inner.HResult;
		}
	}
}
