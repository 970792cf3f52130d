/*
 * Plain ArrayList wrapper; the constructor hands the initial capacity to the base.
 */
using System.Collections;
namespace App.Strings
{
	internal class ValueList : ArrayList
	{
		#region Constructors
		public ValueList(int cap) : base(cap)
		{
		}
		#endregion Constructors
	}
}
