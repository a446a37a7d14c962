using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DdtView
{
    /// <summary>
    /// 播放音量：与 UcConversation 的音量条相同，经 winmm 读写设备 0 的音量（左声道高16位，右声道低16位）。
    /// </summary>
    public partial class FormVolumeControl : Form
    {
        [DllImport("Winmm.dll")]
        private static extern int waveOutSetVolume(int hwo, uint pdwVolume);

        [DllImport("Winmm.dll")]
        private static extern uint waveOutGetVolume(int hwo, out uint pdwVolume);

        public FormVolumeControl()
        {
            InitializeComponent();
        }

        private void FormVolumeControl_Load(object sender, EventArgs e)
        {
            uint volume;
            waveOutGetVolume(0, out volume);
            uint right = volume & 0x0000FFFF;
            uint left = (volume & 0xFFFF0000) >> 16;
            trackBar_Volume.Value = (int)(right | left) * (trackBar_Volume.Maximum - trackBar_Volume.Minimum) / 0xFFFF;
        }

        private void trackBar_Volume_Scroll(object sender, EventArgs e)
        {
            uint volume = (uint)(0xFFFF * trackBar_Volume.Value / (trackBar_Volume.Maximum - trackBar_Volume.Minimum));
            waveOutSetVolume(0, (volume << 16) | volume);
        }
    }
}
