/*
 * Drives the Sirius XM interface module from both sides at once. As the touch panel, it sends CRPC
 * JSON-RPC calls on FROM_MEDIA_PLAYER and reads replies and events from TO_MEDIA_PLAYER. As the
 * guide engine, it types replies into GUIDEINFO$ and reads the requests the module writes to
 * SCROLLINFOREQUEST$. Every step goes through Do, which clears the record, sets inputs, settles
 * and keeps that step's outputs in last, so Requests, Event and Msg see only the latest step.
 * Start must run first: it builds the module, learns the instance names and registers the events
 * the tests read.
 */
using System.Collections.Generic;
using System.Linq;
using CrestronModule_SIRIUS_XM_CORE_3_INTERFACE_V1_0;
using Newtonsoft.Json.Linq;
using Satellite_Radio;
using Xunit;

namespace Tests
{
    // 003 + 004: the test plays the panel (CRPC on FROM/TO_MEDIA_PLAYER) and the guide engine
    // (GUIDEINFO$ in, SCROLLINFOREQUEST$ out). Object names are learnt from Crpc.GetObjects.
    public class SiriusXmInterfaceTests
    {
        private const string Channels = "5|24|0|1|10|Rock|Ch Ten|Art|Song|Comp\r5|24|4|2|20|Talk|Locked|||\r5|24|0|3|30|Pop|Thirty|A3|S3|\r5|50\r";
        private Harness h;
        private string P, M;
        /// <summary>
        /// Incremented by each Call, so Panel.Reply can pick out the reply to that call alone.
        /// </summary>
        private int id;
        /// <summary>
        /// last keeps the outputs of the most recent Do, and boot keeps those assigned while the
        /// module started.
        /// </summary>
        private List<string> last, boot;

        private void Start(bool tunerReady = true)
        {
            // Module id 5 prefixes every request and reply in these tests, and PIN 1234 is the one
            // the PIN prompts accept.
            h = new Harness(typeof(CrestronModuleClass_SIRIUS_XM_CORE_3_INTERFACE_V1_0), "MODULEID", "5", "PIN_IN_USE", "1234", "TUNER_IS_SIRIUS", "1");
            boot = h.Take();
            // Instance names are read from the GetObjects reply by object name rather than
            // assumed.
            var objects = Call("Crpc.GetObjects")["objects"]["object"];
            P = (string)objects.First(o => (string)o["name"] == "SiriusXM")["instanceName"];
            M = (string)objects.First(o => (string)o["name"] == "SiriusXMMenu")["instanceName"];
            // Events reach the panel only after registration; without it, Event and Msg find
            // nothing.
            foreach (string ev in new[] { "StateChanged", "StatusMsgChanged" })
                Call(P + ".RegisterEvent", "{\"ev\":\"" + ev + "\",\"handle\":\"p\"}");
            foreach (string ev in new[] { "StateChanged", "BusyChanged", "ListChanged" })
                Call(M + ".RegisterEvent", "{\"ev\":\"" + ev + "\",\"handle\":\"m\"}");
            // Left out, the menu stays in its downloading state.
            if (tunerReady)
                Do("TUNERREADY", "1");
        }

        private void OpenChannels()
        {
            Start();
            // Selecting the Channels row sends a count request; the count reply then triggers the
            // page request that Channels answers.
            Select(3);
            Do("GUIDEINFO$", "5|34|3|1\r", "GUIDEINFO$", Channels);
        }

        private void Do(params string[] pairs)
        {
            h.Take();
            // Settling lets delayed handlers finish, so their outputs land in this step's last
            // rather than in the next one.
            h.Set(pairs).Settle();
            last = h.Take();
        }

        private void Guide(string text) { Do("GUIDEINFO$", text); }

        private JToken Call(string method, string args = "{}")
        {
            // Each call is one end join on tag 01, and its reply comes back among this step's
            // TO_MEDIA_PLAYER assignments.
            Do("FROM_MEDIA_PLAYER", Panel.Call(++id, method, args));
            return Panel.Reply(Joins(), id)["result"];
        }

        private void Select(int item) { Call(M + ".Select", "{\"item\":" + item + "}"); }
        private void Hold(int item) { Call(M + ".PressAndHold", "{\"item\":" + item + "}"); }
        private void Answer(int button, string input = "") { Call(P + ".StatusMsgResponse", "{\"id\":" + button + ",\"userInput\":\"" + input + "\",\"state\":0}"); }
        private void DirectTune(string ch) { Call(P + ".DirectTune", "{\"band\":\"SAT\",\"frequency\":\"" + ch + "\"}"); }

