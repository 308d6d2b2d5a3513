/*
 * Tests CsvParser on quoting rules and CsvContentReader on header lookup and range checks; in
 * both, row 0 is the header line.
 */
using Gardavik.Plugin.Common.Internal;
using Xunit;

namespace Gardavik.Foundation2.Tests
{
    public class CsvParserTests
    {
        [Fact]
        public void QuotedFieldsKeepSeparatorsAndDoubledQuotes()
        {
            // A separator inside quotes stays in the field, a doubled quote becomes one quote, and
            // empty fields come back as empty strings.
            var rows = new CsvParser(";").Parse("Name;Width;Remark\r\n\"Room; north\";4.5;\"a \"\"big\"\" one\"\r\n;;x");
            Assert.Equal(3, rows.Length);
            Assert.Equal(new[] { "Room; north", "4.5", "a \"big\" one" }, rows[1]);
            Assert.Equal(new[] { "", "", "x" }, rows[2]);
        }

        [Fact]
        public void ReaderFindsColumnsByHeaderAndChecksRanges()
        {
            var reader = CsvContentReader.LoadCsv(",", "Room,Area m2,Volume\nA,12.5,40\nB,7,21");
            // "area" finds the header "Area m2" at index 1, so the match ignores case and does not
            // need the whole header.
            int area = reader.GetIndex("area");
            Assert.Equal(1, area);
            // Row index 2 is line "B", because the header is row 0.
            Assert.Equal("7", reader.GetCellContent(2, area));
            Assert.Equal(-1, reader.GetIndex("height"));
            // Rows and columns run 0 to 2, so index 3 on either axis is out of range.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => reader.GetCellContent(3, 0));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => reader.GetCellContent(1, 3));
        }
    }
}
