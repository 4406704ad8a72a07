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

        void Show(IOpenFileDialog dialog, params string[] commands)
        {
            var driver = m_desktop.Drive("Open File", commands);
            dialog.ShowDialog(OnComplete, OnError);
            driver.Wait();
        }

        void Show(ISaveFileDialog dialog, params string[] commands)
        {
            var driver = m_desktop.Drive("Save As", commands);
            dialog.ShowDialog(OnComplete, OnError);
            driver.Wait();
        }

        [Fact]
        public void OpenOneFileTypedIntoTheLocation()
        {
            string file = m_desktop.Create("one/picked.txt");
            var dialog = new NativeFileAPI().CreateOpenFileDialog();

            Show(dialog, "key ctrl+l", "type --delay 20 " + file, "key Return");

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

            Show(dialog, "key ctrl+a", "key Return");

            Assert.Null(m_error);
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

            Show(dialog, "key Return");

            Assert.Null(m_error);
            Assert.Equal(folder, m_result);
        }

        [Fact]
        public void CancelledOpenReachesTheErrorCallback()
        {
            var dialog = new NativeFileAPI().CreateOpenFileDialog();

            Show(dialog, "key Escape");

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
            dialog.Filters.Add(Tuple.Create("Text", "*.txt"));

            Show(dialog, "key Return");

            Assert.Null(m_error);
            Assert.Equal(Path.Combine(folder, "report.txt"), m_result);
        }

        [Fact]
        public void CancelledSaveReachesTheErrorCallback()
        {
            var dialog = new NativeFileAPI().CreateSaveFileDialog();
            dialog.FileName = "report.txt";

            Show(dialog, "key Escape");

            Assert.Null(m_result);
            Assert.Equal(FileError.CancelledByUser, m_error);
        }
    }
}
