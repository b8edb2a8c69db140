/*
 * Feeds tuner frames and guide requests into the guide engine module through a Harness, then
 * checks the pipe-separated replies on GUIDERESPONSE$ and the other outputs it assigns. Start
 * builds a powered engine with a fixed guide and clears the outputs of that setup. Each test then
 * adds frames through Frame and F and questions the guide through Ask. Ask clears the record
 * first, so only the replies to that one request come back. Numeric fields in frames are
 * hexadecimal, so "14" is channel 20 and "0A" is category 10, while requests and replies use
 * decimal.
 */
using System.Linq;
using CrestronModule_SIRIUS_GUIDE_ENGINE_V1_1_0;
using Xunit;

namespace Tests
{
    public class SiriusGuideEngineTests
    {
        // A tuner frame: STX, one byte, the type digit, CR-led fields, CR, ETX.
        private static string F(char type, params string[] fields)
        {
            // Several F results can be concatenated into one input, which delivers more than one
            // frame in a single assignment.
            return "\u0002S" + type + string.Concat(fields.Select(f => "\r" + f)) + "\r\u0003";
        }

        // Powered, with categories 1 Pop and 10 Rock; channels 20 (Pop), 26 and 27 (Rock, 27 skipped).
        private static Harness Start()
        {
            var h = new Harness(typeof(CrestronModuleClass_SIRIUS_GUIDE_ENGINE_V1_1_0));
            // Each frame goes in only after the module is idle from the previous one. The last
            // field of a type 1 frame is a status, and 8 on channel 27 keeps it out of the user
            // list.
            h.Set("POWERONFB", "1",
                "GUIDEINFO$", F('0', "01", "Pop") + F('0', "0A", "Rock"),
                "GUIDEINFO$", F('1', "14", "0", "Hits 1", "01", "0", "0"),
                "GUIDEINFO$", F('1', "1A", "0", "Classic Rock", "0A", "0", "0"),
                "GUIDEINFO$", F('1', "1B", "0", "Deep Cuts", "0A", "0", "8"));
            // Drops everything that start-up and the setup frames assigned, so a test's first Take
            // or Values sees only its own outputs.
            h.Take();
            return h;
        }

        private static string[] Ask(Harness h, string request)
        {
            // Emptying the record before the request means Values returns only the replies
            // produced while this request was handled.
            h.Take();
            // The request is one CR-ended line holding the caller's id, a request code and
            // argument fields; every reply line echoes the id and code.
            h.Set("GUIDEREQUEST$", request + "\r");
            // Reply lines keep their trailing CR on the output, so it is trimmed here and the
            // assertions compare bare text.
            return h.Values("GUIDERESPONSE$").Select(r => r.TrimEnd('\r')).ToArray();
        }

        private static void Frame(Harness h, string frame)
        {
            // The text goes straight to GUIDEINFO$, so partial or malformed frames can be fed as
            // well as whole ones.
            h.Set("GUIDEINFO$", frame);
        }

        [Fact]
        public void FramesBuildTheGuide()
        {
            var h = Start();
            Frame(h, F('2', "14", "0", "Song A", "Artist A", "Comp A"));
            // Gives channel 26 status 4, which appears as the third field of its full-list row
            // below.
            Frame(h, F('4', "1A", "4"));
            // This type 7 frame has no CR before its ETX, and its one field lands on
            // ACTIVATIONNUMBER$.
            h.Set("GUIDEINFO$", "\u0002S7\r123456\u0003");
            Assert.Equal("123456", h.Last("ACTIVATIONNUMBER$"));
            // Four rows from position 1 of the full list: the three channels in guide order, then
            // a padding row with 256 and no text, closed by 7|51. Only channel 20 carries song
            // text, from the type 2 frame.
            Assert.Equal(new[] { "7|23|0|1|20|Pop|Hits 1|Artist A|Song A|Comp A", "7|23|4|2|26|Rock|Classic Rock|||",
                "7|23|8|3|27|Rock|Deep Cuts|||", "7|23|0|4|256|||||", "7|51" }, Ask(h, "7|23|4|1|"));
        }

        [Fact]
        public void SongAndStatusFramesBroadcastNowPlaying()
        {
            var h = Start();
            Frame(h, F('2', "14", "0", "Song A", "Artist A", "Comp A"));
            // A song frame is broadcast at once with id 0, reordered as artist, song, composer,
            // followed by the status.
            Assert.Equal("0|1|20|Artist A|Song A|Comp A|0\r", h.Last("GUIDERESPONSE$"));
            Frame(h, F('4', "14", "0"));
            Assert.Equal("0|1|20|Artist A|Song A|Comp A|0\r", h.Last("GUIDERESPONSE$"));
            // Status 0 repeats the line unchanged, while status 4 broadcasts it with the three
            // text fields blank.
            Frame(h, F('4', "14", "4"));
            Assert.Equal("0|1|20||||4\r", h.Last("GUIDERESPONSE$"));
        }

