/*
 * Receives telephone-device events posted to this form's window and raises OnCall when a caller
 * number arrives. Open connects the device and registers the form's handle for each channel, so it
 * must run before any events are delivered. DefWndProc copies each message 3024 into a
 * BriSDKLib.TBriEvent_Data, builds a status text per event type and takes the number from event
 * type 4. CheckPhone then normalises that number before subscribers receive it in a
 * GetCallEventArgs.
 */
namespace CallNumber
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class GetCall : Form
    {
        /// <summary>
        /// Raised only when a non-empty number survives CheckPhone, which in practice means event
        /// type 4.
        /// </summary>
        public event EventHandler<GetCallEventArgs> OnCall;
     
        protected override void DefWndProc(ref Message m)
        {
            // These stay empty for every event other than type 4, so those events never reach
            // OnCall.
            string phonenum = "";
            string strch = "";
            string str = "";
            BriSDKLib.TBriEvent_Data info;
            // Other messages get default handling; message 3024 is consumed here without calling
            // the base method.
            if (m.Msg != 3024)
            {
                base.DefWndProc(ref m);
            }
            else
            {
                // LParam points at an unmanaged event record, which is copied into the managed
                // struct.
                info = (BriSDKLib.TBriEvent_Data)Marshal.PtrToStructure(m.LParam, typeof(BriSDKLib.TBriEvent_Data));
                switch (info.lEventType)
                {
                    case 1:
                        // Channel ids are shown 1-based, so channel 0 appears as 1.
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：电话机摘机";
                        break;
                    case 2:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：电话机挂机";
                        break;
                    case 3:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：来电响铃";
                        break;
                    case 4:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：接收到来电号码 " + FromASCIIByteArray(info.szData);
                        // The decoded text still carries any trailing zero bytes from szData;
                        // CheckPhone strips them.
                        phonenum = FromASCIIByteArray(info.szData);
                        strch = (info.uChannelID + 1).ToString();
                        break;
                    case 5:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：停止呼入，产生一个未接电话 ";
                        break;
                    case 6:
                        break;

                    case 7:
                        break;

                    case 8:
                        break;

                    case 9:
                        break;

                    case 10:
                        break;

                    case 11:
                        break;

                    case 12:
                        break;

                    case 13:
                        break;

                    case 14:
                        break;

                    case 15:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：接收到按键 " + FromASCIIByteArray(info.szData);
                        break;

                    case 16:
                        break;

                    case 17:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：远程挂机 ";
                        break;

                    case 18:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：接收到忙音,线路已经断开 ";
                        break;

                    case 19:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：检测到拨号音 ";
                        break;

                    case 20:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：电话机拨号 " + FromASCIIByteArray(info.szData);
                        break;

                    case 21:
                        str = "通道" + Convert.ToString(info.uChannelID + 1) + "：拨号后接收到回铃音 ";
                        break;

                    // This event type produces text only when lResult is 3.
                    case 199:
                        if (info.lResult == 3)
                        {
                            str = "通道" + Convert.ToString(info.uChannelID + 1) + "：设备可能被移除 ";
                        }
                        break;
                }
            }
            // The event type is not checked here; only whether phonenum is non-empty after
            // CheckPhone decides if subscribers are told.
            if (OnCall != null)
            {
                GetCallEventArgs sh = new GetCallEventArgs();
                sh.phonenum = CheckPhone(phonenum);
                sh.strmsg = str;
                sh.ChannelId = strch;
                if (sh.phonenum != "")
                {
                    OnCall(this, sh);
                }
            }  
        }
        /// <summary>
        /// Removes NUL padding and drops a leading 0 from a matching mobile-style number. The
        /// pattern accepts 11 digits starting with 1 and then 3 to 8, optionally prefixed by 0, so
        /// "013812345678" becomes "13812345678". Other strings come back unchanged apart from the
        /// removed NULs, so they still trigger OnCall.
        /// </summary>
        private string CheckPhone(string ph)
        {
            if (ph != "")
            {
                string phone = @"^0?[1][3-8]\d{9}$";
                ph = ph.Replace("\0", "");
                if (System.Text.RegularExpressions.Regex.IsMatch(ph, phone))
                {
                    // Only a 12-character match can be longer than 11, and only its leading 0 is
                    // trimmed.
                    if (ph.Length > 11)
                    {
                        if (ph[0] == '0')
                        {
                            ph = ph.TrimStart(new char[] { '0' });

                        }
                    }
                }
            }
            return ph;
        }
        /// <summary>
        /// Every byte of the array is decoded, so zero bytes after the text become '\0' characters
        /// and bytes above 127 become '?'.
        /// </summary>
        public static string FromASCIIByteArray(byte[] characters)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetString(characters);
        }
        public string Open()
        {
            string str = "";
            // Both the open call and the query on device 0 must return positive values; otherwise
            // no channel is registered.
            if ((BriSDKLib.QNV_OpenDevice(0, 0, "") <= 0) || (BriSDKLib.QNV_DevInfo(0, 7) <= 0))
            {
                str = "打开设备失败";
            }
            else
            {
                str = "打开设备成功";
                // The upper bound is queried again on every iteration, and reading this.Handle
                // creates the window handle if it does not exist yet.
                for (short s = 0; s < BriSDKLib.QNV_DevInfo(-1, 7); s++)
                {
                    //将通道对应的事件消息，连接到本窗口来
                    BriSDKLib.QNV_Event(s, 30, (int)this.Handle, "", new System.Text.StringBuilder(0), 0);
                }
            }
            // Returns a status text instead of throwing, so callers must inspect it.
            return str;
        } 
    }
}
