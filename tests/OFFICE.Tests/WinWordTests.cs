/*
 * Drives win_word through a round trip: new document, text with two markers, save, close, reopen,
 * replace all, save under a second name, close. Each call reports success as a bool. The second
 * test expects calls made without a usable document to return false and leave a message in
 * LastErrorMSG.
 */
using System.IO;
using OFFICE;
using Xunit;

namespace OFFICE.Tests
{
    public class WinWordTests
    {
        [Fact]
        public void NewDocumentIsSavedThenReopenedWithItsMarkerReplaced()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "word_file.doc"), second = Path.Combine(dir, "my_new_document.doc");
            var word = new win_word();

            Assert.True(word.OpenNew());
            Assert.True(word.AddText("Dear [REPLACE_THIS], see [REPLACE_THIS]."));
            Assert.True(word.SaveFile(first));
            Assert.True(word.CloseFile());
            Assert.True(word.OpenDocument(first));
            Assert.True(word.ReplaceAll("[REPLACE_THIS]", "THIS IS THE NEW TEXT"));
            Assert.True(word.SaveFile(second));
            Assert.True(word.CloseFile());

            // The first file must still hold both markers, and the second must hold both
            // replacements.
            Assert.Equal("Dear [REPLACE_THIS], see [REPLACE_THIS].", File.ReadAllText(first));
            Assert.Equal("Dear THIS IS THE NEW TEXT, see THIS IS THE NEW TEXT.", File.ReadAllText(second));
            // Cleanup runs only when every assertion above passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FailedCallsReturnFalseWithTheirMessage()
        {
            var word = new win_word();

            // No document has been opened or created yet, so saving must fail.
            Assert.False(word.SaveFile(Path.Combine(Path.GetTempPath(), "no_document.doc")));
            Assert.NotEqual("", word.LastErrorMSG());
            Assert.False(word.OpenDocument(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
            Assert.Contains("not", word.LastErrorMSG());
        }
    }
}
