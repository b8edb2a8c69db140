/*
 * Runs the same xUnit theories against the v2.0 and v3.0 guide engine classes, plus one v3.0-only
 * fact for station icons. Each test wraps an engine type in a Harness, feeds framed guide records
 * and named inputs through Set, and checks named outputs through Last, Values and Printed. Guide
 * loads a fixed set of categories and channels and powers the engine on. Ask then sends one
 * pipe-separated request and collects the GUIDERESPONSE$ lines. Channel numbers in records are
 * hexadecimal text, so "1A" is channel 26.
 */
using System;
using System.Linq;
using Xunit;
using V2 = CrestronModule_C2N_TXM_GUIDE_ENGINE_V2_0.CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V2_0;
using V3 = CrestronModule_C2N_TXM_GUIDE_ENGINE_V3_0.CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V3_0;

namespace Tests
{
    /// <summary>The XM guide engines 007 (v2.0) and 008 (v3.0), driven as the host does.</summary>
    public class XmGuideEngineTests
    {
        /// <summary>
        /// Feeds each theory both engine types, so every expectation must hold for v2.0 and v3.0
        /// alike.
        /// </summary>
        public static TheoryData<Type> Both = new TheoryData<Type> { typeof(V2), typeof(V3) };

        /// <summary>
        /// Frames a record as STX, the code, CR, then the fields joined by CR, then ETX; R("00",
        /// "01", "Pop") gives "\x0200\r01\rPop\x03". With no fields, a CR still follows the code.
        /// </summary>
        private static string R(string code, params string[] f) { return "\x02" + code + "\r" + string.Join("\r", f) + "\x03"; }

        private static string Ch(string n, string sid, string title, string cat, string status)
        {
            // The fields after the title and category are "0", "S"+n, "A"+n and "100". Responses
            // later list the "A" value before the "S" value, as in "A1A|S1A" for channel 1A.
            return R("01", n, sid, title, cat, "0", "S" + n, "A" + n, "100", status);
        }

        /// <summary>Categories 1-3, the radio id channel 0, channels 20 and 26 and 28 (category 3),
        /// and 27 kept out of the user list (status bit 3); powered and ready.</summary>
        private static Harness Guide(Type t)
        {
            var h = new Harness(t);
            // Categories arrive in the order 01, 03, 02, yet the lists are expected in numeric
            // order. POWERONFB comes last, after the records are loaded.
            h.Set("GUIDEINFO$", R("00", "01", "Pop") + R("00", "03", "Classic Rock") + R("00", "02", "Country"),
                "GUIDEINFO$", Ch("0", "0", "RADIO ID:ABCD1234", "0", "0"),
                "GUIDEINFO$", Ch("14", "3", "Hits One", "1", "0") + Ch("1A", "F5", "Classic Vinyl", "3", "0"),
                "GUIDEINFO$", Ch("1B", "1FF", "Hidden", "3", "1") + Ch("1C", "1FE", "Deep Cuts", "3", "0"),
                "POWERONFB", "1");
            return h;
        }

        /// <summary>
        /// Take runs before the request is sent, and each returned response has its trailing CR
        /// trimmed.
        /// </summary>
        private static string[] Ask(Harness h, string request)
        {
            h.Take();
            h.Set("GUIDEREQUEST$", request + "\r");
            return h.Values("GUIDERESPONSE$").Select(s => s.TrimEnd('\r')).ToArray();
        }

        [Theory, MemberData(nameof(Both))]
        public void CategoryListAndChannelGuide(Type t)
        {
            var h = Guide(t);
            Assert.Equal("ABCD1234", h.Last("ACTIVATIONNUMBER$"));
            // Three categories are loaded, so the count request answers 3.
            Assert.Equal(new[] { "7|31|3" }, Ask(h, "7|31|0|0|0"));
            var rows = Ask(h, "7|21|4|1|0");
            Assert.StartsWith("7|21||1|1|Pop||||", rows[0]);
            Assert.StartsWith("7|21||2|2|Country||||", rows[1]);
            Assert.StartsWith("7|21||3|3|Classic Rock||||", rows[2]);
            // Asking for four rows when only three categories exist yields a fourth row with
            // number 256 and no name, followed by "7|52".
            Assert.StartsWith("7|21||4|256|||||", rows[3]);
            Assert.Equal("7|52", rows[4]);
            rows = Ask(h, "7|23|3|3|0");
            Assert.StartsWith("7|23|0|1|26|Classic Rock|Classic Vinyl|A1A|S1A|", rows[0]);
            // Channel 27 was filed with status "1" and is expected with flag 8 in the third field,
            // though still listed in the category guide.
            Assert.StartsWith("7|23|8|2|27|Classic Rock|Hidden|", rows[1]);
        }

