using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace AVFunnySpace
{
    /// <summary>
    /// Calls into the host application and message boxes
    /// </summary>
    public static class InteropHelper
    {
        const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Shows a modal message box; type is the Win32 MessageBox style (0 - OK button alone)
        /// </summary>
        public static void NativeMB(string text, int type, string caption)
        {
            MessageBox.Show(text, caption, (MessageBoxButtons)(type & 0x0F));
        }

        /// <summary>
        /// Hands the play list to the host window by WM_COPYDATA
        /// </summary>
        /// <param name="hwnd">host window</param>
        /// <param name="path">absolute path of the m3u file</param>
        public static void ExecutePlayList(IntPtr hwnd, string path)
        {
            COPYDATASTRUCT data = new COPYDATASTRUCT();
            data.dwData = IntPtr.Zero;
            data.cbData = Encoding.Default.GetByteCount(path) + 1;
            data.lpData = Marshal.StringToHGlobalAnsi(path);
            try
            {
                SendMessage(hwnd, WM_COPYDATA, IntPtr.Zero, ref data);
            }
            finally
            {
                Marshal.FreeHGlobal(data.lpData);
            }
        }
    }
}
