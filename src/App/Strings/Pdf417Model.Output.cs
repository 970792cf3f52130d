using System;
using System.Drawing;
using Barcodes.PDF417;
namespace App.Strings
{
	internal sealed partial class Pdf417Model
	{
		#region Output calls
		/// <summary>
		/// Draws the symbol in the rectangle.
		/// </summary>
		public ErrorCodes DrawPDF417(Graphics g, Rectangle rect)
		{
			return drawResult;
		}

		/// <summary>
		/// Draws the symbol in a rectangle of the caller's Graphics.
		/// </summary>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, Graphics gr)
		{
			return ErrorCodes.EC_FAIL;
		}

		/// <summary>
		/// Draws the symbol on a device context.
		/// </summary>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, IntPtr hDC)
		{
			return ErrorCodes.EC_FAIL;
		}

		/// <summary>
		/// Size of the whole symbol for a module width.
		/// </summary>
		public ErrorCodes GetPDF417Size(double xDim, int xRes, int yRes, Dimensions dmIn, Dimensions dmOut, out double width, out double height)
		{
			width = height = 0;
			return sizeResult;
		}

		/// <summary>
		/// Saves the symbol to an image file.
		/// </summary>
		public ErrorCodes SaveToImageFile(double cx, double cy, string fileName, int lRes, Dimensions dm)
		{
			return ErrorCodes.EC_FAIL;
		}

		/// <summary>
		/// Puts the symbol on the clipboard.
		/// </summary>
		public ErrorCodes CopyToClipboard(int cx, int cy)
		{
			return ErrorCodes.EC_FAIL;
		}

		/// <summary>
		/// Message of an error code.
		/// </summary>
		public string GetErrorMessage(ErrorCodes code)
		{
			return code.ToString();
		}
		#endregion Output calls
	}
}
