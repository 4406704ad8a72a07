using System;
using System.Runtime.InteropServices;

namespace OpenTK.Platform.MacOS
{
  /// <summary>
  /// Cocoa's geometry on 64-bit macOS, where CGFloat is a double.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct NSPoint
  {
    public double X;
    public double Y;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct NSSize
  {
    public double Width;
    public double Height;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct NSRect
  {
    public NSPoint Origin;
    public NSSize Size;
  }

  /// <summary>
  /// NSBitmapImageRep's bitmapFormat flags, an NSUInteger.
  /// </summary>
  [Flags]
  public enum NSBitmapFormat : ulong
  {
    AlphaFirst = 1 << 0,
    AlphaNonpremultiplied = 1 << 1,
    FloatingPointSamples = 1 << 2,
  }

  /// <summary>
  /// A native block literal: the block ABI's header, then the captured GCHandles of the managed
  /// handler that the completion-handler trampoline reads back.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct BlockLiteral
  {
    public IntPtr isa;
    public int flags;
    public int reserved;
    public IntPtr invoke;
    public IntPtr block_descriptor;
    public IntPtr local_handle;
    public IntPtr global_handle;
  }
}
