/*
 * Encodes Macro PDF417 symbols with PDF417CFControl, reads them back through SymbolTests.Read and
 * checks the decoded control block. Macro asserts that the data round-trips, then returns the
 * PDF417 metadata that each Fact compares with the control's settings.
 */
using Barcodes.PDF417;
using Xunit;
using ZXing;
using ZXing.PDF417;

namespace Barcodes.PDF417.Tests
{
	public class MacroTests
	{
		private static PDF417ResultMetadata Macro(PDF417CFControl control)
		{
			Result result = SymbolTests.Read(control);
			// A null result fails here, before the cast below would dereference it.
			Assert.Equal(control.DataToEncode, result?.Text);
			return (PDF417ResultMetadata)result.ResultMetadata[ResultMetadataType.PDF417_EXTRA_METADATA];
		}

		[Fact]
		public void MacroSymbolCarriesEveryField()
		{
			var control = new PDF417CFControl
			{
				DataToEncode = "Segment two", MacroPDF = true, MacroPDFSegmentIdx = 2, MacroPDFSegmentCount = 3, MacroPDFFileID = "017899000",
				MacroPDFFileName = "report.txt", MacroPDFTimeStamp = "1700000000", MacroPDFSender = "Alice", MacroPDFAddressee = "Bob",
				MacroPDFFileSize = 123456, MacroPDFChecksum = 4321
			};
			PDF417ResultMetadata macro = Macro(control);
			// The encoder writes the index minus one, so index 2 decodes as 1, and index 2 of 3
			// gets no terminator.
			Assert.Equal(1, macro.SegmentIndex);
			Assert.Equal(3, macro.SegmentCount);
			// The ID splits into groups 017, 899 and 000, each below 900.
			Assert.Equal("017899000", macro.FileId);
			Assert.Equal("report.txt", macro.FileName);
			Assert.Equal(1700000000, macro.Timestamp);
			Assert.Equal("Alice", macro.Sender);
			Assert.Equal("Bob", macro.Addressee);
			Assert.Equal(123456, macro.FileSize);
			Assert.Equal(4321, macro.Checksum);
			Assert.False(macro.IsLastSegment);
		}

		[Fact]
		public void TerminatorStandsOnTheLastSegmentOnly()
		{
			// Unset, the segment count and index are 2 and 1: the first of two.
			var control = new PDF417CFControl { DataToEncode = "Last", MacroPDF = true, MacroPDFFileID = "001" };
			PDF417ResultMetadata macro = Macro(control);
			Assert.Equal(0, macro.SegmentIndex);
			Assert.False(macro.IsLastSegment);
			// With the index now equal to the count, MacroBlock appends the terminator.
			control.MacroPDFSegmentIdx = 2;
			macro = Macro(control);
			Assert.Equal(1, macro.SegmentIndex);
			Assert.True(macro.IsLastSegment);
		}
	}
}
