/*
 * Holds the settings and working state of one PDF417 symbol: standard codeword constants, row and
 * column limits, layout, colour and macro settings, and encode, draw and size results. The
 * constructor gives every setting a default, then creates the value list, symbol encoder, brushes
 * and lookup tables, and ends with InitVersion. The brushes take their colours from foreColor and
 * backColor, so those fields must be assigned first.
 */
using System;
using System.Drawing;
using Barcodes.PDF417;
namespace App.Strings
{
	#region pdf417 class
	internal sealed partial class Pdf417Model
	{
		#region control characters
		/// <summary>
		/// Codeword values fixed by the PDF417 standard for switching compaction mode; 924 is the
		/// byte latch for a byte count that is a multiple of six, and 913 switches to byte mode for
		/// a single codeword.
		/// </summary>
		internal const ushort TextLatch = 900;
		internal const ushort ByteLatch = 901;
		internal const ushort ByteLatchSix = 924;
		internal const ushort NumericLatch = 902;
		internal const ushort ByteShift = 913;

		/// <summary>
		/// Distinct powers of two, so they can be combined with bitwise OR and tested one by one.
		/// </summary>
		private const byte Border8 = 8;
		private const byte Border4 = 4;
		private const byte Border2 = 2;
		private const byte Border1 = 1;
		#endregion control characters

		#region PDF417 Class Instance members

		private string			dataToEncode;

		// Default CompactionMode
		private CompactionModes compactionMode;

		private Orientations	orientation;
		private int				dataRows;
		private int				dataColumns;
		private bool			compactPdf;
		private Color			backColor;
		private Color			foreColor;
		private bool			quietZone;
		private bool			transparent;
		private ErrorCorrectionLevels errorCorrectionLevel;
		private HorizontalAlignment				alignH;
		private VerticalAlignment				alignV;
		private Double			y2xRatio;
		private bool			y2xRatioEnabled;
		private int				segmentCountDefault;
		private int				segmentIndexDefault;
		private String			macroFileId;
		private String			macroFileName;
		private String			macroTimeStamp;
		private String			macroSender;
		private String			macroAddressee;
		private int				macroSegmentCount;
		private int				macroSegmentIdx;
		private bool			freezeEncode;
		private int				jpegQuality;
		private ErrorCodes		encodeResult;
		private bool			macroPdf;
		private int				macroFileSize;
		private int				macroChecksum;
		private SolidBrush		foreBrush;
		private SolidBrush		backBrush;
		private ErrorCodes		drawResult;
		private ErrorCodes		sizeResult;
		private short			actualRows;
		private short			actualColumns;
		private ValueList		values;
		private LookupTables	tables;
		private SymbolEncoder	encoder;
		private bool			encoded;
		private System.Drawing.Bitmap	bitmap;
		private int[,]			patternMatrix	= new int[50, 16];

		#endregion PDF417 Class Instance members

		#region PDF417 Constructor
		public Pdf417Model()
		{
			dataToEncode			= StringTable.Θ();
			orientation			= Barcodes.PDF417.Orientations.Degrees0;

			// Default CompactionMode
			compactionMode	= Barcodes.PDF417.CompactionModes.cmAuto;

			// MinRows is static and initialized before any instance constructor runs, so it
			// already holds 3 here although it is declared further down.
			dataRows			= MinRows;
			dataColumns			= 0;
			compactPdf			= false;
			backColor			= System.Drawing.Color.White;
			foreColor			= System.Drawing.Color.Black;
			quietZone			= true;
			transparent			= false;
			errorCorrectionLevel			= Barcodes.PDF417.ErrorCorrectionLevels.eclAuto;
			alignH			= Barcodes.PDF417.HorizontalAlignment.hCenter;
			alignV			= Barcodes.PDF417.VerticalAlignment.vCenter;
			y2xRatio			= 4;
			y2xRatioEnabled			= false;
			segmentCountDefault			= 2;
			segmentIndexDefault			= 1;
			macroFileId			= StringTable.Ι();
			// Both start at -1, apart from the defaults 2 and 1 kept in segmentCountDefault and
			// segmentIndexDefault.
			macroSegmentCount			= -1;
			macroSegmentIdx			= -1;
			freezeEncode			= false;

			jpegQuality			= 100;

			macroFileName			= StringTable.DecodeSegmentAt1836Of0();
			macroTimeStamp			= StringTable.DecodeSegmentAt1836Of0();
			macroSender			= StringTable.DecodeSegmentAt1836Of0();
			macroAddressee		= StringTable.DecodeSegmentAt1836Of0();

			actualRows			= 0;
			actualColumns			= 0;
			macroFileSize			= 0;
			macroChecksum			= 0;
			encoded			= false;

			// Both results start as EC_FAIL until other code of this class replaces them.
			drawResult			= Barcodes.PDF417.ErrorCodes.EC_FAIL;
			sizeResult			= Barcodes.PDF417.ErrorCodes.EC_FAIL;
			// 200 is only the starting capacity; the ArrayList grows past it as values are added.
			values			= new ValueList(200);
			encoder			= new SymbolEncoder();

			foreBrush			= new SolidBrush(foreColor);
			backBrush			= new SolidBrush(backColor);
			// The LookupTables constructor calls Setup, so the tables are filled before
			// InitVersion runs.
			tables			= new LookupTables();
			InitVersion();
		}
		#endregion PDF417 Constructor

		/// <summary>
		/// Bounds match the PDF417 limits of 3 to 90 rows and 1 to 30 data columns.
		/// </summary>
		private static readonly ushort MinRows = 3;
		private static readonly ushort MaxRows = 90;
		private static readonly ushort MinColumns = 1;
		private static readonly ushort MaxColumns = 30;
		private static readonly ushort ReaderInit = 921;
		private static readonly ushort MacroBegin = 928;
		private static readonly ushort MacroTerminator = 922;
		private static readonly ushort MacroOptionalField = 923;
		private static readonly ushort EciUserDefined = 925;
		private static readonly ushort EciGeneralPurpose = 926;
		private static readonly ushort EciCharacterSet = 927;
		private static readonly double MaxY2XRatio = 3d;
		/// <summary>
		/// Converts between inch and metric units; for example 300 dots per inch gives 300 / 25.4,
		/// about 11.81 dots per millimetre.
		/// </summary>
		private static readonly double MillimetresPerInch = 25.4;
	}
	#endregion
}
