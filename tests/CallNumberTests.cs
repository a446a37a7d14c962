using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CallNumber;
using Xunit;

namespace Tests
{
    public class CallNumberTests
    {
        // Opens the box on a GetCall window, appends one caller number to the ring file and pumps
        // the window's messages until OnCall is raised.
        static GetCallEventArgs Ring(string number)
        {
            using (var call = new GetCall())
            {
                Assert.Equal("打开设备成功", call.Open());
                GetCallEventArgs got = null;
                call.OnCall += (s, e) => got = e;
                File.AppendAllText(BriSDKLib.RingFile, number + "\n");
                DateTime until = DateTime.Now.AddSeconds(10);
                while (got == null && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return got;
            }
        }

        [Theory]
        [InlineData("013812345678", "13812345678")]
        [InlineData("02787654321", "02787654321")]
        public void RingRaisesOnCallWithTheNumberAndChannel(string rung, string number)
        {
            GetCallEventArgs got = Ring(rung);
            Assert.NotNull(got);
            Assert.Equal(number, got.phonenum);
            Assert.Equal("1", got.ChannelId);
        }
    }
}
