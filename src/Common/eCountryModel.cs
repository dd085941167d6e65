/*
 * Countries as an enum; Unknown is zero, the default for unset values.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Common
{
	public enum eCountryModel
	{
		Unknown,
		UnitedStates,
		Canada
	}
}
