using System.Drawing;
using Barcodes.PDF417;
namespace App.Strings
{
	internal sealed partial class Pdf417Model
	{
		#region Properties
		/// <summary>
		/// Data to encode.
		/// </summary>
		public string DataToEncode
		{
			get
			{
				return dataToEncode;
			}
			set
			{
				dataToEncode = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Compaction mode of the data.
		/// </summary>
		public CompactionModes CompactionMode
		{
			get
			{
				return compactionMode;
			}
			set
			{
				compactionMode = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Error correction level.
		/// </summary>
		public ErrorCorrectionLevels ErrorCorrectionLevel
		{
			get
			{
				return errorCorrectionLevel;
			}
			set
			{
				errorCorrectionLevel = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Requested data columns; 0 lets the model choose.
		/// </summary>
		public int DataColumns
		{
			get
			{
				return dataColumns;
			}
			set
			{
				dataColumns = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Requested rows.
		/// </summary>
		public int DataRows
		{
			get
			{
				return dataRows;
			}
			set
			{
				dataRows = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Compact PDF417: no right row indicator, a single bar in place of the stop pattern.
		/// </summary>
		public bool CompactPDF
		{
			get
			{
				return compactPdf;
			}
			set
			{
				compactPdf = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Whether a 2-module quiet zone surrounds the symbol.
		/// </summary>
		public bool QuietZone
		{
			get
			{
				return quietZone;
			}
			set
			{
				quietZone = value;
			}
		}

		/// <summary>
		/// Row height in module widths; setting it puts it in effect.
		/// </summary>
		public double Y2XRatio
		{
			get
			{
				return y2xRatio;
			}
			set
			{
				y2xRatio = value;
				y2xRatioEnabled = true;
			}
		}

		/// <summary>
		/// Turn of the symbol.
		/// </summary>
		public Orientations Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				orientation = value;
			}
		}

		/// <summary>
		/// Whether the ground is left undrawn.
		/// </summary>
		public bool Transparent
		{
			get
			{
				return transparent;
			}
			set
			{
				transparent = value;
			}
		}

		/// <summary>
		/// Colour of the ground.
		/// </summary>
		public Color BackColor
		{
			get
			{
				return backColor;
			}
			set
			{
				backColor = value;
				backBrush.Color = value;
			}
		}

		/// <summary>
		/// Colour of the bars.
		/// </summary>
		public Color ForeColor
		{
			get
			{
				return foreColor;
			}
			set
			{
				foreColor = value;
				foreBrush.Color = value;
			}
		}

		/// <summary>
		/// Horizontal place of the symbol.
		/// </summary>
		public HorizontalAlignment AlignH
		{
			get
			{
				return alignH;
			}
			set
			{
				alignH = value;
			}
		}

		/// <summary>
		/// Vertical place of the symbol.
		/// </summary>
		public VerticalAlignment AlignV
		{
			get
			{
				return alignV;
			}
			set
			{
				alignV = value;
			}
		}

		/// <summary>
		/// Whether the symbol carries a Macro PDF417 control block.
		/// </summary>
		public bool MacroPDF
		{
			get
			{
				return macroPdf;
			}
			set
			{
				macroPdf = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 segment count; -1 is unset.
		/// </summary>
		public int MacroPDFSegmentCount
		{
			get
			{
				return macroSegmentCount;
			}
			set
			{
				macroSegmentCount = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 segment index, from 1; -1 is unset.
		/// </summary>
		public int MacroPDFSegmentIdx
		{
			get
			{
				return macroSegmentIdx;
			}
			set
			{
				macroSegmentIdx = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 file ID: digits in groups of three, each below 900.
		/// </summary>
		public string MacroPDFFileID
		{
			get
			{
				return macroFileId;
			}
			set
			{
				macroFileId = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 file name.
		/// </summary>
		public string MacroPDFFileName
		{
			get
			{
				return macroFileName;
			}
			set
			{
				macroFileName = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 time stamp, in seconds.
		/// </summary>
		public string MacroPDFTimeStamp
		{
			get
			{
				return macroTimeStamp;
			}
			set
			{
				macroTimeStamp = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 sender.
		/// </summary>
		public string MacroPDFSender
		{
			get
			{
				return macroSender;
			}
			set
			{
				macroSender = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 addressee.
		/// </summary>
		public string MacroPDFAddressee
		{
			get
			{
				return macroAddressee;
			}
			set
			{
				macroAddressee = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 file size; 0 is unset.
		/// </summary>
		public int MacroPDFFileSize
		{
			get
			{
				return macroFileSize;
			}
			set
			{
				macroFileSize = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Macro PDF417 checksum; 0 is unset.
		/// </summary>
		public int MacroPDFChecksum
		{
			get
			{
				return macroChecksum;
			}
			set
			{
				macroChecksum = value;
				encoded = false;
			}
		}

		/// <summary>
		/// Quality of saved JPEG files, 0 to 100.
		/// </summary>
		public int JPEGQuality
		{
			get
			{
				return jpegQuality;
			}
			set
			{
				jpegQuality = value;
			}
		}

		/// <summary>
		/// While on, changes are not encoded and the last symbol is drawn.
		/// </summary>
		public bool FreezeEncode
		{
			get
			{
				return freezeEncode;
			}
			set
			{
				freezeEncode = value;
			}
		}
		#endregion Properties

		/// <summary>
		/// Starts the encode result as the draw and size results start.
		/// </summary>
		private void InitVersion()
		{
			encodeResult = ErrorCodes.EC_FAIL;
		}
	}
}
