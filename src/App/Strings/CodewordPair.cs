/*
 * Holds a 16-bit codeword together with a boolean flag, both set by the constructor.
 */
namespace App.Strings
{
	#region CodewordPair class
	internal class CodewordPair
	{
		public ushort	codeword;
		public bool		flag;

		public CodewordPair(ushort codeword, bool flag)
		{
			this.codeword = codeword;
			this.flag = flag;
		}
	};
	#endregion CodewordPair class
}
