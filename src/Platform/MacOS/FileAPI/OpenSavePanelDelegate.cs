using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenTK.Platform.MacOS.FileAPI
{
    /// <summary>
    /// An Objective-C delegate for NSOpenPanel and NSSavePanel whose panel:shouldEnableURL: shows
    /// folders and the files whose extension is in the list. The panel holds its delegate weakly,
    /// so the caller keeps this object alive while the panel runs.
    /// </summary>
    internal class OpenSavePanelDelegate
    {
        const string LibObjC = "/usr/lib/libobjc.dylib";

        [DllImport(LibObjC)]
        static extern IntPtr objc_allocateClassPair(IntPtr superclass, string name, IntPtr extraBytes);

        [DllImport(LibObjC)]
        static extern bool class_addMethod(IntPtr cls, IntPtr name, ShouldEnableURLHandler imp, string types);

        [DllImport(LibObjC)]
        static extern void objc_registerClassPair(IntPtr cls);

        delegate sbyte ShouldEnableURLHandler(IntPtr self, IntPtr cmd, IntPtr panel, IntPtr url);

        // Kept in a static field so the native method's function pointer is never collected.
        static readonly ShouldEnableURLHandler ms_shouldEnableURL = ShouldEnableURL;

        static readonly IntPtr ms_class = RegisterClass();

        // Native object to managed delegate; weak, so the entry does not keep the delegate alive.
        static readonly Dictionary<IntPtr, WeakReference> ms_instances = new Dictionary<IntPtr, WeakReference>();

        readonly List<string> m_fileTypes;

        public OpenSavePanelDelegate(List<string> fileTypes)
        {
            m_fileTypes = fileTypes;
            DelegateObjectPtr = Cocoa.SendIntPtr(Cocoa.SendIntPtr(ms_class, Selector.Alloc), Selector.Init);
            ms_instances[DelegateObjectPtr] = new WeakReference(this);
        }

        public IntPtr DelegateObjectPtr { get; private set; }

        static IntPtr RegisterClass()
        {
            IntPtr _class = objc_allocateClassPair(Class.Get("NSObject"), "OpenSavePanelDelegate", IntPtr.Zero);
            // Returns BOOL (c); takes self, _cmd, the panel and the NSURL.
            class_addMethod(_class, Selector.Get("panel:shouldEnableURL:"), ms_shouldEnableURL, "c@:@@");
            objc_registerClassPair(_class);
            return _class;
        }

        static sbyte ShouldEnableURL(IntPtr self, IntPtr cmd, IntPtr panel, IntPtr url)
        {
            WeakReference _instance;
            OpenSavePanelDelegate _delegate = ms_instances.TryGetValue(self, out _instance) ? _instance.Target as OpenSavePanelDelegate : null;
            string _path = Cocoa.FilePathFromNSURL(url);

            if (_delegate == null || Directory.Exists(_path))
            {
                return 1;
            }
            string _extension = Path.GetExtension(_path).TrimStart('.');
            return (sbyte)(_delegate.m_fileTypes.Contains(_extension) ? 1 : 0);
        }
    }
}