        [Fact]
        public void CountRequestsAreAnswered()
        {
            var h = Start();
            // Channel 26 is second both in the two-channel user list and in the three-channel full
            // list, which the second fields of the 34 and 33 replies give.
            h.Set("CURRENTCHANNEL", "26");
            Assert.Equal(new[] { "1|31|2" }, Ask(h, "1|31|||"));
            Assert.Equal(new[] { "2|32|20" }, Ask(h, "2|32|||"));
            Assert.Equal(new[] { "3|33|3|2" }, Ask(h, "3|33|||"));
            Assert.Equal(new[] { "4|34|2|2" }, Ask(h, "4|34|||"));
            // Only channel 26 counts for Rock, because 27 is skipped.
            Assert.Equal(new[] { "5|35|1|Rock" }, Ask(h, "5|35|10||"));
            h.Set("CURRENTCHANNEL", "27"); // skipped: not in the user list, position falls back to 1
            Assert.Equal(new[] { "6|34|2|1" }, Ask(h, "6|34|||"));
        }

        [Fact]
        public void PagesArePaddedAndClosedByTheirEndCode()
        {
            var h = Start();
            // Preset 1 holds a channel in the guide and preset 2 one that is not, while preset 3
            // is never set.
            h.Set("PRESETIN[1]", "20", "PRESETIN[2]", "99");
            // A page request gives a row count and a first position. Two categories from position
            // 2 yield Rock and then one padding row, closed by 1|52.
            Assert.Equal(new[] { "1|21||1|10|Rock||||", "1|21||2|256|||||", "1|52" }, Ask(h, "1|21|2|2|"));
            // An unknown preset channel shows as channel 0 named Off Air, and an unset slot shows
            // as Preset plus its slot number.
            Assert.Equal(new[] { "2|22|0|1|20|Pop|Hits 1|||", "2|22|0|2|0||Off Air|||", "2|22|0|3|0||Preset 3|||", "2|54" },
                Ask(h, "2|22|3|1|"));
            // A first position past the end still yields one padding row before the end line.
            Assert.Equal(new[] { "3|23|0|1|256|||||", "3|51" }, Ask(h, "3|23|1|9|"));
            Assert.Equal(new[] { "4|24|0|1|20|Pop|Hits 1|||", "4|24|0|2|26|Rock|Classic Rock|||", "4|50" }, Ask(h, "4|24|2|1|"));
            // The fifth field filters by category: Rock's user list holds only 26, so the second
            // row pads.
            Assert.Equal(new[] { "5|25|0|1|26|Rock|Classic Rock|||", "5|25|0|2|256|||||", "5|53" }, Ask(h, "5|25|2|1|10"));
        }

        [Fact]
        public void TuneAndKeypadTuneRespectTheLock()
        {
            var h = Start();
            // Locks channel 26 with status 4.
            Frame(h, F('4', "1A", "4"));
            // Code 41 tunes even the locked channel.
            Ask(h, "1|41|27||");
            Assert.Equal(new[] { "27" }, h.Values("NEWCHANNEL").ToArray());
            // Code 36 refuses the locked channel with a 0 reply and leaves NEWCHANNEL unassigned.
            Assert.Equal(new[] { "2|36|0" }, Ask(h, "2|36|26||"));
            Assert.Empty(h.Values("NEWCHANNEL"));
            Ask(h, "3|36|20||");
            // The unlocked channel 20 is tuned by code 36.
            Assert.Equal(new[] { "20" }, h.Values("NEWCHANNEL").ToArray());
        }

