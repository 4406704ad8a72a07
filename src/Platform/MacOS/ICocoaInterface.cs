/*
 * Declares the contract the macOS backend uses to talk to the Objective-C runtime. Callers resolve
 * a class or selector by name, then send the message through the Send overload whose return type
 * and argument list match the native method. There is one overload for each signature because a
 * message send must be declared with the exact native parameter and return types. Helpers convert
 * strings, file URLs and pointer arrays to and from native objects, and cover the clipboard,
 * screen DPI and pinch gestures.
 */
using System;
using SolbeTec.Core.Utils;

namespace OpenTK.Platform.MacOS
{
  /// <summary>
  /// Same layout as the runtime's objc_super: the object receiving the message, then the class
  /// where method lookup starts, as used for sends to a superclass. Field order must stay as
  /// declared.
  /// </summary>
  internal struct objc_super
  {
    public IntPtr receiver;
    public IntPtr superClass;
  }

  /// <summary>
  /// Selects which value GetGestureEventPinch reads from a gesture event.
  /// </summary>
  public enum eGestureType
  {
    Magnification,
    Rotation
  }

  public interface ICocoaInterface
  {
    /// <summary>
    /// Returns the handle passed as the selector argument of every Send method.
    /// </summary>
    IntPtr GetSelector(string name);

    /// <summary>
    /// Returns a class handle that can be used as a receiver for class-level messages.
    /// </summary>
    IntPtr GetClass(string name);

    /// <summary>
    /// Each SendIntPtr overload returns the native result as a pointer-sized handle. Choose the
    /// overload whose parameter types and order match the native method.
    /// </summary>
    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, ulong ulong1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, NSSize size);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1, int int1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1, IntPtr intPtr2);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1, IntPtr intPtr2, IntPtr intPtr3);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr intPtr1, IntPtr intPtr2, IntPtr intPtr3, IntPtr intPtr4, IntPtr intPtr5);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr p1, NSPoint p2);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, bool p1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, NSPoint p1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, NSRect rectangle1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, NSRect rectangle1, int int1, int int2, bool bool1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, uint uint1, IntPtr intPtr1, IntPtr intPtr2, bool bool1);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, NSRect rectangle1, int int1, IntPtr intPtr1, IntPtr intPtr2);

    IntPtr SendIntPtr(IntPtr receiver, IntPtr selector, IntPtr p1, int p2, int p3, int p4, int p5, int p6, int p7, IntPtr p8, NSBitmapFormat p9, int p10, int p11);

    /// <summary>
    /// These overloads convert the native result to a managed bool.
    /// </summary>
    bool SendBool(IntPtr receiver, IntPtr selector);

    bool SendBool(IntPtr receiver, IntPtr selector, IntPtr intPtr1);

    bool SendBool(IntPtr receiver, IntPtr selector, int int1);

    /// <summary>
    /// These overloads are for native methods with no return value.
    /// </summary>
    void SendVoid(IntPtr receiver, IntPtr selector);

    void SendVoid(IntPtr receiver, IntPtr selector, uint uint1);

    void SendVoid(IntPtr receiver, IntPtr selector, IntPtr intPtr1);

    void SendVoid(IntPtr receiver, IntPtr selector, IntPtr intPtr1, int int1);

    void SendVoid(IntPtr receiver, IntPtr selector, IntPtr intPtr1, IntPtr intPtr2);

    void SendVoid(IntPtr receiver, IntPtr selector, int int1);

    void SendVoid(IntPtr receiver, IntPtr selector, bool bool1);

    void SendVoid(IntPtr receiver, IntPtr selector, NSPoint point1);

    void SendVoid(IntPtr receiver, IntPtr selector, NSRect rect1);

    void SendVoid(IntPtr receiver, IntPtr selector, NSRect rect1, bool bool1);

    void SendVoid(IntPtr receiver, IntPtr selector, NSRect rect1, IntPtr intPtr1);

    int SendInt(IntPtr receiver, IntPtr selector);

    int SendInt(IntPtr receiver, IntPtr selector, IntPtr intPtr1);

    uint SendUint(IntPtr receiver, IntPtr selector);

    ushort SendUshort(IntPtr receiver, IntPtr selector);

    float SendFloat(IntPtr receiver, IntPtr selector);

    NSPoint SendPoint(IntPtr receiver, IntPtr selector);

    /// <summary>
    /// Gives the rectangle result through the out parameter instead of the return value. Use this
    /// form or the overloads below, depending on how the caller wants the value.
    /// </summary>
    void SendRect(out NSRect retval, IntPtr receiver, IntPtr selector, NSRect rect1);

    NSRect SendRect(IntPtr receiver, IntPtr selector);

    NSRect SendRect(IntPtr receiver, IntPtr selector, NSRect rect1);

    /// <summary>
    /// Takes a scale factor instead of a selector and returns the scroll delta as an NSPoint.
    /// </summary>
    NSPoint SendMouseScrollDelta(IntPtr receiver, float scaleFactor);

    /// <summary>
    /// ToNSString and FromNSString convert between managed strings and NSString handles.
    /// </summary>
    IntPtr ToNSString(string str);

    string FromNSString(IntPtr handle);

    string FilePathFromNSURL(IntPtr _handle);

    IntPtr FilePathToNSURL(string _filepath);

    /// <summary>
    /// Wraps the given object handles in a single native array object.
    /// </summary>
    IntPtr ToNSArray(IntPtr[] _array);

    TelvoTia GetImageFromClipboard();

    void SetClipboardImage(IntPtr nsImage);

    int GetDPI();

    /// <summary>
    /// The type argument chooses whether the magnification or the rotation value is read from the
    /// receiver event.
    /// </summary>
    double GetGestureEventPinch(eGestureType type, IntPtr receiver);
  }
}