        private string Rows(int item, int count)
        {
            // Each row becomes L1/L2 and rows are joined with ';', so an empty L2 leaves a
            // trailing slash.
            return string.Join(";", Call(M + ".GetData", "{\"item\":" + item + ",\"count\":" + count + "}").Select(r => r["L1"] + "/" + r["L2"]));
        }

        /// <summary>
        /// Substring(16) drops the "TO_MEDIA_PLAYER=" prefix that Take adds, just as 19 drops
        /// "SCROLLINFOREQUEST$=" below.
        /// </summary>
        private IEnumerable<string> Joins() { return last.Where(o => o.StartsWith("TO_MEDIA_PLAYER=")).Select(o => o.Substring(16)); }
        private List<string> Requests() { return last.Where(o => o.StartsWith("SCROLLINFOREQUEST$=")).Select(o => o.Substring(19)).ToList(); }
        /// <summary>
        /// Returns the last matching event of the step, or null when none was sent.
        /// </summary>
        private JToken Event(string obj, string ev) { return Panel.Events(Joins(), obj, ev).LastOrDefault(); }
        private JToken Msg() { return Event(P, "StatusMsgChanged"); }
        private string Items() { return string.Join(",", Msg()["textForItems"]); }

        [Fact]
        public void StartUpShowsDownloadingUntilTunerReadyThenMainMenu()
        {
            Start(false);
            // READY goes high during start-up even before the tuner is ready.
            Assert.Contains("READY=1", boot);
            Assert.Equal("Downloading Channel Guide/", Rows(1, 1));
            Select(1);
            Assert.Equal("Downloading Channel Guide...", (string)Msg()["text"]);
            // No guide request is sent while the guide is downloading.
            Assert.Empty(Requests());
            Do("TUNERREADY", "1");
            var state = Event(M, "StateChanged");
            Assert.Equal("Main Menu", (string)state["Title"]);
            Assert.Equal(3, (int)state["ItemCnt"]);
            Assert.False((bool)Msg()["show"]);
            Assert.Equal("Presets/;Categories/;Channels/", Rows(1, 3));
        }

        [Fact]
        public void ChannelsRowFetchesCountThenPageAndFillsTheMenu()
        {
            Start();
            Select(3);
            // The request carries module id 5, code 34 and empty arguments, and the menu stays
            // busy until the list arrives.
            Assert.Equal(new[] { "5|34|||\r" }, Requests());
            Assert.True((bool)Event(M, "BusyChanged")["on"]);
            Guide("5|34|3|1\r");
            // The count reply 5|34|3|1 leads to a page request for three rows from position 1.
            Assert.Equal(new[] { "5|24|3|1|\r" }, Requests());
            Guide(Channels);
            Assert.False((bool)Event(M, "BusyChanged")["on"]);
            var state = Event(M, "StateChanged");
            Assert.Equal("Channels", (string)state["Title"]);
            Assert.Equal(2, (int)state["Level"]);
            // L1 shows number and name, and L2 shows "artist - song" only where the row has them.
            Assert.Equal("10. Ch Ten/Art - Song;20. Locked/;30. Thirty/A3 - S3", Rows(1, 3));
            // replies for another module id or another list are dropped
            Do("GUIDEINFO$", "6|34|9|1\r", "GUIDEINFO$", "5|31|9\r");
            Assert.Empty(Requests());
            Call(M + ".Back");
            Assert.Equal("Main Menu", (string)Event(M, "StateChanged")["Title"]);
        }

        [Fact]
        public void CategoryDrillsIntoItsChannelsAndBackAndResetReturn()
        {
            Start();
            Select(2);
            // Categories follow the same count-then-page pattern, with codes 31 and 21.
            Assert.Equal(new[] { "5|31|||\r" }, Requests());
            Guide("5|31|2\r");
            Assert.Equal(new[] { "5|21|2|1|\r" }, Requests());
            Guide("5|21||1|3|Rock||||\r5|21||2|7|Jazz||||\r5|52\r");
            Assert.Equal("Rock/;Jazz/", Rows(1, 2));
            Select(2);
            // Selecting Jazz asks code 35 for category 7, and its count reply leads to a category
            // page with code 25.
            Assert.Equal(new[] { "5|35|7||\r" }, Requests());
            Guide("5|35|2|Jazz\r");
            Assert.Equal(new[] { "5|25|2|1|7\r" }, Requests());
            Guide("5|25|0|1|40|Jazz|Jazz A|X|Y|\r5|25|0|2|41|Jazz|Jazz B|||\r5|53\r");
            Assert.Equal(3, (int)Event(M, "StateChanged")["Level"]);
            Assert.Equal("40. Jazz A/X - Y;41. Jazz B/", Rows(1, 2));
            Call(M + ".Back");
            // Back from a category's channels requests the category count again instead of reusing
            // the loaded list.
            Assert.Equal(new[] { "5|31|||\r" }, Requests());
            Call(M + ".Reset");
            Assert.Equal("Main Menu", (string)Event(M, "StateChanged")["Title"]);
            Assert.Equal("Presets/;Categories/;Channels/", Rows(1, 3));
        }

