using System.Windows.Forms;

namespace NetShop.Client
{
	/// <summary>
	/// Specifies a theme type.
	/// </summary>
	public enum ThemeTypes
	{
		/// <summary>
		/// Windows XP.
		/// </summary>
		WindowsXP,

		/// <summary>
		/// Office2000
		/// </summary>
		Office2000,

		/// <summary>
		/// Office2003.
		/// </summary>
		Office2003,
	}
}