        [Fact]
        public void PresetsRecallAndSaveOnMatchingFeedback()
        {
            var h = Start();
            // Recalling slot 3 shows as a pulse on its feedback, 1 then 0.
            Ask(h, "1|44|3||");
            Assert.Equal(new[] { "1", "0" }, h.Values("PRESETFB[3]").ToArray());
            Ask(h, "2|42|21||"); // no slot 21: nothing armed
            Assert.Empty(h.Values("PRESETMODEOUT"));
            // Code 42 arms a save of slot 7 and asks for mode 1 on PRESETMODEOUT; the save
            // completes only when PRESETMODEFB reports that mode.
            Ask(h, "5|42|7||");
            Assert.Equal("1", h.Last("PRESETMODEOUT"));
            h.Take();
            h.Set("PRESETMODEFB", "2"); // the other mode's feedback is ignored
            Assert.Empty(h.Take());
            h.Set("PRESETMODEFB", "1");
            // The matching feedback pulses the slot, clears the mode output and replies with the
            // saved request's id 5 and code 10.
            Assert.Equal(new[] { "PRESETFB[7]=1", "PRESETFB[7]=0", "PRESETMODEOUT=0", "GUIDERESPONSE$=5|10\r" }, h.Take());
            h.Set("PRESETMODEFB", "0", "PRESETMODEFB", "1"); // answered once only
            Assert.Empty(h.Take());
            // Code 43 uses mode 2 and is answered the same way, here with id 6.
            Ask(h, "6|43|8||");
            Assert.Equal("2", h.Last("PRESETMODEOUT"));
            h.Set("PRESETMODEFB", "2");
            Assert.Equal(new[] { "1", "0" }, h.Values("PRESETFB[8]").ToArray());
            Assert.Equal("6|10\r", h.Last("GUIDERESPONSE$"));
        }

        [Fact]
        public void ShowFullListPrintsAndClearEmptiesTheGuide()
        {
            var h = Start();
            // A rising edge prints the full list with three-digit numbers and statuses, then the
            // user list with category names.
            h.Set("SHOWFULLLIST", "1", "SHOWFULLLIST", "0");
            Assert.Contains("Full List Total = 3\r\nNumber = 020, Status = 000, Name = Hits 1\r\n", h.Printed);
            Assert.Contains("Number = 027, Status = 008, Name = Deep Cuts\r\nUser List Total = 2\r\n", h.Printed);
            Assert.Contains("Number = 26, Name = Classic Rock, Category = Rock\r\n", h.Printed);
            string printed = h.Printed;
            // Clearing empties categories and channels, so the counts read 0 and the position
            // falls back to 1.
            h.Set("CLEARPDTINFO", "1");
            Assert.Equal(new[] { "1|31|0" }, Ask(h, "1|31|||"));
            Assert.Equal(new[] { "2|33|0|1" }, Ask(h, "2|33|||"));
            h.Set("SHOWFULLLIST", "1");
            // With nothing loaded, the print input adds nothing to Printed.
            Assert.Equal(printed, h.Printed);
        }

        [Fact]
        public void ShowInputsPrintCategoriesChannelsAndACategoryRow()
        {
            var h = Start();
            // Each list input prints its list. SHOWCATEGORYCHANNELS prints the user-list channels
            // of the category number it is given.
            h.Set("SHOWCATLIST", "1", "SHOWCHANNELLIST", "1", "SHOWCATEGORYCHANNELS", "10", "SHOWCATEGORYCHANNELS", "60");
            Assert.StartsWith("Category List Total = 2\r\nNumber = 1, Name = Pop\r\nNumber = 10, Name = Rock\r\n"
                + "Channel List Total = 3\r\nNumber = 020, Status = 000, Category = 1, Name = Hits 1\r\n"
                + "Number = 026, Status = 000, Category = 10, Name = Classic Rock\r\n"
                + "Number = 027, Status = 008, Category = 10, Name = Deep Cuts\r\n"
                + "Category 10 Total = 1\r\nNumber = 26, Name = Classic Rock\r\nException in ", h.Printed);
            // The guide is left as it was by the print inputs.
            Assert.Equal(new[] { "1|31|2" }, Ask(h, "1|31|||"));
        }

        [Fact]
        public void RequestsWaitForPowerAndAreServedInOrder()
        {
            var h = Start();
            // With power off, requests are held rather than answered.
            h.Set("POWERONFB", "0");
            Assert.Empty(Ask(h, "1|31|||"));
            // Power on while POWERINGONFB is high still holds requests.
            h.Set("POWERONFB", "1", "POWERINGONFB", "1");
            Assert.Empty(Ask(h, "2|32|||"));
            h.Set("POWERINGONFB", "0");
            // Once powering-on clears, the held requests are answered in arrival order ahead of
            // the new one, so this Ask sees three replies.
            Assert.Equal(new[] { "1|31|2", "2|32|20", "3|31|2" }, Ask(h, "3|31|||"));
        }

