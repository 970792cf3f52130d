namespace App.Strings
{
	#region CodeWords class
	/// <summary>
	/// Pairs a codeword with a flag.
	/// </summary>
	internal class CodewordPair
	{
		public ushort	codeword;
		public bool		flag;

		public CodewordPair(ushort s, bool b)
		{
			codeword	= s;
			flag = b;
		}
	};
	#endregion CodeWords class
}