        [Theory, MemberData(nameof(Both))]
        public void ShowInputsPrintCategoriesChannelsAndACategoryRow(Type t)
        {
            var h = Guide(t);
            // Category 40 is out of range, and its printout is expected to begin "Exception in".
            // The final Ask checks that requests are still answered afterwards.
            h.Set("SHOWCATLIST", "1", "SHOWCATEGORYCHANNELS", "3", "SHOWCATEGORYCHANNELS", "40", "SHOWCHANNELLIST", "1");
            Assert.StartsWith("Category List Total = 3\r\nNumber = 1, Name = Pop\r\nNumber = 2, Name = Country\r\n"
                + "Number = 3, Name = Classic Rock\r\nCategory 3 Total = 2\r\nNumber = 26, Name = Classic Vinyl\r\n"
                + "Number = 28, Name = Deep Cuts\r\nException in ", h.Printed);
            // The channel list total of 5 counts channel 0 and the hidden channel 27.
            Assert.Contains("Channel List Total = 5\r\nNumber = 000, Status = 000, Category = 0, Name = RADIO ID:ABCD1234\r\n"
                + "Number = 020, Status = 000, Category = 1, Name = Hits One\r\n", h.Printed);
            Assert.Equal(new[] { "7|31|3" }, Ask(h, "7|31|0|0|0"));
        }

        [Theory, MemberData(nameof(Both))]
        public void NowPlayingAndStatusAreBroadcast(Type t)
        {
            var h = Guide(t);
            h.Take();
            h.Set("GUIDEINFO$", R("02", "14", "0", "New Song", "New Artist", ""));
            // v2.0 is expected to broadcast the now-playing record at once. v3.0 is expected to
            // stay silent until CONTROL_OK is set.
            Assert.Equal(t == typeof(V2) ? 1 : 0, h.Values("GUIDERESPONSE$").Count);
            if (t == typeof(V3))
                h.Set("CONTROL_OK", "1");
            h.Take();
            h.Set("GUIDEINFO$", R("02", "14", "0", "New Song", "New Artist", ""), "GUIDEINFO$", R("04", "14", "100", "1"));
            // The song-then-artist record is broadcast as artist then song. Status record "04"
            // with fields "100" and "1" is broadcast as flag 8 for channel 20.
            Assert.Equal(new[] { "0|1|20|New Artist|New Song||0\r", "0|1|20||||8\r" }, h.Values("GUIDERESPONSE$"));
            // status bit 3 took channel 20 out of the user list and its category
            Assert.Equal(new[] { "7|34|3|1" }, Ask(h, "7|34|0|0|0"));
            // Pop held only channel 20, so its count falls to 0.
            Assert.Equal(new[] { "7|35|0|Pop" }, Ask(h, "7|35|1|0|0"));
        }

        [Theory, MemberData(nameof(Both))]
        public void TunedTextsPresetNamesAndSignals(Type t)
        {
            var h = new Harness(t);
            // Preset names start at code 10 for preset 1, so code 23 (35 - 16 + 1) is preset 20.
            // Signal values are hexadecimal: 4B is 75 and 1F is 31.
            h.Set("GUIDEINFO$", R("0A", "Name") + R("0B", "Cat") + R("0C", "Song") + R("0D", "Artist") + R("0E", "026") + R("0F", "Diag")
                + R("10", "First") + R("23", "Last") + R("32", "4B") + R("33", "1F"));
            Assert.Equal("Name", h.Last("TUNEDCHANNELNAMEOUT$"));
            Assert.Equal("Cat", h.Last("TUNEDCHANNELCATEGORYOUT$"));
            Assert.Equal("Song", h.Last("TUNEDCHANNELSONGOUT$"));
            Assert.Equal("Artist", h.Last("TUNEDCHANNELARTISTOUT$"));
            Assert.Equal("026", h.Last("TUNEDCHANNELNUMBEROUT$"));
            Assert.Equal("Diag", h.Last("DIAGNOSTICSTRINGOUT$"));
            Assert.Equal("First", h.Last("PRESETNAMEOUT$[1]"));
            Assert.Equal("Last", h.Last("PRESETNAMEOUT$[20]"));
            Assert.Equal("75", h.Last("SATSIGNALSTRENGTHOUT"));
            Assert.Equal("31", h.Last("REPSIGNALSTRENGTHOUT"));
        }

