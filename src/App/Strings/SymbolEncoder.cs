namespace App.Strings
{
	#region Symbol encoder
	/// <summary>
	/// Turns the data into data codewords.
	/// </summary>
	internal sealed class SymbolEncoder
	{
	}
	#endregion Symbol encoder
}
