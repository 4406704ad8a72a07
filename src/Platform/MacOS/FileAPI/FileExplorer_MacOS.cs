/*
 * Runs external commands and file-browser actions on macOS through Objective-C messaging.
 * ExecuteCommand builds an NSTask from a launch path and argument strings, pipes its standard
 * output to the console and returns the exit status. OpenLocation resolves a path to its nearest
 * existing ancestor and hands it to ExecuteCommand, while OpenFile asks the shared NSWorkspace to
 * open a file with its default application. Class and selector handles are looked up once in
 * static fields and reused on every call.
 */
using System;
using System.IO;

using SolbeTec.Core.Utils;
using OpenTK.FileAPI;

namespace OpenTK.Platform.MacOS.FileAPI
{
    public static class FileExplorer_MacOS
    {
        /// <summary>
        /// Cocoa's NSStringEncoding value for UTF-8, passed to initWithData:encoding: when decoding
        /// the task's output.
        /// </summary>
        private const int NSUTF8StringEncoding = 4;
        
        static readonly IntPtr m_sNSTask = Class.Get ("NSTask");
        static readonly IntPtr m_sNSPipe = Class.Get ("NSPipe");
        
        static readonly IntPtr m_sSelSetOutput = Selector.Get ("setStandardOutput:");
        static readonly IntPtr m_sSelLaunch = Selector.Get ("launch");
        static readonly IntPtr m_sSelRunning = Selector.Get ("isRunning");
        static readonly IntPtr m_sSelSetLaunchPath = Selector.Get ("setLaunchPath:");
        static readonly IntPtr m_sSelSetArguments = Selector.Get ("setArguments:");
        static readonly IntPtr m_sSelTerminationStatus = Selector.Get ("terminationStatus");
        static readonly IntPtr m_sSelPipe = Selector.Get ("pipe");
        static readonly IntPtr m_sSelFileHandle = Selector.Get ("fileHandleForReading");
        static readonly IntPtr m_sSelReadDataToEnd = Selector.Get ("readDataToEndOfFile");
        static readonly IntPtr m_sSelInitWithData = Selector.Get ("initWithData:encoding:");
        
        public static int ExecuteCommand(string _command, params string[] _args)
        {
            // The task is allocated here and initialised below, while the pipe comes from NSPipe's
            // pipe factory method rather than alloc.
            IntPtr _nsTask = Cocoa.SendIntPtr(m_sNSTask, Selector.Alloc);
            IntPtr _stdOut = Cocoa.SendIntPtr(m_sNSPipe, m_sSelPipe);
            
            Cocoa.SendVoid(_nsTask, Selector.Init);
            
            Cocoa.SendVoid(_nsTask, m_sSelSetLaunchPath, Cocoa.ToNSString(_command));              
            
            int _argCount = _args.Length;
            // Each argument becomes an NSString and the set is wrapped in an NSArray, since
            // setArguments: takes Objective-C objects.
            IntPtr[] _argPtrs = new IntPtr[_argCount];
            
            for (int i = 0; i < _argCount; i++)
            {
                _argPtrs[i] = Cocoa.ToNSString(_args[i]);
            }
            
            Cocoa.SendVoid (_nsTask, m_sSelSetArguments, Cocoa.ToNSArray(_argPtrs));
            Cocoa.SendVoid (_nsTask, m_sSelSetOutput, _stdOut);
            Cocoa.SendVoid (_nsTask, m_sSelLaunch);
            
            IntPtr _fileHandle = Cocoa.SendIntPtr (_stdOut, m_sSelFileHandle);
            
            // Each pass blocks in readDataToEndOfFile until the pipe reaches end of file, prints
            // the decoded text, and releases the NSString allocated for decoding.
            while (Cocoa.SendBool(_nsTask, m_sSelRunning))
            {
                IntPtr _data = Cocoa.SendIntPtr (_fileHandle, m_sSelReadDataToEnd);
                IntPtr _string = Cocoa.SendIntPtr (Class.NSString, Selector.Alloc);
                IntPtr _buffer = Cocoa.SendIntPtr (_string, m_sSelInitWithData, _data, NSUTF8StringEncoding);
                
                Console.WriteLine(Cocoa.FromNSString(_buffer));
                
                Cocoa.SendVoid (_string, Selector.Release);
            }
            
            // The exit code is read before the task object is released.
            int _retVal = Cocoa.SendInt (_nsTask, m_sSelTerminationStatus);
            
            Cocoa.SendVoid (_nsTask, Selector.Release);
            
            return _retVal;
        }
        
        public static void OpenLocation(string _path)
        {
            string _locationToOpen = _path;
            
            // Walks up parent directories until a file or directory exists; for example
            // /tmp/a/b.txt with only /tmp/a present becomes /tmp/a. GetDirectoryName returns null
            // above the root, which also ends the loop.
            while (!String.IsNullOrEmpty(_locationToOpen) && (!File.Exists(_locationToOpen) && !Directory.Exists(_locationToOpen)))
            {
                _locationToOpen = Path.GetDirectoryName(_locationToOpen);
            }
            
            // A null, empty or wholly nonexistent path falls back to the user's personal folder.
            if (String.IsNullOrEmpty(_locationToOpen))
            {
                _locationToOpen = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            
            // open -R reveals the item in Finder instead of opening it.
            ExecuteCommand("/usr/bin/open", new string[] { "-R", _locationToOpen } );
        }
        
        public static void OpenFile(string _filename)
        {
            try
            {
                // Any exception from the messaging calls is caught and only logged, so a failed
                // open never reaches the caller.
                IntPtr _NSWorkspaceClass = Class.Get ("NSWorkspace");                    
                IntPtr _NSWorkspaceInstance = Cocoa.SendIntPtr (_NSWorkspaceClass, Selector.Get ("sharedWorkspace"));               
                Cocoa.SendVoid(_NSWorkspaceInstance, Selector.Get ("openFile:"), Cocoa.ToNSString(_filename));                
            }
            catch (Exception)
            {
                /* Silent fail - in MacOS X, developers don't expect this kind of
                functionality to bring an error message */
                
                StudioConsole.WriteLine("Failed to open \"{0}\" Please check your file associations.", _filename);
            }
        }
    }
}
