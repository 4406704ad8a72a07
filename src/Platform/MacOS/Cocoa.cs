/*
 * Static forwarders to the ICocoaInterface held in Cocoa.Interface: message sends split by return
 * type (IntPtr, bool, int, void) over the few argument shapes the library uses, conversions
 * between managed strings, arrays and file paths and their Cocoa objects, and class and selector
 * lookups. Class and Selector resolve a few handles into static readonly fields no later than the
 * first use of each type. Interface must therefore be set before either is touched; a null
 * Interface at that point makes the type initializer throw and leaves the type unusable.
 */
using System;

namespace OpenTK.Platform.MacOS
{
    /// <summary>
    /// The library's bridge to Cocoa. Every call is forwarded to the ICocoaInterface that the
    /// application hands in through Interface once at start, before it uses the library.
    /// </summary>
    public static class Cocoa
    {
        /// <summary>
        /// The setter is unguarded. Replacing the interface later redirects every forwarder, but
        /// handles already cached in Class and Selector keep the values the earlier interface
        /// returned.
        /// </summary>
        public static ICocoaInterface Interface { get; set; }

        public static IntPtr SendIntPtr(IntPtr receiver, IntPtr selector)
        {
            return Interface.SendIntPtr(receiver, selector);
        }

        public static IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, ulong ulong1)
        {
            return Interface.SendIntPtr(receiver, selector, ulong1);
        }

        public static IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1, int int1)
        {
            return Interface.SendIntPtr(receiver, selector, intPtr1, int1);
        }

        public static bool SendBool(IntPtr receiver, IntPtr selector)
        {
            return Interface.SendBool(receiver, selector);
        }

        public static int SendInt(IntPtr receiver, IntPtr selector)
        {
            return Interface.SendInt(receiver, selector);
        }

        public static void SendVoid(IntPtr receiver, IntPtr selector)
        {
            Interface.SendVoid(receiver, selector);
        }

        public static void SendVoid(IntPtr receiver, IntPtr selector, IntPtr intPtr1)
        {
            Interface.SendVoid(receiver, selector, intPtr1);
        }

        public static void SendVoid(IntPtr receiver, IntPtr selector, bool bool1)
        {
            Interface.SendVoid(receiver, selector, bool1);
        }

        public static IntPtr ToNSString(string str)
        {
            return Interface.ToNSString(str);
        }

        public static string FromNSString(IntPtr handle)
        {
            return Interface.FromNSString(handle);
        }

        public static IntPtr ToNSArray(IntPtr[] _array)
        {
            return Interface.ToNSArray(_array);
        }

        public static string FilePathFromNSURL(IntPtr _handle)
        {
            return Interface.FilePathFromNSURL(_handle);
        }

        public static IntPtr FilePathToNSURL(string _filepath)
        {
            return Interface.FilePathToNSURL(_filepath);
        }
    }

    public static class Class
    {
        public static readonly IntPtr NSString = Get("NSString");

        /// <summary>
        /// Asks the interface on every call; only the fields above are cached.
        /// </summary>
        public static IntPtr Get(string name)
        {
            return Cocoa.Interface.GetClass(name);
        }
    }

    public static class Selector
    {
        /// <summary>
        /// Alloc and Init are used in that order, alloc sent to a class and init to its result, as
        /// OpenSavePanelDelegate does to create its native object.
        /// </summary>
        public static readonly IntPtr Alloc = Get("alloc");
        public static readonly IntPtr Init = Get("init");
        public static readonly IntPtr Release = Get("release");

        public static IntPtr Get(string name)
        {
            return Cocoa.Interface.GetSelector(name);
        }
    }
}
