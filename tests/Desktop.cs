using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace OpenTK.Tests
{
    [CollectionDefinition("Desktop")]
    public class DesktopCollection : ICollectionFixture<Desktop>
    {
    }

    /// <summary>
    /// The X display's desktop for the GTK tests: the stand-in file manager as the handler of
    /// folders and text files, a scratch folder, and xdotool driving the dialogs from another
    /// process. It is set up before the first GTK call, which reads these variables.
    /// </summary>
    public class Desktop : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "opentk-tests-" + Guid.NewGuid().ToString("N"));

        readonly string m_fileManagerLog;

        public Desktop()
        {
            Directory.CreateDirectory(Folder);
            m_fileManagerLog = Path.Combine(Folder, "filemanager.log");
            string fileManager = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filemanager");
            Environment.SetEnvironmentVariable("GSETTINGS_BACKEND", "memory");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", fileManager);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", fileManager);
            Environment.SetEnvironmentVariable("PATH", fileManager + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("STUB_FILEMANAGER_LOG", m_fileManagerLog);
        }

        public string Create(string relativePath)
        {
            string path = Path.Combine(Folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
            return path;
        }

        /// <summary>
        /// Waits in another process for the window titled title, focuses it and sends it each
        /// xdotool command in turn, as a person at the keyboard would.
        /// </summary>
        public Task Drive(string title, params string[] commands)
        {
            return Task.Run(() =>
            {
                Xdotool("search --sync --onlyvisible --name \"^" + title + "$\" windowfocus --sync");
                foreach (string command in commands)
                {
                    Thread.Sleep(400);
                    Xdotool(command);
                }
            });
        }

        static void Xdotool(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// What the stand-in file manager was handed since the last call, once it has something.
        /// </summary>
        public string[] TakeFileManagerLocations()
        {
            for (int tries = 0; tries < 100 && !File.Exists(m_fileManagerLog); tries++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            string[] locations = File.Exists(m_fileManagerLog) ? File.ReadAllLines(m_fileManagerLog) : new string[0];
            File.Delete(m_fileManagerLog);
            return locations;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
