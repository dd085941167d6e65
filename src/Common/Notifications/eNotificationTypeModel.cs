/*
 * Notification channels, with Unknown as the zero default value.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Common.Notifications
{
	public enum eNotificationTypeModel
	{
		Unknown,
		Email,
		Sms
	}
}
