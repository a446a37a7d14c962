using System;

namespace DdtBLL.Common
{
    /// <summary>
    /// 常量定义
    /// </summary>
    public class Constants
    {
        public static int HeartbeatTimeSpan = 7000;              // 心跳请求间隔
        public static int UDPHeartbeatBufferSize = 20;//UDP Buffer心跳区的大小
        public static int UDPReceiveBufferSize = 10000;//UDP 结合通道接收区大小
        public static int UDPSendBufferSize = 10000;//UDP 结合通道发送区大小

        public static String UPD_SERVER_IP = "203.0.113.10";//通道的IP地址
        public static int UPDBasePort = 10001;//通道的端口
        public static int PCMFrameSize = 320;//每桢PCM大小
        public static int PCMFrameWords = 160;//每帧PCM的语音大小
        public static int SENDBuffer = 1600;//每次最大发送量

        public static String SERVER_IP = "203.0.113.10";//连接的服务器地址
        public static int TCP_SERVER_PORT = 10001;//TCP服务端口
        public static string OPERATION_RESULT_KEY = "result";//回应操作结果键名

        public static int RES_SUCCESSFUL = 1;//成功
        public static int RES_FAILED = -1;//失败

        public static int TCPHeartbeatTime = 60000;//TCP连接时的心跳时间，当没有数据传输时，每隔60秒自动发送一个心跳包，保证连接的通信状态

         

        //------------------------- Msg常量---------------------------

        public static int ddyRole = 3;         //调度员权限
        

        public static int E_SUCCESS = 0;               // 成功

    }
}
