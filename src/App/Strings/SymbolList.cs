/*
 * Untyped ArrayList whose constructor only passes the initial capacity to the base.
 */
using System.Collections;
namespace App.Strings
{
	internal class SymbolList : ArrayList
	{
		#region Constructors
		public SymbolList(int cap) : base(cap)
		{
		}
		#endregion Constructors
	}
}
