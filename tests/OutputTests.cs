/*
 * Tests the control's output outside a window: saving image files, drawing onto a Graphics or its
 * device context, measuring the symbol, and the error codes returned on bad input. Each test
 * builds a fresh control, produces the symbol, then reads it back with the shared decoder from
 * SymbolTests, so passing means the output scans and not merely that something was written.
 * Temporary paths are made from Path.GetTempFileName with an extension added.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Barcodes.PDF417;
using Xunit;

namespace Barcodes.PDF417.Tests
{
	public class OutputTests
	{
		/// <summary>
		/// Copies the image into a new Bitmap so the Image from Image.FromFile is disposed at once;
		/// that Image keeps its file locked until it is disposed.
		/// </summary>
		private static Bitmap Load(string file)
		{
			using (var image = Image.FromFile(file))
				return new Bitmap(image);
		}

		[Fact]
		public void SavedPngAndJpegDecodeAndQualitySetsTheJpegSize()
		{
			var control = new PDF417CFControl { DataToEncode = "Saved to a file" };
			// The saved format follows the extension on each path: an unknown extension fails with
			// EC_BAD_FILE_TYPE further down.
			string png = Path.GetTempFileName() + ".png", jpeg = Path.GetTempFileName() + ".jpg", small = Path.GetTempFileName() + ".jpg";
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.SaveToImageFile(600, 300, png, 96, Dimensions.dmPixel));
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.SaveToImageFile(600, 300, jpeg, 96, Dimensions.dmPixel));
			// The third file matches the second in size and data and differs only in quality 10,
			// so it must come out smaller; it is only measured, never decoded.
			control.JPEGQuality = 10;
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.SaveToImageFile(600, 300, small, 96, Dimensions.dmPixel));
			foreach (string file in new[] { png, jpeg })
				using (var bitmap = Load(file))
					Assert.Equal("Saved to a file", SymbolTests.Decode(bitmap)?.Text);
			Assert.True(new FileInfo(small).Length < new FileInfo(jpeg).Length);
		}

		[Fact]
		public void DrawToSizeDrawsOnAGraphicsAndOnItsDeviceContext()
		{
			var control = new PDF417CFControl { DataToEncode = "Drawn to size" };
			// Pass 0 uses the Graphics overload and pass 1 the HDC overload, each on a fresh white
			// bitmap, so a symbol left by one pass cannot make the other decode.
			for (int pass = 0; pass < 2; pass++)
				using (var bitmap = new Bitmap(640, 400, PixelFormat.Format32bppArgb))
				{
					using (var g = Graphics.FromImage(bitmap))
					{
						g.Clear(Color.White);
						if (pass == 0)
							Assert.Equal(ErrorCodes.EC_SUCCESS, control.DrawPDF417ToSize(20, 20, 600, 360, Dimensions.dmPixel, g));
						else
						{
							// The HDC must be released before g is disposed and before the bitmap
							// is decoded; GDI+ calls on g fail while it is held.
							IntPtr hdc = g.GetHdc();
							Assert.Equal(ErrorCodes.EC_SUCCESS, control.DrawPDF417ToSize(20, 20, 600, 360, Dimensions.dmPixel, hdc));
							g.ReleaseHdc(hdc);
						}
					}
					Assert.Equal("Drawn to size", SymbolTests.Decode(bitmap)?.Text);
				}
		}

		[Fact]
		public void SymbolIsDrawnAtTheSizeGivenForItsModuleWidth()
		{
			var control = new PDF417CFControl { DataToEncode = "Sized", Orientation = Orientations.Degrees90 };
			// The two calls describe one symbol: 0.254 mm is 0.01 inch, and at 300 dpi that is 3
			// pixels, the same module as the pixel call at 96 dpi.
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.GetPDF417Size(3, 96, 96, Dimensions.dmPixel, Dimensions.dmPixel, out double width, out double height));
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.GetPDF417Size(0.254, 300, 300, Dimensions.dmMetric, Dimensions.dmMetric, out double widthMm, out double heightMm));
			string file = Path.GetTempFileName() + ".png";
			// Saving at the millimetre size and 300 dpi must yield an image exactly width by
			// height pixels.
			Assert.Equal(ErrorCodes.EC_SUCCESS, control.SaveToImageFile(widthMm, heightMm, file, 300, Dimensions.dmMetric));
			using (var bitmap = Load(file))
			{
				Assert.Equal(new Size((int)width, (int)height), bitmap.Size);
				Rectangle bars = SymbolTests.Bars(bitmap, out int module);
				// Bars start 6 pixels in from each edge, which is 2 modules of 3 pixels, the quiet
				// zone width.
				Assert.Equal(Rectangle.FromLTRB(6, 6, (int)width - 6, (int)height - 6), bars);
				Assert.Equal("Sized", SymbolTests.Decode(bitmap)?.Text);
			}
		}

		[Fact]
		public void FailuresReturnTheirCodesWithMessages()
		{
			// With no data set, even measuring fails with EC_NO_DATA.
			var control = new PDF417CFControl();
			string file = Path.GetTempFileName() + ".xyz";
			Assert.Equal(ErrorCodes.EC_NO_DATA, control.GetPDF417Size(1, 96, 96, Dimensions.dmPixel, Dimensions.dmPixel, out double width, out double height));
			// The letter in "12a" cannot be encoded in numeric compaction.
			control.DataToEncode = "12a";
			control.CompactionMode = CompactionModes.cmNumeric;
			Assert.Equal(ErrorCodes.EC_INVALID_DATA, control.GetPDF417Size(1, 96, 96, Dimensions.dmPixel, Dimensions.dmPixel, out width, out height));
			control.CompactionMode = CompactionModes.cmBinary;
			control.DataToEncode = new string('x', 1200);
			Assert.Equal(ErrorCodes.EC_DATA_TOO_LARGE, control.SaveToImageFile(900, 900, file + ".png", 96, Dimensions.dmPixel));
			control.DataToEncode = "Macro";
			control.MacroPDF = true;
			// The test relies on "900" being rejected as a Macro PDF file ID and "001" being
			// accepted.
			control.MacroPDFFileID = "900";
			Assert.Equal(ErrorCodes.EC_BAD_FILE_ID, control.SaveToImageFile(300, 200, file + ".png", 96, Dimensions.dmPixel));
			control.MacroPDFFileID = "001";
			// Data and file ID are valid here, so the 40 by 20 pixel size is the only failing
			// rule.
			Assert.Equal(ErrorCodes.EC_SIZE_TOO_SMALL, control.SaveToImageFile(40, 20, file + ".png", 96, Dimensions.dmPixel));
			// The .xyz extension is not an image type, and the failed save must not create a file
			// at that path.
			Assert.Equal(ErrorCodes.EC_BAD_FILE_TYPE, control.SaveToImageFile(300, 200, file, 96, Dimensions.dmPixel));
			Assert.False(File.Exists(file));
			// For each error code, its message equals the EC_FAIL message exactly when the code is
			// EC_FAIL, so every other code has its own text.
			foreach (ErrorCodes code in Enum.GetValues(typeof(ErrorCodes)))
				Assert.NotEqual(control.GetErrorMessage(ErrorCodes.EC_FAIL) == control.GetErrorMessage(code), code != ErrorCodes.EC_FAIL);
		}
	}
}
