/*
 * Checks the data layer's GPS and update-check calls against a WebServices server answering from a
 * data file. GpsTests feeds pipe-separated gps lines holding uid, time, longitude and latitude,
 * then checks both the IDs each call returns and the fields written into the static MemberList.
 * Each instance swaps in three members and its own service URL, and Dispose restores the list and
 * URL saved by the field initializers. UpdateCheckTests serves version lines keyed by AppID and
 * checks which package URL GetUpdateUrl yields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataManager;
using Entity;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The GPS calls of the data layer against stubs/WebServices. They read the static member list,
    /// hence the data layer's collection; the list and the service address are put back afterwards.
    /// </summary>
    [Collection("Dispatch server")]
    public class GpsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the list from before
        /// the swap below.
        /// </summary>
        readonly List<MemberEntity> savedMembers = dataManager.MemberList;
        readonly string savedUrl = ConfigManager.WebServiceUrl;
        string dataFile;

        public GpsTests()
        {
            // Only 1001 to 1003 are members, so the data's 1004 line shows that unknown IDs are
            // not added.
            dataManager.MemberList = new[] { 1001u, 1002u, 1003u }.Select(id => new MemberEntity { MemberId = id }).ToList();
        }

        public void Dispose()
        {
            dataManager.MemberList = savedMembers;
            ConfigManager.WebServiceUrl = savedUrl;
        }

        void StandIn(params string[] lines)
        {
            // dataFile is kept so a test can append lines to the running server's data.
            ConfigManager.WebServiceUrl = WebServicesStandIn.Start(out dataFile, lines) + "/GPSData_WebService.asmx";
        }

        static MemberEntity Member(uint uid)
        {
            // Find returns null for an ID not in the list, which Member(1004) relies on.
            return dataManager.MemberList.Find(m => m.MemberId == uid);
        }

        [Fact]
        public void LastPositionsFillTheMembersThatHaveOne()
        {
            StandIn("gps|1001|2024-03-03 14:00:00|116.404000|39.915000",
                "gps|1001|2024-03-03 14:05:00|116.410500|39.918200",
                "gps|1002|2024-03-03 14:02:00|116.397400|39.908700",
                "gps|1004|2024-03-03 14:03:00|116.300000|39.900000");

            // 1003 has no line and 1004 is no member, so only 1001 and 1002 come back; OrderBy
            // drops any order in the result.
            Assert.Equal(new uint[] { 1001, 1002 }, dataManager.GetLastGPSData(new List<int> { 1001, 1002, 1003, 1004 }).OrderBy(x => x));
            // 1001 has two lines, and the later one supplies longitude, latitude and time.
            Assert.Equal(116.4105, Member(1001).BD_Lng);
            Assert.Equal(39.9182, Member(1001).BD_Lat);
            Assert.Equal(new DateTime(2024, 3, 3, 14, 5, 0), Member(1001).GpsTime);
            Assert.Equal(116.3974, Member(1002).BD_Lng);
            // 1003 got no position, so its longitude stays at the default 0.
            Assert.Equal(0, Member(1003).BD_Lng);
            Assert.Null(Member(1004));

            // The map asks for the members it shows.
            DateTime served;
            // 1003 has no position, so the map gets only 1001 and 1002.
            Assert.Equal(new[] { 1001, 1002 }, dataManager.GetMapUsers(new List<uint> { 1001, 1002, 1003 }, DateTime.Now, out served).Select(u => u.UID).OrderBy(x => x));
        }

        [Fact]
        public void ChangedPositionsAreTheOnlyOnesReturned()
        {
            StandIn("gps|1001|2024-03-03 14:00:00|116.404000|39.915000",
                "gps|1002|2024-03-03 14:02:00|116.397400|39.908700");
            bool ok;
            // The first call reports every member that has a position as changed.
            Assert.Equal(new uint[] { 1001, 1002 }, dataManager.GetLastGPSDataChange(out ok).OrderBy(x => x));
            Assert.True(ok);

            // The next call sees this line, so the server reads the file again per request.
            File.AppendAllLines(dataFile, new[] { "gps|1002|2024-03-03 14:06:00|116.398000|39.909000" });
            Assert.Equal(new uint[] { 1002 }, dataManager.GetLastGPSDataChange(out ok));
            Assert.True(ok);
            Assert.Equal(116.398, Member(1002).BD_Lng);
            Assert.Equal(new DateTime(2024, 3, 3, 14, 6, 0), Member(1002).GpsTime);
            // With nothing new the list is empty but ok stays true, so empty alone does not mean
            // failure.
            Assert.Empty(dataManager.GetLastGPSDataChange(out ok));
            Assert.True(ok);

            // No service: nothing changes and the caller is told.
            ConfigManager.WebServiceUrl = "http://127.0.0.1:1/GPSData_WebService.asmx";
            // Nothing answers on loopback port 1, and ok false is what tells that apart from no
            // change.
            Assert.Empty(dataManager.GetLastGPSDataChange(out ok));
            Assert.False(ok);
        }

        [Fact]
        public void HistoryIsThePointsInRangeInTimeOrder()
        {
            // Points are out of order, one lies past the range end and one belongs to 1002, so the
            // result must filter and sort.
            StandIn("gps|1001|2024-03-03 14:10:00|116.420000|39.920000",
                "gps|1001|2024-03-03 14:00:00|116.404000|39.915000",
                "gps|1001|2024-03-03 14:05:00|116.410500|39.918200",
                "gps|1001|2024-03-03 15:00:00|116.500000|39.950000",
                "gps|1002|2024-03-03 14:02:00|116.397400|39.908700");

            var points = dataManager.GetHistoryGPSData(1001, new DateTime(2024, 3, 3, 14, 0, 0), new DateTime(2024, 3, 3, 14, 30, 0));
            // Minute 0 equals the range start, so the start is included, and points come back
            // sorted by time.
            Assert.Equal(new[] { 0, 5, 10 }, points.Select(p => p.Time.Minute));
            Assert.All(points, p => Assert.Equal(1001, p.UID));
            Assert.Equal(new[] { 116.404, 116.4105, 116.42 }, points.Select(p => p.Lon));
        }
    }

    public class UpdateCheckTests
    {
        // Two stand-ins, one for each kind of console.
        [Fact]
        public void AnOldVersionGetsThePackageUrlAndTheCurrentOneNull()
        {
            string file;
            // Each version line gives an AppID, the current version and the package file name.
            string address = WebServicesStandIn.Start(out file, "version|Dispatch_release|1.0.1|update.zip", "version|DispatchDZ_release|2.0.0|dz.zip");
            // 1.0.0 is older than 1.0.1, so the URL is the address plus /pkg/ plus update.zip.
            Assert.Equal(address + "/pkg/update.zip", new ConfigManager().GetUpdateUrl(address, "1.0.0", "1"));
            // An equal version gets null, meaning no update.
            Assert.Null(new ConfigManager().GetUpdateUrl(address, "1.0.1", "1"));

            // The second kind of console asks under its own AppID.
            address = WebServicesStandIn.Start(out file, "version|Dispatch_release|1.0.1|update.zip", "version|DispatchDZ_release|2.0.0|dz.zip");
            // Kind "2" reads the DispatchDZ_release line, where 1.0.1 is older than 2.0.0, giving
            // dz.zip.
            Assert.Equal(address + "/pkg/dz.zip", new ConfigManager().GetUpdateUrl(address, "1.0.1", "2"));
        }
    }
}
