/*
 * xUnit facts that drive the GTK open and save dialogs end to end. Each one creates files in the
 * shared Desktop folder, configures a dialog from NativeFileAPI, scripts keystrokes for its
 * window, and asserts on what OnComplete and OnError recorded. xUnit creates a new instance per
 * fact, so m_result and m_error start null each time. Tests in one collection run one at a time,
 * so they never share the X display at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OpenTK.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;
using Xunit;

namespace OpenTK.Tests
{
    [Collection("Desktop")]
    public class FileDialogTests
    {
        readonly Desktop m_desktop;
        object m_result;
        FileError? m_error;

        public FileDialogTests(Desktop desktop)
        {
            m_desktop = desktop;
        }

        void OnComplete(object result, object context)
        {
            m_result = result;
        }

        void OnError(FileError error, string message, object context)
        {
            m_error = error;
        }

        /// <summary>
        /// The driver starts first so it is already waiting for the window when showDialog opens
        /// it. The title must match the window title exactly, because Drive anchors it with ^ and
        /// $. Wait rethrows any failure from the xdotool task.
        /// </summary>
        void Show(string title, Action<FileOpCompleteCallback, FileOpErrorCallback> showDialog, params string[] commands)
        {
            var driver = m_desktop.Drive(title, commands);
            showDialog(OnComplete, OnError);
            driver.Wait();
        }

        [Fact]
        public void OpenOneFileTypedIntoTheLocation()
        {
            string file = m_desktop.Create("one/picked.txt");
            var dialog = new NativeFileAPI().CreateOpenFileDialog();

            // ctrl+l brings up the chooser's location entry, where the full path is typed; a
            // single pick comes back as a plain string.
            Show("Open File", dialog.ShowDialog, "key ctrl+l", "type --delay 20 " + file, "key Return");

            Assert.Null(m_error);
            Assert.Equal(file, m_result);
        }

        [Fact]
        public void OpenSeveralFilesSelectedInTheStartFolder()
        {
            string first = m_desktop.Create("several/first.txt");
            string second = m_desktop.Create("several/second.txt");
            var dialog = new NativeFileAPI().CreateOpenFileDialog();
            dialog.MultiSelect = true;
            dialog.InitialDirectory = Path.GetDirectoryName(first);

            Show("Open File", dialog.ShowDialog, "key ctrl+a", "key Return");

            Assert.Null(m_error);
            // IsType demands exactly List<string>. Sorting puts first.txt before second.txt, so
            // the selection order does not affect the assertion.
            var files = Assert.IsType<List<string>>(m_result);
            files.Sort();
            Assert.Equal(new[] { first, second }, files);
        }

        [Fact]
        public void OpenAFolder()
        {
            string folder = Path.GetDirectoryName(m_desktop.Create("folder/chosen/inside.txt"));
            var dialog = new NativeFileAPI().CreateOpenFileDialog();
            dialog.SelectFolder = true;
            dialog.InitialDirectory = folder;

            Show("Open File", dialog.ShowDialog, "key Return");

            Assert.Null(m_error);
            Assert.Equal(folder, m_result);
        }

        [Fact]
        public void CancelledOpenReachesTheErrorCallback()
        {
            var dialog = new NativeFileAPI().CreateOpenFileDialog();

            Show("Open File", dialog.ShowDialog, "key Escape");

            Assert.Null(m_result);
            Assert.Equal(FileError.CancelledByUser, m_error);
        }

        [Fact]
        public void SaveWithTheSuggestedNameInTheStartFolder()
        {
            string folder = Path.GetDirectoryName(m_desktop.Create("save/existing.txt"));
            var dialog = new NativeFileAPI().CreateSaveFileDialog();
            dialog.InitialDirectory = folder;
            dialog.FileName = "report.txt";
            // Relies on a new dialog's Filters being a non-null list.
            dialog.Filters.Add(Tuple.Create("Text", "*.txt"));

            Show("Save As", dialog.ShowDialog, "key Return");

            Assert.Null(m_error);
            // existing.txt only makes the folder exist; the expected path joins InitialDirectory
            // and FileName.
            Assert.Equal(Path.Combine(folder, "report.txt"), m_result);
        }

        [Fact]
        public void CancelledSaveReachesTheErrorCallback()
        {
            var dialog = new NativeFileAPI().CreateSaveFileDialog();
            dialog.FileName = "report.txt";

            Show("Save As", dialog.ShowDialog, "key Escape");

            Assert.Null(m_result);
            Assert.Equal(FileError.CancelledByUser, m_error);
        }
    }
}
