// Stand-in for the USB caller-ID box and its SDK wrapper (the vendor's native driver cannot be had).
// It has one channel and only the members GetCall uses. Once a window is registered with
// QNV_Event(channel, 30, hwnd, ...), every line appended to ring.txt in the program's folder is a
// caller number: the box rings that window with message 3024 and a TBriEvent_Data of event type 4.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public static class BriSDKLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TBriEvent_Data
    {
        public short uChannelID;
        public int lEventType;
        public int lResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szData;
    }

    public static readonly string RingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ring.txt");

    static readonly object gate = new object();
    static bool opened;
    static IntPtr window;
    static long ringOffset;
    static System.Threading.Timer ringWatch;

    public static int QNV_OpenDevice(uint uDevType, uint uValue, string strValue)
    {
        opened = uDevType == 0;
        return opened ? 1 : 0;
    }

    // Info type 7 is the channel count, of device 0 or (channel -1) of all devices.
    public static int QNV_DevInfo(short nChannelID, uint uDevInfoType)
    {
        return opened && uDevInfoType == 7 && nChannelID <= 0 ? 1 : 0;
    }

    // Event type 30 registers the window that receives the channel's events.
    public static int QNV_Event(short nChannelID, uint uEventType, int nValue, string pInValue, StringBuilder pOutValue, int nBufSize)
    {
        if (!opened || nChannelID != 0 || uEventType != 30)
        {
            return 0;
        }
        lock (gate)
        {
            window = new IntPtr(nValue);
            ringOffset = File.Exists(RingFile) ? new FileInfo(RingFile).Length : 0;
            if (ringWatch == null)
            {
                ringWatch = new System.Threading.Timer(ReadRings, null, 100, 100);
            }
        }
        return 1;
    }

    static void ReadRings(object state)
    {
        lock (gate)
        {
            if (!File.Exists(RingFile))
            {
                return;
            }
            using (FileStream file = new FileStream(RingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.Position = ringOffset;
                byte[] bytes = new byte[file.Length - ringOffset];
                file.Read(bytes, 0, bytes.Length);
                int end = Array.LastIndexOf(bytes, (byte)'\n') + 1;
                ringOffset += end;
                foreach (string line in Encoding.ASCII.GetString(bytes, 0, end).Split('\n'))
                {
                    if (line.Trim() != "")
                    {
                        Ring(line.Trim());
                    }
                }
            }
        }
    }

    // Posts message 3024 to the registered window: its window procedure runs on the window's thread.
    static void Ring(string number)
    {
        IntPtr hwnd = window;
        Control target = Control.FromHandle(hwnd);
        if (target == null || target.IsDisposed)
        {
            return;
        }
        TBriEvent_Data data = new TBriEvent_Data();
        data.lEventType = 4;
        data.szData = new byte[128];
        Encoding.ASCII.GetBytes(number, 0, Math.Min(number.Length, 127), data.szData, 0);
        IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TBriEvent_Data)));
        Marshal.StructureToPtr(data, p, false);
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        target.BeginInvoke((MethodInvoker)delegate
        {
            wndProc.Invoke(target, new object[] { Message.Create(hwnd, 3024, IntPtr.Zero, p) });
            Marshal.FreeHGlobal(p);
        });
    }
}