        [Fact]
        public void LiveUpdatesRefreshLoadedRowsAndRaiseListChanged()
        {
            OpenChannels();
            // A broadcast line with id 0 updates the matching loaded row in place and raises
            // ListChanged for that row only.
            Guide("0|1|10|NewArt|NewSong|NewComp|0\r");
            var changed = Event(M, "ListChanged");
            Assert.Equal(1, (int)changed["item"]);
            Assert.Equal(1, (int)changed["count"]);
            Assert.Equal("10. Ch Ten/NewArt - NewSong", Rows(1, 1));
            // status bit 8 blanks the text in the channel list
            Guide("0|1|30|X|Y|Z|8\r");
            Assert.Equal("30. Thirty/ - ", Rows(3, 1));
            Call(M + ".Back");
            Guide("0|1|10|A|B|C|0\r");
            // With the channel list closed, updates raise no ListChanged.
            Assert.Null(Event(M, "ListChanged"));
        }

        [Fact]
        public void RowTunesOrAsksForPinWhenLockedEvenIfLockedAfterLoading()
        {
            OpenChannels();
            Select(1);
            // An unlocked row tunes at once with code 41.
            Assert.Equal(new[] { "5|41|10||\r" }, Requests());
            Select(2);
            // The locked row sends nothing and shows a PIN prompt offering Enter and Cancel.
            Assert.Empty(Requests());
            Assert.Equal("Enter PIN.", (string)Msg()["text"]);
            Assert.Equal("Enter,Cancel", Items());
            // Selecting rows while the prompt is up sends nothing.
            Select(1);
            Assert.Empty(Requests());
            Answer(1, "1111");
            // A wrong PIN keeps the prompt with a retry message; the right one tunes the locked
            // channel and hides the prompt.
            Assert.Equal("PIN is incorrect.  Please try again.", (string)Msg()["text"]);
            Assert.Empty(Requests());
            Answer(1, "1234");
            Assert.Equal(new[] { "5|41|20||\r" }, Requests());
            Assert.False((bool)Msg()["show"]);
            // Status 4 arriving after the list loaded locks channel 30 as well.
            Guide("0|1|30|A3|S3||4\r");
            Select(3);
            Assert.Empty(Requests());
            Assert.Equal("Enter PIN.", (string)Msg()["text"]);
            // Cancel hides the prompt and drops the pending channel, so a later correct PIN tunes
            // nothing.
            Answer(2);
            Assert.False((bool)Msg()["show"]);
            Answer(1, "1234");
            Assert.Empty(Requests());
        }

        [Fact]
        public void KeypadTuneSendsChannelAndLockedReplyAsksForPin()
        {
            Start();
            DirectTune("12");
            // Keypad entry sends code 36 with the channel.
            Assert.Equal(new[] { "5|36|12||\r" }, Requests());
            // An out-of-range number, non-numeric text and an empty entry are still answered true
            // but send no request.
            foreach (string ch in new[] { "300", "ab", "" })
            {
                DirectTune(ch);
                Assert.True((bool)Panel.Reply(Joins(), id)["result"]);
                Assert.Empty(Requests());
            }
            DirectTune("20");
            // A 0 reply to code 36 brings up the PIN prompt.
            Guide("5|36|0\r");
            Assert.Equal("Enter PIN.", (string)Msg()["text"]);
            Answer(1, "abc");
            Assert.Equal("PIN is incorrect.  Please try again.", (string)Msg()["text"]);
            Answer(1, "1234");
            // After the PIN, the channel is tuned with code 41.
            Assert.Equal(new[] { "5|41|20||\r" }, Requests());
        }

        [Fact]
        public void CountAbove255DrawsTheListAndLaterGuideRecordsStillApply()
        {
            Start();
            Select(3);
            // A count above 255 still lets the page reply draw the list and clear Busy.
            Guide("5|34|300|1\r");
            Guide(Channels);
            Assert.False((bool)Event(M, "BusyChanged")["on"]);
            // A later live update still reaches the first row.
            Guide("0|1|10|NewArt|NewSong|NewComp|0\r");
            Assert.Equal("10. Ch Ten/NewArt - NewSong;20. Locked/", Rows(1, 2));
        }

