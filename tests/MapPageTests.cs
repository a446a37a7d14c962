/*
 * Each test turns member lists into marker JSON through MapManager, and Run splices that JSON, the
 * Recorder script and a test script into the map page. Run then loads the result in headless
 * Chromium, reads back the DOM Chromium dumps, and returns the text the script wrote to the out
 * block, one entry per line. The Recorder is placed in the head so that it is in place before the
 * page's own script runs. Each assertion compares one of those lines: marker ids, classes and
 * pixel positions from markers(), the page's text, or the calls the page made on window.external.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using DataManager;
using Entity;
using IxtaTro.Json;
using Xunit;

namespace Tests
{
    // The GPS map page in headless Chromium (an 800x600 window), fed the JSON that MapManager
    // builds, with a window.external that records the calls the page makes back into UcGPSMap.
    public class MapPageTests
    {
        /// <summary>
        /// Resolved against the test assembly's base directory, so the page must be copied into the
        /// build output next to the tests.
        /// </summary>
        static readonly string Page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GPShtmldemo", "demo_2_1_0_4.html");

        /// <summary>
        /// Replaces window.external with functions that only push "name(args)" into calls, so the
        /// page's calls back into the host can be asserted as one joined string. markers() gives
        /// each .marker element as data-arrid, className, left and top, joined by "; ". json(id)
        /// reads a text/plain script block, and click dispatches a bubbling MouseEvent at the given
        /// client coordinates.
        /// </summary>
        const string Recorder = @"<script>
var calls = [];
window.external = {};
['MapCall', 'ConfigureUser', 'MemberInfo', 'allselected', 'delselected', 'setcenter'].forEach(function (n) {
    window.external[n] = function () { calls.push(n + '(' + [].join.call(arguments, ',') + ')'); };
});
function markers() {
    return [].map.call(document.querySelectorAll('.marker'), function (el) {
        return el.getAttribute('data-arrid') + ' ' + el.className + ' ' + el.style.left + ' ' + el.style.top;
    }).join('; ');
}
function json(id) { return document.getElementById(id).textContent; }
function click(el, type, x, y) { el.dispatchEvent(new MouseEvent(type, { bubbles: true, clientX: x, clientY: y })); }
</script>";

        // Zhang at the centre used below, Li 0.01 degrees north-east of him, Wang offline to the
        // south-west, Zhao registered but never shown; Zhang is selected.
        static List<MemberEntity> Members()
        {
            // SelectedMembers is static state. It is set before any JSON is built so that member
            // 1001 comes out selected, as the first marker of every test expects.
            dataManager.SelectedMembers = new List<uint> { 1001 };
            return new List<MemberEntity>
            {
                new MemberEntity { ArrId = 0, MemberId = 1001, MemberName = "张三", BD_Lng = 116.404, BD_Lat = 39.915, Online = true },
                new MemberEntity { ArrId = 1, MemberId = 1002, MemberName = "李四", BD_Lng = 116.414, BD_Lat = 39.925, Online = true },
                new MemberEntity { ArrId = 2, MemberId = 1003, MemberName = "王五", BD_Lng = 116.394, BD_Lat = 39.905 },
                new MemberEntity { ArrId = 3, MemberId = 1004, MemberName = "赵六", BD_Lng = 116.5, BD_Lat = 40.0, Online = true },
            };
        }

        static string Markers(List<MemberEntity> list)
        {
            // Returns ShowMarkerToString's result serialized to JSON text, ready to be placed in a
            // data block and read back by json(id).
            return JavaScriptConvert.SerializeObject(new MapManager().ShowMarkerToString(list));
        }

        // Loads the page from the build output, runs script after the page's own script with the
        // named JSON texts at hand, and returns the lines the script wrote with out().
        static string[] Run(Dictionary<string, string> jsons, string script)
        {
            // A fresh directory per run keeps the harness file and Chromium's profile apart from
            // other runs; Run deletes the whole directory once Chromium has exited.
            string dir = Path.Combine(Path.GetTempPath(), "mappage" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string data = "";
            foreach (var j in jsons)
            {
                // Blocks typed text/plain are not executed, so the JSON sits in the DOM as text
                // until json(id) hands it to the page's functions.
                data += "<script type=\"text/plain\" id=\"" + j.Key + "\">" + j.Value + "</script>\n";
            }
            // The data blocks, the out block and the test script go just before </body>, after the
            // page's own script, so every page function is defined before the test calls it.
            string html = File.ReadAllText(Page)
                .Replace("<head>", "<head>" + Recorder)
                .Replace("</body>", data + "<pre id=\"out\"></pre><script>function out(s) { document.getElementById('out').textContent += s + '\\n'; }\n" + script + "</script></body>");
            string harness = Path.Combine(dir, "harness.html");
            File.WriteAllText(harness, html);
            // --dump-dom writes the loaded DOM to standard output. The 800x600 window puts the map
            // centre at 400px, 300px, which the expected marker positions are measured from.
            var psi = new ProcessStartInfo("chromium-headless-shell", "--no-sandbox --disable-gpu --window-size=800,600 --user-data-dir=" + dir + "/profile --dump-dom " + new Uri(harness).AbsoluteUri)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var chromium = Process.Start(psi))
            {
                // Standard error is drained asynchronously so that Chromium cannot block on a full
                // error pipe while standard output is read to its end.
                chromium.ErrorDataReceived += (s, e) => { };
                chromium.BeginErrorReadLine();
                string dom = chromium.StandardOutput.ReadToEnd();
                chromium.WaitForExit();
                Directory.Delete(dir, true);
                // Singleline lets the lazy group span the newlines out() writes. If the script
                // fails before writing, the match fails and the whole DOM becomes the assertion
                // message.
                Match m = Regex.Match(dom, "<pre id=\"out\">(.*?)</pre>", RegexOptions.Singleline);
                Assert.True(m.Success, dom);
                // The dumped DOM escapes the text, so it is decoded first; splitting on newline
                // leaves one entry per out() call, plus an empty entry after the last one.
                return WebUtility.HtmlDecode(m.Groups[1].Value).Split('\n');
            }
        }

        [Fact]
        public void MembersAreDrawnMarkedAndMoved()
        {
            var members = Members();
            // "three" leaves out ArrId 3, so that member is registered by MapSaveMarker but never
            // shown.
            var jsons = new Dictionary<string, string> { { "all", Markers(members) }, { "three", Markers(members.GetRange(0, 3)) } };
            // The second member is moved 0.01 degrees further east only after "all" and "three"
            // are built, so just the "moved" JSON carries the new longitude.
            members[1].BD_Lng = 116.424;
            jsons.Add("moved", Markers(new List<MemberEntity> { members[1], members[3] }));
            string[] lines = Run(jsons, @"
MapSaveMarker(json('all'));
tomapcenter('{""lng"":116.404,""lat"":39.915,""level"":12}');
MapShowMarker(json('three'));
out(markers());
MapCallpointTrue('[1]'); MapSelectpointFalse('[0]'); MapMemberStateTrue('[2]'); MapUpdateMarker(json('moved')); clearAll();
out(markers());
MapSelectpointTrue('[2]'); MapCallpointFalse('[1]'); MapMemberStateFalse('[1]');
out(markers());
showSpotStar('dispatcher', 'secret');
out(markers());");
            // 256 * 2^12 / 360 pixels a degree: 0.01 degrees are 29 pixels.
            Assert.Equal("0 marker selected 400px 300px; 1 marker 429px 271px; 2 marker offline 371px 329px", lines[0]);
            // 116.424 - 116.404 = 0.02 degrees, which is 58 pixels, so the moved marker is at
            // 458px. ArrId 3 is in "moved" but still gets no marker, and clearAll() leaves the
            // markers in place.
            Assert.Equal("0 marker 400px 300px; 1 marker calling 458px 271px; 2 marker 371px 329px", lines[1]);
            Assert.Equal("0 marker 400px 300px; 1 marker offline 458px 271px; 2 marker selected 371px 329px", lines[2]);
            // The fourth line is empty because no .marker elements are left after showSpotStar.
            Assert.Equal("", lines[3]);
        }

        [Fact]
        public void CentreFollowsViewportAndTomapcenterAndIsReported()
        {
            var members = Members();
            string[] lines = Run(new Dictionary<string, string> { { "all", Markers(members) } }, @"
MapSaveMarker(json('all'));
MapShowMarker(json('all'));
GetViewport('[1001,1002]');
out(markers());
tomapcenter('{""lng"":""116.431179"",""lat"":""39.900781"",""level"":0}');
out(document.getElementById('info').textContent);
click(document.getElementById('map'), 'click', 400, 300);
getcenter();
click(document.getElementById('map'), 'click', 400, 300);
out(calls.join(' '));");
            // Zhang and Li sit symmetrically about the centre at the closest level that holds both.
            Assert.Matches("^0 marker selected (\\d+)px (\\d+)px; 1 marker (\\d+)px (\\d+)px; 2 marker offline -?\\d+px -?\\d+px; 3 marker", lines[0]);
            var m = Regex.Match(lines[0], "^0 marker selected (\\d+)px (\\d+)px; 1 marker (\\d+)px (\\d+)px");
            // Coordinates that sum to 800 and 600 mean the two markers mirror each other about the
            // 400px, 300px centre.
            Assert.Equal(800, int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[3].Value));
            Assert.Equal(600, int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[4].Value));
            // The horizontal gap must lie between a fifth and four fifths of the 800px width, so
            // the fitted level is neither too far out nor cut off.
            Assert.InRange(int.Parse(m.Groups[3].Value) - int.Parse(m.Groups[1].Value), 160, 640);
            // The coordinates passed to tomapcenter come back in the info text, followed by a
            // level of 16.
            Assert.Equal("116.431179, 39.900781  16", lines[1]);
            // Only one call is recorded: the click before getcenter() reports nothing, and the
            // click after it reports the centre that tomapcenter set.
            Assert.Equal("setcenter(116.431179,39.900781)", lines[2]);
        }

        [Fact]
        public void ClicksAndMenuCallBackIntoTheMap()
        {
            var members = Members();
            // The first click is on the already selected member 1001, so it deselects; the second
            // is on 1002, so it selects. Each context menu opens the menu, and its i-th entry runs
            // one action.
            string[] lines = Run(new Dictionary<string, string> { { "three", Markers(members.GetRange(0, 3)) } }, @"
MapSaveMarker(json('three'));
MapShowMarker(json('three'));
var m = document.querySelectorAll('.marker');
m[0].click();
m[1].click();
['call', 'audioOn', 'audioOff', 'info'].forEach(function (action, i) {
    click(m[1], 'contextmenu');
    out(document.getElementById('menu').style.display);
    document.querySelectorAll('#menu div')[i].click();
});
out(document.getElementById('menu').style.display);
SetColorStyle('blue');
out(document.body.className);
out(calls.join(' '));");
            // The menu is shown before each of the four choices and hidden after the last one;
            // SetColorStyle sets the body class.
            Assert.Equal(new[] { "block", "block", "block", "block", "none", "blue" }, new List<string>(lines).GetRange(0, 6));
            Assert.Equal("delselected(1001) allselected(1002) MapCall(1002) ConfigureUser(1002,true) ConfigureUser(1002,false) MemberInfo(1002)", lines[6]);
        }
    }
}
