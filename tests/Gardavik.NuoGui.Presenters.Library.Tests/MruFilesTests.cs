/*
 * Checks MruFiles with eleven starting paths: only ten are shown, a re-added path moves to the
 * top, and a file in the temp folder is neither listed nor counted as a change.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class MruFilesTests
    {
        [Fact]
        public void A_saved_project_moves_to_the_top_of_the_ten_recent_files_and_temporary_copies_stay_out()
        {
            var mru = new MruFiles(Enumerable.Range(1, 11).Select(i => $"/projects/p{i}.vp"));
            var changes = 0;
            mru.FilesChanged += (s, e) => changes++;

            mru.AddFile("/projects/p5.vp");
            mru.AddFile(Path.Combine(Path.GetTempPath(), "copy.vp"));

            var shown = mru.GetFileList();
            Assert.Equal(10, shown.Count);
            Assert.Equal(new[] { "/projects/p5.vp", "/projects/p1.vp" }, shown.Take(2));
            // Asking for the full list returns all eleven entries, so the limit of ten applies
            // only to the shown list. The single FilesChanged event comes from the p5 move alone.
            Assert.Equal(11, mru.GetFileList(true).Count);
            Assert.Equal(1, changes);
        }
    }
}
