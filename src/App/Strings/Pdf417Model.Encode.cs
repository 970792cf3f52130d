using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Barcodes.PDF417;
namespace App.Strings
{
	internal sealed partial class Pdf417Model
	{
		#region Encoding
		/// <summary>
		/// Most codewords a symbol holds, and the modulus of the error correction field.
		/// </summary>
		private const int MaxCodewords = 928, Modulus = 929;

		/// <summary>
		/// Encodes the current settings unless FreezeEncode holds the last symbol; returns the
		/// result of the last encoding.
		/// </summary>
		private ErrorCodes Encoded()
		{
			if (!encoded && !freezeEncode)
			{
				encoded = true;
				encodeResult = Encode();
			}
			return encodeResult;
		}

		/// <summary>
		/// Builds the symbol: codewords in values, sizes in actualRows and actualColumns, and one
		/// pixel a module, one row a row, in bitmap.
		/// </summary>
		private ErrorCodes Encode()
		{
			values.Clear();
			if (string.IsNullOrEmpty(dataToEncode))
				return ErrorCodes.EC_NO_DATA;
			ErrorCodes result = encoder.Encode(dataToEncode, compactionMode, values);
			ValueList block = new ValueList(0);
			if (result != ErrorCodes.EC_SUCCESS || (macroPdf && (result = MacroBlock(block)) != ErrorCodes.EC_SUCCESS))
				return result;
			int data = values.Count + block.Count + 1;
			int level = (int)errorCorrectionLevel;
			if (level < 0)
				level = data <= 40 ? 2 : data <= 160 ? 3 : data <= 320 ? 4 : 5;
			int check = 2 << level, total = data + check;
			if (total > MaxCodewords)
				return ErrorCodes.EC_DATA_TOO_LARGE;

			// Rows as asked and the columns asked or chosen, where the data fits; else the next
			// column count in which it does.
			int asked = Math.Min(Math.Max(dataRows, MinRows), MaxRows), rows = 0, columns = 0;
			int first = dataColumns > 0 ? Math.Min(dataColumns, MaxColumns) : Math.Min(Math.Max((total + asked - 1) / asked, MinColumns), MaxColumns);
			for (int i = 0; i < MaxColumns && rows * columns < total; i++)
			{
				columns = (first - 1 + i) % MaxColumns + 1;
				rows = Math.Min(Math.Max(asked, (total + columns - 1) / columns), Math.Min(MaxRows, MaxCodewords / columns));
			}
			if (rows * columns < total)
				return ErrorCodes.EC_DATA_TOO_LARGE;

			// The symbol length descriptor, the data, padding, then any Macro PDF417 block.
			values.Insert(0, rows * columns - check);
			while (values.Count < rows * columns - check - block.Count)
				values.Add((int)TextLatch);
			values.AddRange(block);
			AddErrorCorrection(check);
			actualRows = (short)rows;
			actualColumns = (short)columns;

			// Each row: start, left row indicator, data, right row indicator and stop; compact
			// rows end in one bar after the data.
			int width = compactPdf ? 17 * columns + 35 : 17 * columns + 69;
			bitmap?.Dispose();
			bitmap = new Bitmap(width, rows);
			for (int row = 0; row < rows; row++)
			{
				int x = Put(LookupTables.StartPattern, 17, 0, row);
				int cluster = row % 3, group = 30 * (row / 3);
				int[] indicators = { (rows - 1) / 3, level * 3 + (rows - 1) % 3, columns - 1 };
				x = Put(tables.Pattern(row, group + indicators[cluster]), 17, x, row);
				for (int column = 0; column < columns; column++)
					x = Put(tables.Pattern(row, (int)values[row * columns + column]), 17, x, row);
				if (compactPdf)
					Put(1, 1, x, row);
				else
					Put(LookupTables.StopPattern, 18, Put(tables.Pattern(row, group + indicators[(cluster + 2) % 3]), 17, x, row), row);
			}
			return ErrorCodes.EC_SUCCESS;
		}

		/// <summary>
		/// Builds the Macro PDF417 control block: the segment index, the file ID, each optional
		/// field that is set, and the terminator on the last segment.
		/// </summary>
		private ErrorCodes MacroBlock(ValueList block)
		{
			// An unset (-1) segment count or index takes its default.
			int count = macroSegmentCount < 0 ? segmentCountDefault : macroSegmentCount;
			int index = macroSegmentIdx < 0 ? segmentIndexDefault : macroSegmentIdx;
			if (count < 1 || count > 99999 || index < 1 || index > count)
				return ErrorCodes.EC_BAD_SEGMENT;
			// A checksum has 16 bits.
			if (macroChecksum > ushort.MaxValue)
				return ErrorCodes.EC_BAD_MACRO_FIELD;
			if (macroFileId == null || !Regex.IsMatch(macroFileId, "^([0-8][0-9][0-9])+$"))
				return ErrorCodes.EC_BAD_FILE_ID;
			block.Add((int)MacroBegin);
			// The standard counts the segment index from 0, in two codewords.
			encoder.Field((index - 1).ToString("D5"), true, block);
			for (int i = 0; i < macroFileId.Length; i += 3)
				block.Add(int.Parse(macroFileId.Substring(i, 3)));
			string[] fields = { macroFileName, macroSegmentCount < 0 ? null : count.ToString(), macroTimeStamp, macroSender, macroAddressee,
				macroFileSize == 0 ? null : macroFileSize.ToString(), macroChecksum == 0 ? null : macroChecksum.ToString() };
			for (int field = 0; field < fields.Length; field++)
			{
				if (string.IsNullOrEmpty(fields[field]))
					continue;
				block.Add((int)MacroOptionalField);
				block.Add(field);
				// The file name, sender and addressee are text, the others numbers.
				if (!encoder.Field(fields[field], field != 0 && field != 3 && field != 4, block))
					return ErrorCodes.EC_BAD_MACRO_FIELD;
			}
			if (index == count)
				block.Add((int)MacroTerminator);
			return ErrorCodes.EC_SUCCESS;
		}

		/// <summary>
		/// Sets the bars of a pattern of length modules, read from the most significant bit, in
		/// bitmap's row from x; returns the module after it.
		/// </summary>
		private int Put(uint pattern, int length, int x, int row)
		{
			for (int bit = length - 1; bit >= 0; bit--, x++)
				if ((pattern >> bit & 1) != 0)
					bitmap.SetPixel(x, row, Color.Black);
			return x;
		}

		/// <summary>
		/// Appends the Reed-Solomon error correction codewords over GF(929), from the generator
		/// (x - 3)(x - 3^2)...(x - 3^count).
		/// </summary>
		private void AddErrorCorrection(int count)
		{
			int[] generator = new int[count + 1], remainder = new int[count];
			generator[0] = 1;
			for (int j = 1, root = 3; j <= count; j++, root = root * 3 % Modulus)
				for (int i = j; i >= 0; i--)
					generator[i] = ((i > 0 ? generator[i - 1] : 0) + Modulus - root * generator[i] % Modulus) % Modulus;
			foreach (int codeword in values)
			{
				int t = (codeword + remainder[count - 1]) % Modulus;
				for (int i = count - 1; i >= 0; i--)
					remainder[i] = ((i > 0 ? remainder[i - 1] : 0) + Modulus - t * generator[i] % Modulus) % Modulus;
			}
			for (int i = count - 1; i >= 0; i--)
				values.Add((Modulus - remainder[i]) % Modulus);
		}
		#endregion Encoding
	}
}
