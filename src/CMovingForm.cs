/*
 * Docks a form against the left or right edge of its screen as a Windows shell application bar, so
 * the shell reserves that strip of the working area. Register announces the window, proposes a
 * rectangle at the chosen edge, lets the shell adjust and commit it, then moves the form there and
 * keeps the result. Unregister passes that kept data back to release the space, so Register must
 * run first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MovingPanel
{
    public class CMovingForm : Form
    {
        public enum EStartLocation
        {
            Left,
            Right
        }

        private struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public int left, top, right, bottom;
            public IntPtr lParam;
        }

        private const int ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3;
        private const int ABE_LEFT = 0, ABE_RIGHT = 2;

        [DllImport("shell32.dll")]
        private static extern IntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        private APPBARDATA appBar;

        public EStartLocation StartLocation { get; set; }

        public void Register()
        {
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = this.Handle;
            SHAppBarMessage(ABM_NEW, ref abd);
            Rectangle area = Screen.FromControl(this).WorkingArea;
            bool onLeft = this.StartLocation == EStartLocation.Left;
            abd.uEdge = onLeft ? ABE_LEFT : ABE_RIGHT;
            abd.left = onLeft ? area.Left : area.Right - this.Width;
            abd.top = area.Top;
            abd.right = abd.left + this.Width;
            abd.bottom = area.Top + this.Height;
            // QUERYPOS may shrink or shift the proposal in abd around other bars, and SETPOS
            // commits what it returns, so the form gets the adjusted bounds.
            SHAppBarMessage(ABM_QUERYPOS, ref abd);
            SHAppBarMessage(ABM_SETPOS, ref abd);
            this.Bounds = Rectangle.FromLTRB(abd.left, abd.top, abd.right, abd.bottom);
            this.appBar = abd;
        }

        public void Unregister()
        {
            SHAppBarMessage(ABM_REMOVE, ref this.appBar);
        }
    }
}
