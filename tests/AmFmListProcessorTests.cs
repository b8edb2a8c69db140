/*
 * Checks a list processor module that turns band, keypad and selection inputs into pipe-separated
 * SCROLLINFOREQUEST$ strings. It fills four scroll list output arrays from replies on GUIDEINFO$.
 * Each test builds its own module with module id 5 and page size 6, so every request begins with
 * 5. Replies with another leading id are ignored. Loaded starts the module on one band, feeds a
 * first reply and then discards the record, so the test sees only what its own inputs cause.
 */
using System.Collections.Generic;
using CrestronModule_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0;
using Xunit;

namespace Tests
{
    public class AmFmListProcessorTests
    {
        private const string Req = "SCROLLINFOREQUEST$";

        private static Harness Start(params string[] band)
        {
            // Pre-start inputs; the band is an optional name/value pair added after them, and
            // Start() with none leaves no band active.
            var pre = new List<string> { "MODULEID", "5", "SCROLLPAGESIZE", "6" };
            pre.AddRange(band);
            return new Harness(typeof(CrestronModuleClass_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0), pre.ToArray());
        }

        private static Harness Loaded(string band, string lines)
        {
            var h = Start(band, "1");
            h.Set("GUIDEINFO$", lines);
            h.Take();
            return h;
        }

        [Fact]
        public void StartUpAndRefreshLoadTheListOfTheActiveBand()
        {
            var h = Start("FMACTIVE", "1");
            // At start the active band alone causes one request; its reply then triggers a second
            // request that includes the page size 6.
            Assert.Equal(new[] { "5|22|||\r" }, h.Values(Req));
            h.Set("GUIDEINFO$", "5|22|37|\r");
            Assert.Equal("5|12|6|1|\r", h.Last(Req));
            h.Take();
            // REFRESH on AM repeats the same two-step exchange with AM's own codes, 21 and 11
            // instead of 22 and 12.
            h.Set("FMACTIVE", "0", "AMACTIVE", "1", "REFRESH", "1");
            h.Set("GUIDEINFO$", "5|21|37|\r");
            Assert.Equal(new[] { "5|21|||\r", "5|11|6|1|\r" }, h.Values(Req));
        }

        [Fact]
        public void ListLinesFillTheFourArraysFormattedByBand()
        {
            var h = Loaded("AMACTIVE", "");
            // Line "01" fills slot 1 of all four arrays; on AM, channel 0 shows the text field
            // instead, so slot 2 reads NEWS.
            h.Set("GUIDEINFO$", "5|11|01|1010|0|WINS|0|\r5|11|2|0|0|NEWS|0|\r");
            Assert.Equal(new[] { "SCROLLLISTINDEXOUT[1]=1", "SCROLLLISTCHANNELNUMBER[1]=1010", "SCROLLLISTINDEX$[1]=1",
                "SCROLLLISTCHANNELNUMBER$[1]=1010", "SCROLLLISTINDEXOUT[2]=2", "SCROLLLISTCHANNELNUMBER[2]=0",
                "SCROLLLISTINDEX$[2]=2", "SCROLLLISTCHANNELNUMBER$[2]=NEWS" }, h.Take());
            h = Loaded("FMACTIVE", "");
            h.Set("GUIDEINFO$", "5|12|01|10110|0|KISS|0|\r");
            // FM shows 10110 as 101.1, while FMI shows two decimals: 8805 as 88.05 and 10110 as
            // 101.10.
            Assert.Equal("101.1", h.Last("SCROLLLISTCHANNELNUMBER$[1]"));
            h.Set("FMACTIVE", "0", "FMIACTIVE", "1", "GUIDEINFO$", "5|12|03|8805|0|A|0|\r5|12|04|10110|0|B|0|\r");
            Assert.Equal("88.05", h.Last("SCROLLLISTCHANNELNUMBER$[3]"));
            Assert.Equal("101.10", h.Last("SCROLLLISTCHANNELNUMBER$[4]"));
        }

        [Fact]
        public void LineNumbersOutsideTheTwentySlotsAreDroppedAndLaterLinesStillLoad()
        {
            var h = Loaded("AMACTIVE", "");
            h.Set("GUIDEINFO$", "5|11|21|1010|0|W|0|\r5|11|00|1020|0|X|0|\r5|11|01|1030|0|Y|0|\r");
            h.Set("GUIDEINFO$", "5|11|02|1040|0|Z|0|\r");
            Assert.Equal("1030", h.Last("SCROLLLISTCHANNELNUMBER$[1]"));
            Assert.Equal("1040", h.Last("SCROLLLISTCHANNELNUMBER$[2]"));
            Assert.DoesNotContain("Exception", h.Printed);
        }

