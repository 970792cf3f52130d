/*
 * ArrayList of object items; its constructor only forwards the starting capacity.
 */
using System.Collections;
namespace App.Strings
{
	internal class TokenList : ArrayList
	{
		#region Constructors
		public TokenList(int cap) : base(cap)
		{
		}
		#endregion Constructors
	}
}
