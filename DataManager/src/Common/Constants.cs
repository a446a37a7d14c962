/*
 * Holds shared settings as public static fields: heartbeat intervals, UDP buffer sizes and ports,
 * the audio and TCP server addresses, PCM frame sizes and result codes. None of the fields are
 * const or readonly, so any code can reassign them at runtime, and every later reader sees the new
 * value.
 */
using System;

namespace DataManager.Common
{
    public class Constants
    {
        // 心跳时间间隔,毫秒
	    public static int HeartbeatTimeSpan = 7000;
        // 心跳包宽度
        public static int UDPHeartbeatBufferSize = 20;
	    // udp 频道接收数据缓存区大小
        public static int UDPReceiveBufferSize = 10000;
	    // udp 频道发送数据缓存区大小
        public static int UDPSendBufferSize = 10000;
	    // 音频服务器IP
        public static String UPD_SERVER_IP = "203.0.113.10";
	    // udp 具体各个频道映射的端口
        public static int UPDBasePort = 10001;
	    public static int PCMFrameSize = 320;
        public static int PCMFrameWords = 160;
        // 发送缓冲区长度
        public static int SENDBuffer = 1600;
        // TCP服务器地址
        public static String SERVER_IP = "203.0.113.10";
        // TCP服务包端口
        public static int TCP_SERVER_PORT = 10001;


	    public static String OPERATION_RESULT_KEY = "result";
	    public static int RES_SUCCESSFUL = 1;

	    public static int RES_FAILED = -1;
	    /// <summary>
	    /// Evaluates to 60000.
	    /// </summary>
	    public static int TCPHeartbeatTime = 6000 * 10;

	    public static int ddyRole = 3;
	    public static int E_SUCCESS = 0;

    }
}