        [Fact]
        public void PressAndHoldSavesOrClearsAPresetAndReloadsThePresets()
        {
            Start();
            Select(1);
            // Presets use code 32 for the count and 22 for the page.
            Assert.Equal(new[] { "5|32|||\r" }, Requests());
            Guide("5|32|3\r");
            Guide("5|22|0|1|10|Rock|Ch Ten|A|S|\r5|22|0|2|0||Preset 2|||\r5|22|4|3|20|Talk|Locked|||\r5|54\r");
            Assert.Equal("1. Ch Ten/A - S;2. Preset 2/;3. Locked/", Rows(1, 3));
            // Selecting the empty preset sends nothing.
            Select(2);
            Assert.Empty(Requests());
            // Holding an empty preset offers only Save and Cancel.
            Hold(2);
            Assert.Equal("Save,Cancel", Items());
            Answer(1);
            // Save sends code 42 for slot 2, and the 5|10 confirmation then reloads the presets.
            Assert.Equal(new[] { "5|42|2||\r" }, Requests());
            Assert.False((bool)Msg()["show"]);
            Guide("5|10\r");
            Assert.Equal(new[] { "5|32|||\r" }, Requests());
            Guide("5|32|3\r");
            Guide("5|22|0|1|10|Rock|Ch Ten|A|S|\r5|22|0|2|30|Pop|Thirty|||\r5|22|4|3|20|Talk|Locked|||\r5|54\r");
            // Only the changed preset row raises ListChanged.
            Assert.Equal(2, (int)Event(M, "ListChanged")["item"]);
            Assert.Equal("2. Thirty/", Rows(2, 1));
            Hold(1);
            // A filled preset also offers Clear, which sends code 43.
            Assert.Equal("Save,Clear,Cancel", Items());
            Answer(2);
            Assert.Equal(new[] { "5|43|1||\r" }, Requests());
        }

        [Fact]
        public void TransportActionsPulseTheirOutputs()
        {
            Start();
            // Each entry pairs a method name with the output it pulses, separated by a space.
            foreach (var a in new[] { "TuneUp TUNE_UP", "TuneDown TUNE_DOWN", "NextPreset NEXT_PRESET", "PreviousPreset PREVIOUS_PRESET", "NextCategory CATEGORY_UP", "PreviousCategory CATEGORY_DOWN" })
            {
                string[] p = a.Split(' ');
                Call(P + "." + p[0]);
                // Each output goes 1 then 0 within the step.
                Assert.Equal(new[] { p[1] + "=1", p[1] + "=0" }, last.Where(o => o.StartsWith(p[1] + "=")));
            }
        }

        [Fact]
        public void NowPlayingReachesThePanelAsTextLines()
        {
            Start();
            // After the text inputs and the NOW_PLAYING_INFO_CHANGED pulse, StateChanged lists
            // song, "number - name", artist, category and composer.
            Do("CURRENTCHANNELNUMBER", "20", "CURRENTCHANNELNAME", "Talk Now", "CURRENTSONG", "Song X", "CURRENTARTIST", "Artist Y",
               "CURRENTCHANNELCATEGORY", "Talk", "CURRENTCOMPOSER", "Comp Z", "NOW_PLAYING_INFO_CHANGED", "1", "NOW_PLAYING_INFO_CHANGED", "0");
            Assert.Equal("Song X,20 - Talk Now,Artist Y,Talk,Comp Z", string.Join(",", Event(P, "StateChanged")["TextLines"]));
            // With number and name emptied, cycling TUNERREADY republishes the lines with the
            // second one empty.
            Do("CURRENTCHANNELNUMBER", "", "CURRENTCHANNELNAME", "", "TUNERREADY", "0", "TUNERREADY", "1");
            Assert.Equal("Song X,,Artist Y,Talk,Comp Z", string.Join(",", Event(P, "StateChanged")["TextLines"]));
        }

        [Fact]
        public void StatusButtonsWithGapsArePackedSoTheAnswerNamesTheRightButton()
        {
            // Uses the SiriusXM class directly, capturing ClearPresetSplus instead of a module
            // output.
            var player = new SiriusXM();
            int cleared = 0;
            player.ClearPresetSplus = n => cleared = n;
            // The empty labels are packed out, leaving Save and Clear, so answering button 2 means
            // Clear and clears the pending preset 4.
            player.AssignStatusMsgButtons("Save", "", "Clear", "", "");
            player.SavePresetPending = 1;
            player.PresetToSave = 4;
            player.StatusMsgResponse(2, "", 0);
            Assert.Equal(4, cleared);
            Assert.Equal(new[] { "Save", "Clear" }, player.StatusMsg.textForItems);
        }
    }
}
