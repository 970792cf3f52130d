/*
 * Paints the control as a window would and reads the symbol back with ZXing. The tests check that
 * each compaction mode round-trips its data and that level, columns, rows, row height, compact
 * form, rotation, alignment, quiet zone, colours and freezing show in the pixels. Draw, Decode,
 * Read and Bars are shared helpers that OutputTests also uses.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Barcodes.PDF417;
using Xunit;
using ZXing;

namespace Barcodes.PDF417.Tests
{
	public class SymbolTests
	{
		/// <summary>
		/// Draws the control into a 32bpp bitmap through its paint.
		/// </summary>
		internal static Bitmap Draw(PDF417CFControl control, int width = 700, int height = 400)
		{
			// DrawToBitmap paints at the control's current size, so the control is resized to
			// match the bitmap first.
			control.Size = new Size(width, height);
			var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, width, height));
			return bitmap;
		}

		internal static Result Decode(Bitmap bitmap)
		{
			// AutoRotate and TryHarder let ZXing find the turned symbols the orientation test
			// draws.
			var reader = new BarcodeReader { AutoRotate = true };
			reader.Options.PossibleFormats = new[] { BarcodeFormat.PDF_417 };
			reader.Options.TryHarder = true;
			return reader.Decode(bitmap);
		}

		internal static Result Read(PDF417CFControl control, int width = 700, int height = 400)
		{
			using (var bitmap = Draw(control, width, height))
				return Decode(bitmap);
		}

		/// <summary>
		/// Bounding box of the bars, and the module width from the start pattern's first bar,
		/// eight modules wide.
		/// </summary>
		internal static Rectangle Bars(Bitmap bitmap, out int module)
		{
			// Any pixel darker than half brightness counts as a bar; rows are scanned top to
			// bottom, so the last dark row found is the bottom.
			int left = bitmap.Width, top = bitmap.Height, right = -1, bottom = -1;
			for (int y = 0; y < bitmap.Height; y++)
				for (int x = 0; x < bitmap.Width; x++)
					if (bitmap.GetPixel(x, y).GetBrightness() < 0.5)
					{
						left = System.Math.Min(left, x);
						right = System.Math.Max(right, x);
						top = System.Math.Min(top, y);
						bottom = y;
					}
			// Walks right from the top-left dark pixel across the first start bar; a run of 24
			// pixels gives a module of 3.
			int run = 0;
			while (bitmap.GetPixel(left + run, top).GetBrightness() < 0.5)
				run++;
			module = run / 8;
			return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
		}

		/// <summary>
		/// The text case holds punctuation and accented letters, binary holds control and high
		/// bytes, numeric a long digit run with leading zeros, and auto mixes words, a digit run
		/// and bytes.
		/// </summary>
		[Theory]
		[InlineData(CompactionModes.cmText, "a;<>\u00e9b Hello, World! {PDF417}\r\n~caf\u00e9 12345")]
		[InlineData(CompactionModes.cmBinary, "\u0000\u0001\u00ff\u0080binary\u00e9\u007f")]
		[InlineData(CompactionModes.cmNumeric, "000123456789012345678901234567890123456789012345678901234567890")]
		[InlineData(CompactionModes.cmAuto, "Invoice 4711: 12345678901234567890 paid \u0000\u00ff\u0001\u0002\u0003\u0004\u0005 in full.")]
		public void DataDecodesToTheInputInEachMode(CompactionModes mode, string data)
		{
			var control = new PDF417CFControl { CompactionMode = mode, DataToEncode = data };
			Assert.Equal(data, Read(control)?.Text);
		}

		[Fact]
		public void LevelColumnsRowsAndRowHeightShowInTheSymbol()
		{
			var control = new PDF417CFControl { DataToEncode = "PDF417", ErrorCorrectionLevel = ErrorCorrectionLevels.ecl3, DataColumns = 5, DataRows = 7, Y2XRatio = 5 };
			using (var bitmap = Draw(control))
			{
				// ZXing reports the decoded error correction level in the result metadata.
				Assert.Equal("3", Decode(bitmap).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
				Rectangle bars = Bars(bitmap, out int module);
				// Each codeword column is 17 modules, and start, stop and two row indicators add
				// 69: 5 columns give 85 + 69 = 154 modules.
				Assert.Equal(17 * 5 + 69, bars.Width / module);
				// Each row is Y2XRatio modules tall: 7 rows of 5 make 35 modules.
				Assert.Equal(7 * 5 * module, bars.Height);
			}
		}

		[Fact]
		public void CompactTurnedAndAlignedSymbolsDecode()
		{
			var control = new PDF417CFControl { DataToEncode = "Compact and turned", CompactPDF = true, DataColumns = 3 };
			using (var bitmap = Draw(control))
			{
				Assert.Equal("Compact and turned", Decode(bitmap)?.Text);
				// Compact PDF417 has no right row indicator and a one-module stop, leaving 35
				// extra modules: 3 columns give 51 + 35 = 86.
				Assert.Equal(17 * 3 + 35, Bars(bitmap, out int module).Width / module);
			}
			control.CompactPDF = false;
			foreach (Orientations turn in new[] { Orientations.Degrees90, Orientations.Degrees180, Orientations.Degrees270 })
			{
				control.Orientation = turn;
				// Each turned symbol is drawn on a 500 by 700 area, taller than wide, and must
				// still decode.
				Assert.Equal("Compact and turned", Read(control, 500, 700)?.Text);
			}
			control.Orientation = Orientations.Degrees0;
			// With QuietZone on, the bars sit two modules in from the aligned edges; with it off,
			// they touch the edges of the 700 by 400 default area.
			foreach (bool quiet in new[] { true, false })
			{
				control.QuietZone = quiet;
				control.AlignH = HorizontalAlignment.hLeft;
				control.AlignV = VerticalAlignment.vTop;
				using (var bitmap = Draw(control))
				{
					Rectangle bars = Bars(bitmap, out int module);
					Assert.Equal(new Point(quiet ? 2 * module : 0, quiet ? 2 * module : 0), bars.Location);
				}
				control.AlignH = HorizontalAlignment.hRight;
				control.AlignV = VerticalAlignment.vBottom;
				using (var bitmap = Draw(control))
				{
					Rectangle bars = Bars(bitmap, out int module);
					Assert.Equal(new Point(700 - (quiet ? 2 * module : 0), 400 - (quiet ? 2 * module : 0)), new Point(bars.Right, bars.Bottom));
				}
			}
		}

		[Fact]
		public void ColoursDrawBarsAndGround()
		{
			var control = new PDF417CFControl { DataToEncode = "Colours", ForeColor = Color.DarkBlue, BackColor = Color.Yellow };
			using (var bitmap = Draw(control))
			{
				// Pixel (0, 0) is ground and the first dark pixel is the corner of the start bar;
				// both must be exact ARGB, so edge pixels must not be blended.
				Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
				Rectangle bars = Bars(bitmap, out int module);
				Assert.Equal(Color.DarkBlue.ToArgb(), bitmap.GetPixel(bars.Left, bars.Top).ToArgb());
			}
		}

		[Fact]
		public void FreezeEncodeKeepsTheLastSymbolUntilTurnedOff()
		{
			var control = new PDF417CFControl { DataToEncode = "first" };
			Assert.Equal("first", Read(control)?.Text);
			// While frozen, the control keeps showing the symbol encoded before, even after
			// DataToEncode changes; turning it off encodes the new data.
			control.FreezeEncode = true;
			control.DataToEncode = "second";
			Assert.Equal("first", Read(control)?.Text);
			control.FreezeEncode = false;
			Assert.Equal("second", Read(control)?.Text);
		}
	}
}
