using System;
using System.Numerics;
using Barcodes.PDF417;
namespace App.Strings
{
	#region Symbol encoder
	/// <summary>
	/// Turns the data into data codewords: text, byte and numeric compaction, characters as
	/// ISO 8859-1 bytes.
	/// </summary>
	internal sealed class SymbolEncoder
	{
		#region Variables
		/// <summary>
		/// Text compaction sub-modes.
		/// </summary>
		private const int Alpha = 0, Lower = 1, Mixed = 2, Punctuation = 3;
		/// <summary>
		/// Characters of the mixed and punctuation sub-modes, in value order.
		/// </summary>
		private const string MixedChars = "0123456789&\r\t,:#-.$/+%*=^";
		private const string PunctuationChars = ";<>@[\\]_`~!\r\t,:\n-.$/\"|*()?{}'";
		/// <summary>
		/// Shortest digit run that auto mode puts in numeric compaction, and text run in text.
		/// </summary>
		private const int NumericRun = 13, TextRun = 5;

		private ushort	mode;
		private int		subMode;
		#endregion Variables

		#region Methods
		/// <summary>
		/// Appends the data codewords of data to output, compacted as compaction says.
		/// </summary>
		public ErrorCodes Encode(string data, CompactionModes compaction, ValueList output)
		{
			if (!Latin1(data))
				return ErrorCodes.EC_INVALID_DATA;
			mode = Pdf417Model.TextLatch;
			subMode = Alpha;
			switch (compaction)
			{
				case CompactionModes.cmText:
					Text(data, 0, data.Length, output);
					break;
				case CompactionModes.cmBinary:
					Bytes(data, 0, data.Length, output);
					break;
				case CompactionModes.cmNumeric:
					if (Digits(data, 0) < data.Length)
						return ErrorCodes.EC_INVALID_DATA;
					Numeric(data, 0, data.Length, output);
					break;
				default:
					for (int i = 0, run; i < data.Length; i += run)
					{
						if ((run = Digits(data, i)) >= NumericRun)
							Numeric(data, i, i + run, output);
						else if ((run = TextCount(data, i)) >= TextRun || (run > 0 && mode == Pdf417Model.TextLatch))
							Text(data, i, i + run, output);
						else
						{
							for (run = 1; i + run < data.Length && Digits(data, i + run) < NumericRun && TextCount(data, i + run) < TextRun; run++)
							{
							}
							// A single byte in text compaction is a byte shift.
							if (run == 1 && mode == Pdf417Model.TextLatch)
								Text(data, i, i + 1, output);
							else
								Bytes(data, i, i + run, output);
						}
					}
					break;
			}
			return ErrorCodes.EC_SUCCESS;
		}

		/// <summary>
		/// Appends a Macro PDF417 field: text compaction from the alpha sub-mode, or the digits in
		/// numeric compaction, with no latch.
		/// </summary>
		public bool Field(string value, bool numeric, ValueList output)
		{
			mode = numeric ? Pdf417Model.NumericLatch : Pdf417Model.TextLatch;
			subMode = Alpha;
			if (numeric ? Digits(value, 0) < value.Length || value.Length == 0 : !Latin1(value))
				return false;
			if (numeric)
				Numeric(value, 0, value.Length, output);
			else
				Text(value, 0, value.Length, output);
			return true;
		}

		/// <summary>
		/// Whether every character is an ISO 8859-1 byte.
		/// </summary>
		private static bool Latin1(string data)
		{
			foreach (char c in data)
				if (c > 255)
					return false;
			return true;
		}

		/// <summary>
		/// Length of the run of digits at start.
		/// </summary>
		private static int Digits(string data, int start)
		{
			int i = start;
			while (i < data.Length && data[i] >= '0' && data[i] <= '9')
				i++;
			return i - start;
		}

		/// <summary>
		/// Length of the run of text characters at start, up to a run of digits long enough for
		/// numeric compaction.
		/// </summary>
		private static int TextCount(string data, int start)
		{
			int i = start;
			while (i < data.Length && IsText(data[i]) && Digits(data, i) < NumericRun)
				i++;
			return i - start;
		}

		/// <summary>
		/// Whether a text sub-mode holds c.
		/// </summary>
		private static bool IsText(char c)
		{
			for (int sub = Alpha; sub <= Punctuation; sub++)
				if (Value(sub, c) >= 0)
					return true;
			return false;
		}

