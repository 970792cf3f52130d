// Stand-in: the product's own strings are hidden behind these members and are not decoded here.
// Each member returns an empty string.
namespace App.Strings
{
	#region StringTable stand-in
	/// <summary>
	/// Stand-in for the product's hidden strings; every member returns an empty string.
	/// </summary>
	internal static class StringTable
	{
		/// <summary>
		/// Default data to encode (hidden).
		/// </summary>
		public static string Θ()
		{
			return string.Empty;
		}

		/// <summary>
		/// Default Macro PDF417 file ID (hidden).
		/// </summary>
		public static string Ι()
		{
			return string.Empty;
		}

		/// <summary>
		/// Default Macro PDF417 text field (hidden).
		/// </summary>
		public static string DecodeSegmentAt1836Of0()
		{
			return string.Empty;
		}

		/// <summary>
		/// Product information text (hidden).
		/// </summary>
		public static string DecodeSegmentAt2330Of332()
		{
			return string.Empty;
		}
	}
	#endregion StringTable stand-in
}