        [Fact]
        public void StatusFramesListSkipAndDelistChannels()
        {
            var h = Start();
            Frame(h, F('4', "14", "8")); // skipped: full list only
            Assert.Equal(new[] { "1|24|0|1|26|Rock|Classic Rock|||", "1|50" }, Ask(h, "1|24|1|1|"));
            // Channel 20 leaves Pop's user count but still counts in the full total of 3.
            Assert.Equal(new[] { "2|35|0|Pop" }, Ask(h, "2|35|1||"));
            Assert.Equal(new[] { "3|33|3|1" }, Ask(h, "3|33|||"));
            Frame(h, F('4', "14", "0")); // back in the user list and its category
            Assert.Equal(new[] { "4|35|1|Pop" }, Ask(h, "4|35|1||"));
            Frame(h, F('4', "1A", "1")); // off the list: no blank row anywhere
            Assert.Equal(new[] { "5|24|0|1|20|Pop|Hits 1|||", "5|24|0|2|256|||||", "5|50" }, Ask(h, "5|24|2|1|"));
            Assert.Equal(new[] { "6|35|0|" }, Ask(h, "6|35|0||"));
            Assert.Equal(new[] { "7|35|0|Rock" }, Ask(h, "7|35|10||"));
            // The full total drops to 2 once 26 is off the list.
            Assert.Equal(new[] { "8|33|2|1" }, Ask(h, "8|33|||"));
        }

        [Fact]
        public void ChannelFramesSkipAndDelistChannels()
        {
            var h = Start();
            // Re-sending 26 in a channel frame with status 8 skips it just as a status frame does.
            Frame(h, F('1', "1A", "0", "Classic Rock", "0A", "0", "8"));
            Assert.Equal(new[] { "1|34|1|1" }, Ask(h, "1|34|||"));
            Assert.Equal(new[] { "2|35|0|Rock" }, Ask(h, "2|35|10||"));
            Assert.Equal(new[] { "3|33|3|1" }, Ask(h, "3|33|||"));
            // Status 2 in a channel frame delists 20, leaving a full total of 2 and an empty user
            // list.
            Frame(h, F('1', "14", "0", "Hits 1", "01", "0", "2"));
            Assert.Equal(new[] { "4|33|2|1" }, Ask(h, "4|33|||"));
            Assert.Equal(new[] { "5|34|0|1" }, Ask(h, "5|34|||"));
            Assert.Equal(new[] { "6|35|0|Pop" }, Ask(h, "6|35|1||"));
        }

        [Fact]
        public void ChannelFramesRefileDelistAndOutOfRangeCategories()
        {
            var h = Start();
            Frame(h, F('1', "1A", "0", "", "00", "0", "1")); // delisted without its category
            Frame(h, F('1', "14", "0", "Hits 1", "0A", "0", "0")); // re-filed from Pop to Rock
            Assert.Equal(new[] { "1|35|0|Pop" }, Ask(h, "1|35|1||"));
            Assert.Equal(new[] { "2|35|1|Rock" }, Ask(h, "2|35|10||"));
            // Category 40 hex (64) is rejected, so Far Out is filed nowhere, while channel 29
            // later in the same input still lands in Pop.
            Frame(h, F('1', "1C", "0", "Far Out", "40", "0", "8") + F('1', "1D", "0", "After", "01", "0", "0"));
            Assert.Equal(new[] { "3|35|1|Pop" }, Ask(h, "3|35|1||"));
        }

        [Fact]
        public void FramesAreParsedOnlyWhenWholeAndInRange()
        {
            var h = Start();
            Frame(h, "junk\u0003\u0002S0\r05\rJa"); // junk dropped, the partial frame waits
            // Counts are unchanged while the frame is incomplete.
            Assert.Equal(new[] { "1|31|2" }, Ask(h, "1|31|||"));
            // "zz" completes the waiting frame, so category 5 is named Jazz. Category 34 hex (52)
            // and channel EA hex (234) are dropped as out of range.
            Frame(h, "zz\r\u0003" + F('0', "34", "Too High") + F('1', "EA", "0", "Too High", "01", "0", "0"));
            // Re-sending 0A renames Rock, the empty name removes category 1 from the list, and
            // lowercase hex 1c (28) is accepted.
            Frame(h, F('0', "0A", "Rock Hits") + F('0', "01", "") + F('1', "1c", "0", "Lower", "0a", "0", "0"));
            Assert.Equal(new[] { "2|21||1|5|Jazz||||", "2|21||2|10|Rock Hits||||", "2|21||3|256|||||", "2|52" }, Ask(h, "2|21|3|1|"));
            Assert.Equal(new[] { "3|25|0|1|26|Rock Hits|Classic Rock|||", "3|25|0|2|28|Rock Hits|Lower|||", "3|53" }, Ask(h, "3|25|2|1|10"));
            // Channel 28 raises the full total to 4.
            Assert.Equal(new[] { "4|33|4|1" }, Ask(h, "4|33|||"));
        }
    }
}
