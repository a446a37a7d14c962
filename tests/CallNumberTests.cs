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
            GetCallEventArgs got = null;
            Ui.Run(() =>
            {
                using (var call = new GetCall())
                {
                    Assert.Equal("打开设备成功", call.Open());
                    call.OnCall += (s, e) => got = e;
                    File.AppendAllText(BriSDKLib.RingFile, number + "\n");
                    Ui.PumpUntil(() => got != null);
                }
            });
            return got;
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
