/*
 * A school lookup record carrying its country and a list of email suffixes.
 */
namespace MitaLix.ClockWorksClientPortal.Entity.Common
{
	public class SchoolModel
	{
		public int LookupSchoolId { get; set; }
		public string SchoolName { get; set; }
		public eCountryModel Country { get; set; }
		public System.Collections.Generic.IList<string> EmailSuffixes { get; set; }
	}
}
