/*
 * Allocates a 100-by-100 mapping grid and three 929-entry tables, one slot per PDF417 codeword
 * value for clusters 0, 6 and 3, then fills them through Setup on construction.
 */
namespace App.Strings
{
	#region Lookup Tables
	internal sealed partial class LookupTables
	{
		#region Variables
		private uint[,] mapping = new uint[100,100];
		private uint[] cluster0 = new uint[929];
		private uint[] cluster6 = new uint[929];
		private uint[] cluster3 = new uint[929];
		#endregion Variables

		#region Constructors

		public LookupTables()
		{
			Setup();
		}
		#endregion Constructors
	}
	#endregion Lookup Tables
}
