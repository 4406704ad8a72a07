/*
 * Drives the file-manager calls of NativeFileAPI against a shared Desktop fixture and checks which
 * locations it records. The recordings are taken after each call, so every assertion sees only the
 * location from the call just before it.
 */
using System.IO;
using OpenTK.FileAPI;
using Xunit;

namespace OpenTK.Tests
{
    [Collection("Desktop")]
    public class FileExplorerTests
    {
        readonly Desktop m_desktop;

        /// <summary>
        /// xUnit hands in the Desktop of the "Desktop" collection.
        /// </summary>
        public FileExplorerTests(Desktop desktop)
        {
            m_desktop = desktop;
        }

        [Fact]
        public void RevealShowsTheNearestExistingFolder()
        {
            string folder = Path.GetDirectoryName(m_desktop.Create("reveal/kept.txt"));
            var fileApi = new NativeFileAPI();

            // Neither "missing" nor "gone.txt" exists, so the reveal is expected to fall back to
            // folder, the nearest ancestor that does exist.
            fileApi.OpenFileExplorerAtLocation(Path.Combine(folder, "missing", "gone.txt"));
            Assert.Equal(new[] { folder }, m_desktop.TakeFileManagerLocations());

            fileApi.OpenFileExplorerAtLocation(Path.Combine(folder, "kept.txt"));
            Assert.Equal(new[] { folder }, m_desktop.TakeFileManagerLocations());

            // A folder name may hold characters that a URI escapes.
            string named = Path.GetDirectoryName(m_desktop.Create("reveal/50% off #2/kept.txt"));
            // Passing the folder itself reveals that folder, with its % and # reported as written
            // and not escaped.
            fileApi.OpenFileExplorerAtLocation(named);
            Assert.Equal(new[] { named }, m_desktop.TakeFileManagerLocations());
        }

        [Fact]
        public void OpenFileHandsItToItsApplication()
        {
            string file = m_desktop.Create("openfile/my notes #2.txt");

            new NativeFileAPI().OpenFile(file);

            // Opening a file records the file path itself, not the folder that holds it.
            Assert.Equal(new[] { file }, m_desktop.TakeFileManagerLocations());
        }
    }
}
