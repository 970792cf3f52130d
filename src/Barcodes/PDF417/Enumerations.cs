namespace Barcodes.PDF417
{
	#region Enumerations
	/// <summary>
	/// Turn of the barcode, clockwise.
	/// </summary>
	public enum Orientations
	{
		Degrees0,
		Degrees90,
		Degrees180,
		Degrees270
	}

	/// <summary>
	/// How the data is compacted into codewords; cmAuto chooses for each run of the data.
	/// </summary>
	public enum CompactionModes
	{
		cmAuto,
		cmText,
		cmBinary,
		cmNumeric
	}

	/// <summary>
	/// Error correction level: level n adds 2^(n+1) codewords; eclAuto takes the recommended
	/// level for the amount of data.
	/// </summary>
	public enum ErrorCorrectionLevels
	{
		eclAuto = -1,
		ecl0,
		ecl1,
		ecl2,
		ecl3,
		ecl4,
		ecl5,
		ecl6,
		ecl7,
		ecl8
	}

	/// <summary>
	/// Horizontal place of the barcode in the room it leaves.
	/// </summary>
	public enum HorizontalAlignment
	{
		hCenter,
		hLeft,
		hRight
	}

	/// <summary>
	/// Vertical place of the barcode in the room it leaves.
	/// </summary>
	public enum VerticalAlignment
	{
		vCenter,
		vTop,
		vBottom
	}

	/// <summary>
	/// Units of a size: pixels, or millimetres (metric).
	/// </summary>
	public enum Dimensions
	{
		dmPixel,
		dmMetric
	}

	/// <summary>
	/// Result of the model's calls; GetErrorMessage gives the text of each.
	/// </summary>
	public enum ErrorCodes
	{
		EC_SUCCESS,
		EC_FAIL,
		EC_NO_DATA,
		EC_INVALID_DATA,
		EC_DATA_TOO_LARGE,
		EC_SIZE_TOO_SMALL,
		EC_BAD_FILE_ID,
		EC_BAD_SEGMENT,
		EC_BAD_MACRO_FIELD,
		EC_BAD_FILE_TYPE,
		EC_FILE_WRITE
	}
	#endregion Enumerations
}
