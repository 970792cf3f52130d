using System;
using System.Windows.Forms;
using Barcodes.PDF417;

namespace Example
{
	/// <summary>
	/// A form holding one PDF417 control that shows the first command-line argument.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			var form = new Form { Text = "PDF417", Width = 600, Height = 300 };
			form.Controls.Add(new PDF417CFControl { Dock = DockStyle.Fill, DataToEncode = args.Length > 0 ? args[0] : string.Empty });
			Application.Run(form);
		}
	}
}
