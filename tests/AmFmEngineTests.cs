/*
 * Drives one AM/FM media player engine module through its CRPC JSON interface and its named inputs
 * and outputs. It checks the replies, events and pulsed outputs that come back. The AmFmEngine
 * fixture builds the module once with six band presets and reads the instance names of the
 * transport and list objects. It then registers three events and sets a current frequency, so one
 * StateChanged is recorded. xUnit shares this one fixture across every test in AmFmEngineTests, so
 * band, European and preset-cycle state carry over between tests. Each test therefore clears the
 * record and sets the band it needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CrestronModule_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>One 009 module per process run (CRPC is one service); presets 2, 4, 5 unused.</summary>
    public class AmFmEngine
    {
        /// <summary>
        /// Entry i is fed as BAND_PRESETS[i+1] before start-up, and GetData must hand these same
        /// six strings back in order.
        /// </summary>
        public static readonly string[] Presets = { "101.1", "Preset 2", "103.1", "Preset 4", "Preset 5", "106.1" };
        public readonly Harness H;
        /// <summary>
        /// Instance names read from Crpc.GetObjects; every method and event call is addressed as
        /// name.Method.
        /// </summary>
        public readonly string T, L;
        /// <summary>
        /// Objects is the raw object list from GetObjects; First is the StateChanged event raised
        /// when the constructor sets the frequency.
        /// </summary>
        public readonly JToken Objects, First;
        /// <summary>
        /// Request id counter, incremented before use, so the first id is 1 and each Send gets a
        /// new id for matching its reply.
        /// </summary>
        private int _id;

        public AmFmEngine()
        {
            // Pre-start inputs as name/value pairs: the preset count, the FM flag, then the
            // presets, e.g. index 0 gives "BAND_PRESETS[1]", "101.1".
            var before = new[] { "PRESETS_SUPPORTED", "6", "BAND_IS_FM", "1" }
                .Concat(Presets.SelectMany((p, i) => new[] { "BAND_PRESETS[" + (i + 1) + "]", p })).ToArray();
            H = new Harness(typeof(CrestronModuleClass_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2), before);
            // The directory is read first because the instance names it returns are needed by
            // every later call.
            Objects = Call("Crpc.GetObjects")["result"]["objects"]["object"];
            T = (string)Objects.Single(o => (string)o["name"] == "AmFmTransport")["instanceName"];
            L = (string)Objects.Single(o => (string)o["name"] == "AmFmList")["instanceName"];
            // Events are registered before the frequency input, so the StateChanged it causes is
            // among the recorded events that First reads.
            Call(T + ".RegisterEvent", "{\"ev\":\"StateChanged\",\"handle\":\"s\"}");
            Call(T + ".RegisterEvent", "{\"ev\":\"StatusMsgChanged\",\"handle\":\"m\"}");
            Call(L + ".RegisterEvent", "{\"ev\":\"ListChanged\",\"handle\":\"l\"}");
            H.Set("CURRENT_FREQUENCY$", "101.1");
            // Single fails fixture construction if setting the frequency produced no StateChanged
            // or more than one.
            First = Events(T, "StateChanged").Single();
        }

        /// <summary>
        /// Returns the id without waiting, so a test can change inputs before reading the reply
        /// with Reply(id).
        /// </summary>
        public int Send(string method, string p = "{}")
        {
            H.Set("FROM_CLIENT", Panel.Call(++_id, method, p));
            return _id;
        }

        public JObject Reply(int id) { return Panel.Reply(H.Values("TO_CLIENT"), id); }
        /// <summary>
        /// Call is Send followed at once by Reply for the same id.
        /// </summary>
        public JObject Call(string method, string p = "{}") { return Reply(Send(method, p)); }
        public List<JToken> Events(string obj, string ev) { return Panel.Events(H.Values("TO_CLIENT"), obj, ev); }

        /// <summary>Puts the tuner on a band (a push costs the 0.5 s state wait) and clears the record.</summary>
        public void Band(string am, string fm, string european = "0")
        {
            H.Set("BAND_IS_AM", am, "BAND_IS_FM", fm, "EUROPEAN", european);
            // Take drops the outputs this band change produced, so the caller sees only what its
            // own step causes.
            H.Take();
        }

        /// <summary>Sets inputs 30 ms apart, so each handler has run before the next, then settles.</summary>
        public void Burst(params string[] pairs)
        {
            // Expects an even count of name/value strings; each goes through Host.Set with a 30 ms
            // pause, and a single Settle follows the last one.
            for (int i = 0; i < pairs.Length; i += 2) { H.Host.Set(pairs[i], pairs[i + 1]); Thread.Sleep(30); }
            H.Settle();
        }
    }

    public class AmFmEngineTests : IClassFixture<AmFmEngine>
    {
        private readonly AmFmEngine m;
        /// <summary>
        /// The test class is created anew for each test while the fixture is shared, so clearing
        /// here removes outputs left by the constructor or an earlier test.
        /// </summary>
        public AmFmEngineTests(AmFmEngine engine) { m = engine; m.H.Take(); }

        [Fact]
        public void StartupRegistersBothObjectsAndAppliesTheEarlyBand()
        {
            // GetObjects lists the transport first and the list second, with these as their first
            // interfaces.
            Assert.Equal(new[] { "IMediaPlayer", "IMenu" }, m.Objects.Select(o => (string)o["interfaces"][0]));
            Assert.StartsWith("AmFmTransport-", m.T);
            Assert.StartsWith("AmFmList-", m.L);
            // First was raised under the pre-start BAND_IS_FM input, so its provider is FM before
            // any test changes band.
            Assert.Equal("FM", (string)m.First["ProviderName"]);
            Assert.Equal(new[] { "AM", "FM" }, m.First["Band"].Select(b => (string)b));
            Assert.Equal("101.1", (string)m.First["TextLines"][0]);
        }

        [Fact]
        public void TransportCommandsPulseTheirOutputs()
        {
            // Each entry pairs a transport method with the output it must pulse high then low.
            foreach (var c in new[] { "TuneUp:TUNE_UP", "TuneDown:TUNE_DOWN", "ScanUp:SCAN_UP", "ScanDown:SCAN_DOWN" })
            {
                var p = c.Split(':');
                Assert.True((bool)m.Call(m.T + "." + p[0])["result"]);
                m.H.Settle();
                Assert.Equal(new[] { "1", "0" }, m.H.Values(p[1]));
            }
        }

        [Fact]
        public void BandSelectPulsesBandOnlyOnARealChange()
        {
            // Starting on FM makes BandSelect FM no change, so BAND stays empty; lower-case "am"
            // still counts as AM and pulses.
            m.Band("0", "1");
            Assert.True((bool)m.Call(m.T + ".BandSelect", "{\"band\":\"FM\"}")["result"]);
            m.H.Settle();
            Assert.Empty(m.H.Values("BAND"));
            m.Call(m.T + ".BandSelect", "{\"band\":\"am\"}");
            m.H.Settle();
            Assert.Equal(new[] { "1", "0" }, m.H.Values("BAND"));
        }

        [Fact]
        public void DirectTuneScalesFmAndSwitchesBandFirst()
        {
            m.Band("0", "1");
            // Not European: 1011 is sent as 10110 and 1082 sends nothing; with EUROPEAN set, 9810
            // passes unchanged and 1011 sends nothing, leaving the two values asserted.
            m.Call(m.T + ".DirectTune", "{\"band\":\"fm\",\"frequency\":\"1011\"}");
            m.Call(m.T + ".DirectTune", "{\"band\":\"fm\",\"frequency\":\"1082\"}");
            m.H.Set("EUROPEAN", "1");
            m.Call(m.T + ".DirectTune", "{\"band\":\"fm\",\"frequency\":\"9810\"}");
            m.Call(m.T + ".DirectTune", "{\"band\":\"fm\",\"frequency\":\"1011\"}");
            Assert.Equal(new[] { "10110", "9810" }, m.H.Values("TUNE_FM"));
            Assert.Empty(m.H.Values("BAND"));
            // On FM, "AM" pulses BAND; the tuner reports AM during the half-second delay.
            int id = m.Send(m.T + ".DirectTune", "{\"band\":\"AM\",\"frequency\":\"1010\"}");
            m.H.Set("BAND_IS_FM", "0", "BAND_IS_AM", "1").Settle();
            // The reply is read only after Settle, by which time both the band pulse and TUNE_AM
            // have gone out.
            Assert.True((bool)m.Reply(id)["result"]);
            Assert.Equal(new[] { "1", "0" }, m.H.Values("BAND"));
            Assert.Equal(new[] { "1010" }, m.H.Values("TUNE_AM"));
        }

        [Fact]
        public void KeypadInputTunesOnTheCurrentBandOnly()
        {
            m.Band("1", "0", "1");
            // On European AM the keypad value 530 goes unchanged to TUNE_AM.
            m.Call(m.L + ".KeypadInput", "{\"input\":\"530\"}");
            Assert.Equal(new[] { "530" }, m.H.Values("TUNE_AM"));
            m.Band("0", "0", "1");  // no band reported: the European rule needs BAND_IS_FM
            m.Call(m.L + ".KeypadInput", "{\"input\":\"981\"}");
            // With no band flag, 981 is scaled by ten to 9810, as in the non-European FM rule.
            Assert.Equal(new[] { "9810" }, m.H.Values("TUNE_FM"));
            m.Band("0", "1", "1");
            // On European FM, 9810 passes unchanged and 981 sends nothing, so TUNE_FM holds one
            // value and no band switch happens.
            m.Call(m.L + ".KeypadInput", "{\"input\":\"9810\"}");
            m.Call(m.L + ".KeypadInput", "{\"input\":\"981\"}");
            Assert.Equal(new[] { "9810" }, m.H.Values("TUNE_FM"));
            Assert.Empty(m.H.Values("BAND"));
        }

        [Fact]
        public void PresetsRecallAndCycleOverUsedSlots()
        {
            m.Band("0", "1");
            // Selecting list item 3 recalls preset 3 and becomes the starting point of the cycle.
            m.Call(m.L + ".Select", "{\"item\":3}");
            m.Call(m.T + ".NextPreset");      // 4, 5 unused: 6
            m.Call(m.T + ".NextPreset");      // wraps to 1
            m.Call(m.T + ".PreviousPreset");  // wraps to 6
            m.Call(m.T + ".PreviousPreset");  // 5, 4 unused: 3
            // Trace: Select 3, next skips 4 and 5 to 6, next wraps to 1, previous wraps to 6,
            // previous skips 5 and 4 to 3.
            Assert.Equal(new[] { "3", "6", "1", "6", "3" }, m.H.Values("RECALL_PRESET"));
            m.Band("1", "0");                 // a new band starts the cycle over
            m.Call(m.T + ".NextPreset");
            // After the band change, NextPreset starts from slot 1 rather than stepping on from 3.
            Assert.Equal("1", m.H.Last("RECALL_PRESET"));
        }

        [Fact]
        public void PressAndHoldDialogSavesOrClears()
        {
            // Item 2 holds a placeholder, so its dialog offers Save and Cancel only; item 3 holds
            // a frequency and adds Clear.
            m.Call(m.L + ".PressAndHold", "{\"item\":2}");
            m.Call(m.T + ".StatusMsgResponse", "{\"id\":2,\"userInput\":\"\",\"state\":1}");  // Cancel on an unused slot
            m.Call(m.T + ".StatusMsgResponse", "{\"id\":1,\"userInput\":\"\",\"state\":0}");  // Save, dialog stays
            m.Call(m.L + ".PressAndHold", "{\"item\":3}");
            // Response ids are 1-based positions in textForItems: on item 3's dialog, id 2 is
            // Clear, giving CLEAR_PRESET 3.
            m.Call(m.T + ".StatusMsgResponse", "{\"id\":2,\"userInput\":\"\",\"state\":1}");
            var ev = m.Events(m.T, "StatusMsgChanged");
            // Four events: opened, closed by Cancel, reopened for item 3, closed by Clear; the
            // Save response adds none yet still saves item 2.
            Assert.Equal(new[] { "What would you like to do?", "", "What would you like to do?", "" }, ev.Select(e => (string)e["text"]));
            Assert.Equal(new[] { "Save", "Cancel" }, ev[0]["textForItems"].Select(t => (string)t));
            Assert.Equal(new[] { "Save", "Clear", "Cancel" }, ev[2]["textForItems"].Select(t => (string)t));
            Assert.Equal(new[] { "2" }, m.H.Values("SAVE_PRESET"));
            Assert.Equal(new[] { "3" }, m.H.Values("CLEAR_PRESET"));
        }

        [Fact]
        public void PresetChangesLeadToOneListChangedAndGetDataReturnsTheWindow()
        {
            // The same six presets are set again in a burst, and only one ListChanged covering
            // items 1 to 6 follows.
            m.Burst(AmFmEngine.Presets.SelectMany((p, i) => new[] { "BAND_PRESETS[" + (i + 1) + "]", p }).ToArray());
            var ch = m.Events(m.L, "ListChanged").Single();
            Assert.Equal(1, (int)ch["item"]);
            Assert.Equal(6, (int)ch["count"]);
            // rows(item, count) returns L1 of each row GetData gives for a 1-based window.
            Func<int, int, string[]> rows = (item, count) => m.Call(m.L + ".GetData",
                "{\"item\":" + item + ",\"count\":" + count + "}")["result"].Select(r => (string)r["L1"]).ToArray();
            Assert.Equal(AmFmEngine.Presets, rows(1, 6));
            Assert.Equal(new[] { "Preset 4", "Preset 5", "106.1" }, rows(4, 3));
            Assert.Equal(new[] { "Preset 2", "103.1" }, rows(2, 2));
            // Items 5 to 7 run past the sixth preset, so this window gets an error instead of
            // rows.
            Assert.NotNull(m.Call(m.L + ".GetData", "{\"item\":5,\"count\":3}")["error"]["code"]);
        }

        [Fact]
        public void NowPlayingInputsReachThePanelAsStateChanged()
        {
            m.Band("0", "1");
            m.H.Set("CURRENT_FREQUENCY$", "98.1");
            Assert.Equal("98.1", (string)m.Events(m.T, "StateChanged").Single()["TextLines"][0]);
            m.H.Take();
            // Four inputs arrive within about 120 ms, yet one StateChanged carries all of them.
            m.Burst("PROGRAM_SERVICE", "WXYZ", "RADIO_TEXT", "Song - Artist", "PROGRAM_TYPE", "Rock", "SCANNING", "1");
            var ev = m.Events(m.T, "StateChanged").Single();
            Assert.Equal(new[] { "98.1", "WXYZ", "Song - Artist", "Rock" }, ev["TextLines"].Select(t => (string)t));
            Assert.Equal("Scanning", (string)ev["StreamState"]);
            m.H.Take();
            m.Burst("SCANNING", "0", "BAND_IS_FM", "0", "BAND_IS_AM", "1");
            ev = m.Events(m.T, "StateChanged").Single();
            // Ending the scan sets StreamState to a single space, and the flags switch the
            // provider to AM in the same event.
            Assert.Equal(" ", (string)ev["StreamState"]);
            Assert.Equal("AM", (string)ev["ProviderName"]);
        }

        [Fact]
        public void AChangeWhileTheStateEventFiresIsReportedInTheNextOne()
        {
            bool armed = true;
            // Runs on the first StateChanged sent to the panel, changes PROGRAM_SERVICE once and
            // holds that send for 200 ms; armed keeps it from firing again.
            Action<string, string> late = (name, value) =>
            {
                if (!armed || name != "TO_CLIENT" || !value.Contains("StateChanged")) return;
                armed = false;
                m.H.Host.Set("PROGRAM_SERVICE", "LATE");
                Thread.Sleep(200);
            };
            m.H.Host.Output += late;
            m.H.Set("RADIO_TEXT", "Early");
            m.H.Host.Output -= late;
            var ev = m.Events(m.T, "StateChanged");
            Assert.Equal(2, ev.Count);
            Assert.Equal("LATE", (string)ev[1]["TextLines"][1]);
        }
    }
}
