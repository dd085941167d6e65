namespace MitaLix.ClockWorksClientPortal.Entity.Common.Adapters
{
	/// <summary>
	/// When visible, an empty string is returned rather than null. The style attribute then renders
	/// empty and does not override the element's own display.
	/// </summary>
	public static class CssAdapter
	{
		/// <summary>
		/// Return a CSS "display" style attribute that can be applied to a component's style attribute
		/// to make them hidden.
		/// 
		/// e.g.
		/// <div style="@(isVisible.GetIsVisibleDisplayStyle())">
		/// </summary>
		/// <param name="isVisible">Specify whether the component should be visible or not</param>
		/// <returns>"Display" attribute that specifies whether the component with this style attribute is displayed or not.</returns>
		public static string GetIsVisibleDisplayStyle(this bool isVisible) => isVisible ? "" : "display: none;";
	}
}