		/// <summary>
		/// Value of c in a text sub-mode, or -1 where the sub-mode lacks it.
		/// </summary>
		private static int Value(int sub, char c)
		{
			if (c == ' ' && sub != Punctuation)
				return 26;
			if (sub == Alpha || sub == Lower)
				return c >= (sub == Alpha ? 'A' : 'a') && c <= (sub == Alpha ? 'Z' : 'z') ? c - (sub == Alpha ? 'A' : 'a') : -1;
			return (sub == Mixed ? MixedChars : PunctuationChars).IndexOf(c);
		}

		/// <summary>
		/// Text compaction of data[start..end): sub-mode values in pairs, a byte shift for a
		/// character that no sub-mode holds.
		/// </summary>
		private void Text(string data, int start, int end, ValueList output)
		{
			if (mode != Pdf417Model.TextLatch)
			{
				output.Add((int)Pdf417Model.TextLatch);
				mode = Pdf417Model.TextLatch;
				subMode = Alpha;
			}
			TokenList values = new TokenList(2 * (end - start));
			for (int i = start; i < end; i++)
			{
				char c = data[i];
				if (!IsText(c))
				{
					Pairs(values, output);
					output.Add((int)Pdf417Model.ByteShift);
					output.Add((int)c);
					continue;
				}
				if (Value(subMode, c) < 0)
				{
					int target = Value(Alpha, c) >= 0 ? Alpha : Value(Lower, c) >= 0 ? Lower : Value(Mixed, c) >= 0 ? Mixed : Punctuation;
					if (target == Punctuation && (i + 1 == end || Value(Punctuation, data[i + 1]) < 0))
					{
						// punctuation shift for a single character
						values.Add(29);
						values.Add(Value(Punctuation, c));
						continue;
					}
					if (target == Alpha && subMode == Lower)
					{
						// alpha shift for a single capital
						values.Add(27);
						values.Add(Value(Alpha, c));
						continue;
					}
					if (subMode == Punctuation)
					{
						values.Add(29);
						subMode = Alpha;
					}
					if (target == Lower)
						values.Add(27);
					else if (target != subMode && !(subMode == Mixed && target == Punctuation))
						values.Add(28);
					if (target == Punctuation)
						values.Add(25);
					subMode = target;
				}
				values.Add(Value(subMode, c));
			}
			Pairs(values, output);
		}

		/// <summary>
		/// Appends the sub-mode values two to a codeword; an odd last one is padded with 29, a
		/// punctuation shift, which in the punctuation sub-mode latches to alpha.
		/// </summary>
		private void Pairs(TokenList values, ValueList output)
		{
			if (values.Count % 2 == 1)
			{
				values.Add(29);
				if (subMode == Punctuation)
					subMode = Alpha;
			}
			for (int i = 0; i < values.Count; i += 2)
				output.Add(30 * (int)values[i] + (int)values[i + 1]);
			values.Clear();
		}

		/// <summary>
		/// Byte compaction: six bytes to five codewords, the rest a codeword each.
		/// </summary>
		private void Bytes(string data, int start, int end, ValueList output)
		{
			mode = (end - start) % 6 == 0 ? Pdf417Model.ByteLatchSix : Pdf417Model.ByteLatch;
			output.Add((int)mode);
			int i = start;
			for (; i + 6 <= end; i += 6)
			{
				long group = 0;
				for (int j = i; j < i + 6; j++)
					group = group * 256 + data[j];
				int at = output.Count;
				for (int j = 0; j < 5; j++, group /= 900)
					output.Insert(at, (int)(group % 900));
			}
			for (; i < end; i++)
				output.Add((int)data[i]);
		}

		/// <summary>
		/// Numeric compaction: each group of up to 44 digits, behind a leading 1, in base 900.
		/// </summary>
		private void Numeric(string data, int start, int end, ValueList output)
		{
			if (mode != Pdf417Model.NumericLatch)
				output.Add((int)Pdf417Model.NumericLatch);
			mode = Pdf417Model.NumericLatch;
			for (int i = start; i < end; i += 44)
			{
				BigInteger group = BigInteger.Parse("1" + data.Substring(i, Math.Min(44, end - i)));
				int at = output.Count;
				for (; group > 0; group /= 900)
					output.Insert(at, (int)(group % 900));
			}
		}
		#endregion Methods
	}
	#endregion Symbol encoder
}
