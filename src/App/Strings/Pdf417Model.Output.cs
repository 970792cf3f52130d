using System;
using System.Drawing;
using System.Drawing.Drawing2D;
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
			return drawResult = Draw(g, rect);
		}

		/// <summary>
		/// Draws the ground unless Transparent, then the symbol with the widest whole-pixel modules
		/// that fit the rectangle, turned and aligned as the settings say.
		/// </summary>
		private ErrorCodes Draw(Graphics g, Rectangle rect)
		{
			if (!transparent)
				g.FillRectangle(backBrush, rect);
			ErrorCodes result = Encoded();
			if (result != ErrorCodes.EC_SUCCESS)
				return result;
			int turn = (int)orientation, quiet = quietZone ? 4 : 0;
			bool across = turn % 2 == 1;
			int roomWidth = across ? rect.Height : rect.Width, roomHeight = across ? rect.Width : rect.Height;
			// Rows are Y2XRatio modules high once it is set; until then they fill the height, at
			// least MaxY2XRatio modules high.
			double ratio = y2xRatioEnabled ? y2xRatio : MaxY2XRatio;
			int module = (int)Math.Min(roomWidth / (bitmap.Width + quiet), roomHeight / (actualRows * ratio + quiet));
			if (module < 1)
				return ErrorCodes.EC_SIZE_TOO_SMALL;
			int rowHeight = y2xRatioEnabled ? Math.Max(1, (int)(ratio * module)) : (roomHeight - quiet * module) / actualRows;
			int width = (bitmap.Width + quiet) * module, height = actualRows * rowHeight + quiet * module;
			int boxWidth = across ? height : width, boxHeight = across ? width : height;
			int left = rect.X + (alignH == HorizontalAlignment.hLeft ? 0 : alignH == HorizontalAlignment.hRight ? rect.Width - boxWidth : (rect.Width - boxWidth) / 2);
			int top = rect.Y + (alignV == VerticalAlignment.vTop ? 0 : alignV == VerticalAlignment.vBottom ? rect.Height - boxHeight : (rect.Height - boxHeight) / 2);
			int cos = new[] { 1, 0, -1, 0 }[turn], sin = new[] { 0, 1, 0, -1 }[turn];
			GraphicsState state = g.Save();
			g.MultiplyTransform(new Matrix(cos, sin, -sin, cos, left + (turn == 1 ? height : turn == 2 ? width : 0), top + (turn == 2 ? height : turn == 3 ? width : 0)));
			for (int row = 0; row < actualRows; row++)
				for (int x = 0, run; x < bitmap.Width; x += run)
				{
					bool bar = bitmap.GetPixel(x, row).A != 0;
					for (run = 1; x + run < bitmap.Width && (bitmap.GetPixel(x + run, row).A != 0) == bar; run++)
					{
					}
					if (bar)
						g.FillRectangle(foreBrush, (x + quiet / 2) * module, quiet / 2 * module + row * rowHeight, run * module, rowHeight);
				}
			g.Restore(state);
			return ErrorCodes.EC_SUCCESS;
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
