/*
 * Holds one window's handle, class name and text, captured once by NativeMethods during
 * child-window enumeration. Later changes to the window are not reflected in it.
 */
namespace alleBex
{
  using System;

  internal readonly struct WindowInfo
  {
    private readonly IntPtr hwnd;
    private readonly String windowClassName;
    private readonly String text;

    public WindowInfo(IntPtr hwnd,
      String windowClassName, String text) : this()
    {
      this.hwnd = hwnd;
      this.windowClassName = windowClassName;
      this.text = text;
    }

    public IntPtr Hwnd
    {
      get { return this.hwnd; }
    }

    public String WindowClassName
    {
      get { return this.windowClassName; }
    }

    public String Text
    {
      get { return this.text; }
    }
  }
}