        [Fact]
        public void TouchedLineTunesAndPulsesChannelSelected()
        {
            var h = Loaded("AMACTIVE", "5|11|01|1010|0|WINS|0|\r");
            // Selecting a loaded line sends a request with its channel, then pulses
            // CHANNELSELECTED; on FM the code is 32 instead of 31.
            h.Set("SELECTEDLINE", "1");
            Assert.Equal(new[] { "SCROLLINFOREQUEST$=5|31|1010||\r", "CHANNELSELECTED=1", "CHANNELSELECTED=0" }, h.Take());
            h = Loaded("FMACTIVE", "5|12|02|10110|0|KISS|0|\r");
            h.Set("SELECTEDLINE", "2");
            Assert.Equal("5|32|10110||\r", h.Last(Req));
        }

        [Fact]
        public void EmptyOrTextLinesAndUnsetModeSelectNothing()
        {
            var h = Loaded("AMACTIVE", "5|11|01|0|0|NEWS|0|\r");
            h.Set("SELECTEDLINE", "1", "SELECTEDLINE", "2");
            Assert.Empty(h.Take());
            h = Start();
            // With no band active, refresh, selection, save and clear all produce no output.
            h.Set("REFRESH", "1", "SELECTEDLINE", "1", "PRESETTOSAVE", "1", "PRESETTOCLEAR", "1");
            Assert.Empty(h.Take());
        }

        [Fact]
        public void PresetsAreSavedAndClearedWithTheBandCode()
        {
            var h = Loaded("AMACTIVE", "");
            h.Set("PRESETTOSAVE", "2", "PRESETTOCLEAR", "3");
            Assert.Equal(new[] { "5|33|2||\r", "5|35|3||\r" }, h.Values(Req));
            h = Loaded("FMIACTIVE", "");
            h.Set("PRESETTOSAVE", "4", "PRESETTOCLEAR", "1");
            Assert.Equal(new[] { "5|34|4||\r", "5|36|1||\r" }, h.Values(Req));
        }

        [Fact]
        public void KeypadTunesOnlyWithinTheBandRange()
        {
            var h = Start();
            // Bounds are inclusive: AM takes 530 to 1711 and FM 8750 to 10801, and one step
            // outside either end is ignored.
            h.Set("KEYPADAMCHANNELREQUESTED", "529", "KEYPADAMCHANNELREQUESTED", "530", "KEYPADAMCHANNELREQUESTED", "1711",
                "KEYPADAMCHANNELREQUESTED", "1712", "KEYPADFMCHANNELREQUESTED", "8749", "KEYPADFMCHANNELREQUESTED", "8750",
                "KEYPADFMCHANNELREQUESTED", "10801", "KEYPADFMCHANNELREQUESTED", "10802");
            Assert.Equal(new[] { "5|23|530||\r", "5|23|1711||\r", "5|24|8750||\r", "5|24|10801||\r" }, h.Values(Req));
        }

        [Fact]
        public void BusyReplyRetriesThePageOneSecondLater()
        {
            var h = Loaded("FMACTIVE", "");
            // This two-line reply sends nothing at once; after Settle the page request is
            // repeated.
            h.Set("GUIDEINFO$", "5|1|\r5|2|\r");
            Assert.Empty(h.Values(Req));
            h.Settle();
            Assert.Equal(new[] { "5|12|6|1|\r" }, h.Values(Req));
        }

        [Fact]
        public void RepliesAreSplitOnReturnAndFilteredByIdAndMode()
        {
            var h = Loaded("AMACTIVE", "");
            // Lines with id 4, a 22 reply while on AM, and code 99 are dropped; the unterminated
            // "5|11|01|10" is held.
            h.Set("GUIDEINFO$", "4|11|01|1010|0|W|0|\r5|22|37|\r5|99|\r5|11|01|10");
            Assert.Empty(h.Take());
            // The held fragment joins this input's start to form a complete line with channel
            // 1010, and the 21 reply then asks for the page.
            h.Set("GUIDEINFO$", "10|0|W|0|\r5|21|12|\r");
            Assert.Equal("1010", h.Last("SCROLLLISTCHANNELNUMBER$[1]"));
            Assert.Equal(new[] { "5|11|6|1|\r" }, h.Values(Req));
        }
    }
}