        [Theory, MemberData(nameof(Both))]
        public void CountAndPageRequestsAreAnswered(Type t)
        {
            var h = Guide(t);
            h.Set("CURRENTCHANNEL", "26");
            // The request answers 20 even with CURRENTCHANNEL at 26.
            Assert.Equal(new[] { "7|32|20" }, Ask(h, "7|32|0|0|0"));
            Assert.Equal(new[] { "7|33|5|3" }, Ask(h, "7|33|0|0|0"));
            // Hidden channel 27 is left out, which gives 4 user channels out of 5.
            Assert.Equal(new[] { "7|34|4|3" }, Ask(h, "7|34|0|0|0"));
            Assert.Equal(new[] { "7|35|2|Classic Rock" }, Ask(h, "7|35|3|0|0"));
            var rows = Ask(h, "7|24|2|3|0");
            Assert.StartsWith("7|24|0|1|26|", rows[0]);
            Assert.StartsWith("7|24|0|2|28|", rows[1]);
            Assert.Equal("7|50", rows[2]);
            rows = Ask(h, "7|25|3|1|3");
            Assert.StartsWith("7|25|0|1|26|", rows[0]);
            Assert.StartsWith("7|25|0|2|28|", rows[1]);
            // Rows past the two channels of category 3 carry 256, and this page ends with "7|53".
            Assert.StartsWith("7|25|0|3|256|", rows[2]);
            Assert.Equal("7|53", rows[3]);
            Assert.Equal("7|51", Ask(h, "7|23|1|1|0").Last());
            // Preset 3 points at channel 99, which is not in the guide.
            h.Set("PRESETIN[1]", "20", "PRESETIN[3]", "99");
            rows = Ask(h, "7|22|3|1|0");
            Assert.StartsWith("7|22|0|1|20|Pop|Hits One|A14|S14|", rows[0]);
            // An unset preset is expected as "Preset 2", and preset 3 as "Off Air".
            Assert.StartsWith("7|22|0|2|0||Preset 2|||", rows[1]);
            Assert.StartsWith("7|22|0|3|0||Off Air|||", rows[2]);
            Assert.Equal("7|54", rows[3]);
        }

        [Theory, MemberData(nameof(Both))]
        public void TuneAndPresets(Type t)
        {
            var h = Guide(t);
            // The two tune requests 41 and 36 both emit NEWCHANNEL. Request 44 pulses PRESETFB[3]
            // 1 then 0.
            h.Set("GUIDEREQUEST$", "7|41|26|0|0\r", "GUIDEREQUEST$", "7|36|20|0|0\r", "GUIDEREQUEST$", "7|44|3|0|0\r",
                "GUIDEREQUEST$", "7|42|5|0|0\r", "PRESETMODEFB", "2");
            Assert.Equal(new[] { "26", "20" }, h.Values("NEWCHANNEL"));
            Assert.Equal(new[] { "1", "0" }, h.Values("PRESETFB[3]"));
            Assert.Equal("1", h.Last("PRESETMODEOUT"));
            // While PRESETMODEFB is 2, request 42 only drives PRESETMODEOUT to 1. The PRESETFB[5]
            // pulse waits until PRESETMODEFB reports 1.
            Assert.Empty(h.Values("PRESETFB[5]"));
            h.Set("PRESETMODEFB", "1");
            Assert.Equal(new[] { "1", "0" }, h.Values("PRESETFB[5]"));
            Assert.Equal("0", h.Last("PRESETMODEOUT"));
            Assert.Equal("7|10\r", h.Last("GUIDERESPONSE$"));
            // The reply carries the request's leading number, so an 8-prefixed request is answered
            // "8|10".
            h.Set("GUIDEREQUEST$", "8|43|6|0|0\r");
            Assert.Equal("2", h.Last("PRESETMODEOUT"));
            h.Set("PRESETMODEFB", "2");
            Assert.Equal(new[] { "1", "0" }, h.Values("PRESETFB[6]"));
            Assert.Equal("8|10\r", h.Last("GUIDERESPONSE$"));
        }

        [Theory, MemberData(nameof(Both))]
        public void FocusListHoldsTheSetPresets(Type t)
        {
            var h = new Harness(t);
            h.Set("PRESETIN[1]", "20", "PRESETIN[4]", "26", "GENERATEFOCUSLIST", "1");
            // Presets 20 and 26 appear as bytes 0x14 and 0x1A after the leading A0 byte, between
            // STX and ETX. Unset presets add nothing.
            Assert.Equal("\x02\xA0\x14\x1A\x03", h.Last("FOCUSLIST$"));
        }

