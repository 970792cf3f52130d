using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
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
		/// Draws the symbol in a rectangle of the caller's Graphics; metric sizes are millimetres
		/// at the Graphics' DPI.
		/// </summary>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, Graphics gr)
		{
			double scaleX = dm == Dimensions.dmMetric ? gr.DpiX / MillimetresPerInch : 1, scaleY = dm == Dimensions.dmMetric ? gr.DpiY / MillimetresPerInch : 1;
			return drawResult = Draw(gr, new Rectangle((int)Math.Round(x * scaleX), (int)Math.Round(y * scaleY), (int)Math.Round(cx * scaleX), (int)Math.Round(cy * scaleY)));
		}

		/// <summary>
		/// Draws the symbol on a device context.
		/// </summary>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, IntPtr hDC)
		{
			using (Graphics g = Graphics.FromHdc(hDC))
				return DrawPDF417ToSize(x, y, cx, cy, dm, g);
		}

		/// <summary>
		/// Size of the whole symbol, quiet zone and turn counted, for a module width xDim in dmIn
		/// units, given in dmOut units at xRes and yRes DPI.
		/// </summary>
		public ErrorCodes GetPDF417Size(double xDim, int xRes, int yRes, Dimensions dmIn, Dimensions dmOut, out double width, out double height)
		{
			width = height = 0;
			if ((sizeResult = Encoded()) != ErrorCodes.EC_SUCCESS)
				return sizeResult;
			int quiet = quietZone ? 4 : 0;
			double inches = dmIn == Dimensions.dmMetric ? xDim / MillimetresPerInch : xDim / xRes;
			double across = (bitmap.Width + quiet) * inches, down = (actualRows * y2xRatio + quiet) * inches;
			bool turned = (int)orientation % 2 == 1;
			width = turned ? down : across;
			height = turned ? across : down;
			width *= dmOut == Dimensions.dmMetric ? MillimetresPerInch : xRes;
			height *= dmOut == Dimensions.dmMetric ? MillimetresPerInch : yRes;
			return sizeResult;
		}

		/// <summary>
		/// Renders the symbol into a new cx by cy pixel image.
		/// </summary>
		private ErrorCodes Render(int cx, int cy, out Bitmap image)
		{
			image = null;
			if (cx < 1 || cy < 1)
				return ErrorCodes.EC_SIZE_TOO_SMALL;
			image = new Bitmap(cx, cy, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(image))
				return drawResult = Draw(g, new Rectangle(0, 0, cx, cy));
		}

		/// <summary>
		/// Saves the symbol, rendered at cx by cy (pixels, or millimetres at lRes DPI), in the
		/// format of the file's extension.
		/// </summary>
		public ErrorCodes SaveToImageFile(double cx, double cy, string fileName, int lRes, Dimensions dm)
		{
			string[] extensions = { ".bmp", ".gif", ".png", ".tif", ".tiff", ".jpg", ".jpeg" };
			ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Png, ImageFormat.Tiff, ImageFormat.Tiff, ImageFormat.Jpeg, ImageFormat.Jpeg };
			int kind = Array.IndexOf(extensions, Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant());
			if (kind < 0)
				return ErrorCodes.EC_BAD_FILE_TYPE;
			double scale = dm == Dimensions.dmMetric ? lRes / MillimetresPerInch : 1;
			ErrorCodes result = Render((int)Math.Round(cx * scale), (int)Math.Round(cy * scale), out Bitmap image);
			using (image)
			{
				if (result != ErrorCodes.EC_SUCCESS)
					return result;
				image.SetResolution(lRes, lRes);
				try
				{
					if (formats[kind] == ImageFormat.Jpeg)
					{
						EncoderParameters quality = new EncoderParameters(1);
						quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, jpegQuality);
						image.Save(fileName, Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid), quality);
					}
					else
						image.Save(fileName, formats[kind]);
				}
				catch (Exception)
				{
					return ErrorCodes.EC_FILE_WRITE;
				}
			}
			return result;
		}

		/// <summary>
		/// Puts the symbol, rendered at cx by cy pixels, on the clipboard.
		/// </summary>
		public ErrorCodes CopyToClipboard(int cx, int cy)
		{
			ErrorCodes result = Render(cx, cy, out Bitmap image);
			// The clipboard keeps the image itself under Mono, so it is not disposed here.
			if (result == ErrorCodes.EC_SUCCESS)
				System.Windows.Forms.Clipboard.SetImage(image);
			return result;
		}

		/// <summary>
		/// Messages of the error codes, in their order.
		/// </summary>
		private static readonly string[] messages =
		{
			"Success.",
			"The operation failed.",
			"There is no data to encode.",
			"The data holds characters that the compaction mode can't encode.",
			"The data does not fit in a PDF417 symbol.",
			"The size is too small for a module one pixel wide.",
			"The Macro PDF417 file ID must be digits in groups of three, each group below 900.",
			"The Macro PDF417 segment count must be 1 to 99999, and the segment index 1 to the count.",
			"A Macro PDF417 time stamp, file size or checksum is not a number the standard can carry, or a text field has characters outside ISO 8859-1.",
			"The file extension is not bmp, gif, png, tif, tiff, jpg or jpeg.",
			"The image file could not be written."
		};

		/// <summary>
		/// Message of an error code.
		/// </summary>
		public string GetErrorMessage(ErrorCodes code)
		{
			return (int)code >= 0 && (int)code < messages.Length ? messages[(int)code] : messages[(int)ErrorCodes.EC_FAIL];
		}
		#endregion Output calls
	}
}