        [Fact]
        public void StationIconFromSidTableOrCategoryKeywords()
        {
            var h = Guide(typeof(V3));
            h.Set("ACTIVECHANNELNUMBERIN$", "26", "ACTIVECHANNELNUMBERIN$", "27", "ACTIVECHANNELNUMBERIN$", "20",
                "ACTIVECHANNELNUMBERIN$", "0", "ACTIVECHANNELNUMBERIN$", "28");
            // Expected icons in tuning order are 26→165, 27→5, 20→33, 0→0 and 28→5.
            Assert.Equal(new[] { "165", "5", "33", "0", "5" }, h.Values("TUNED_CHANNEL_ICON"));
            // After a status record for channel 28 with fields "5" and "0" and then CONTROL_OK,
            // the tuned icon is expected to drop to 0. The row icons of categories 3 and 1 remain
            // 165 and 5.
            h.Set("GUIDEINFO$", R("04", "1C", "5", "0"), "CONTROL_OK", "1");
            Assert.Equal("0", h.Last("TUNED_CHANNEL_ICON"));
            Assert.EndsWith("|S1A|165|", Ask(h, "7|24|1|3|0")[0]);
            Assert.EndsWith("||||5|", Ask(h, "7|21|1|3|0")[0]);
        }

        [Theory, MemberData(nameof(Both))]
        public void ClearedChannelLeavesItsCategory(Type t)
        {
            var h = Guide(t);
            // Channel 26 is refiled with blank text and category 5, and channel 28 gets a status
            // record. Both are expected to leave category 3, emptying it.
            h.Set("GUIDEINFO$", R("01", "1A", "", "", "", "", "", "", "5", "0"), "GUIDEINFO$", R("04", "1C", "5", "0"));
            Assert.Equal(new[] { "7|35|0|Classic Rock" }, Ask(h, "7|35|3|0|0"));
            Assert.StartsWith("7|25|0|1|256|", Ask(h, "7|25|1|1|3")[0]);
            Assert.Equal(new[] { "7|33|3|1" }, Ask(h, "7|33|0|0|0"));
        }

        [Theory, MemberData(nameof(Both))]
        public void RefiledBlankedAndOutOfRangeChannelsKeepCategoryRowsRight(Type t)
        {
            var h = Guide(t);
            // Channel 20 moves to category 3 and channel 26 is blanked into category 0. That
            // leaves Pop empty and Classic Rock holding 20 and 28.
            h.Set("GUIDEINFO$", Ch("14", "3", "Hits One", "3", "0"), "GUIDEINFO$", R("01", "1A", "", "", "", "", "", "", "0", "0"));
            Assert.Equal(new[] { "7|35|0|Pop" }, Ask(h, "7|35|1|0|0"));
            Assert.Equal(new[] { "7|35|2|Classic Rock" }, Ask(h, "7|35|3|0|0"));
            // Channel 29 names category 40, which is out of range, and channel 30 goes to Pop.
            // Only channel 30 is expected to change Pop's count.
            h.Set("GUIDEINFO$", Ch("1D", "7", "Far Out", "40", "0") + Ch("1E", "8", "After", "1", "0"));
            Assert.Equal(new[] { "7|35|1|Pop" }, Ask(h, "7|35|1|0|0"));
        }

        [Theory, MemberData(nameof(Both))]
        public void FramingAndReadinessGateRecordsAndRequests(Type t)
        {
            var h = new Harness(t);
            h.Set("CONCATENATESTRINGS", "1", "GUIDEINFO$", R("00", "01", "Dropped") + "\u0001abc00\r02\rJazz\x03",
                "CONCATENATESTRINGS", "0", "GUIDEINFO$", "\u0001abc00\r03\rDropped\x03" + R("00", "04", "Rock"),
                "POWERINGONFB", "1", "POWERONFB", "1", "GUIDEREQUEST$", "7|31|0|0|0\r", "GUIDEREQUEST$", "7|21|2|1|0\r");
            // Requests sent while POWERINGONFB is 1 get no response.
            Assert.Empty(h.Values("GUIDERESPONSE$"));
            // Clearing POWERINGONFB answers both queued 7-prefixed requests first, then the new
            // 8-prefixed one.
            var rows = Ask(h.Set("POWERINGONFB", "0"), "8|31|0|0|0");
            Assert.Equal("7|31|2", rows[0]);
            Assert.StartsWith("7|21||1|2|Jazz|", rows[1]);
            Assert.StartsWith("7|21||2|4|Rock|", rows[2]);
            Assert.Equal("8|31|2", rows.Last());
        }
    }
}
