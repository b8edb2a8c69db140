/*
 * Checks a now-playing combiner that merges power flags and three text inputs into one NOWPLAYING$
 * string of three marked segments. It also sets a separate output for each line and the transport.
 * The powering-up, downloading and powered-off states replace the line texts with fixed messages.
 */
using CrestronModule_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0;
using Xunit;

namespace Tests
{
    public class CombinerTests
    {
        private static Harness Start()
        {
            return new Harness(typeof(CrestronModuleClass_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0));
        }

        [Fact]
        public void PlayingLinesAreCombinedIntoMarkedSegments()
        {
            var h = Start();
            h.Set("POWERON", "1", "LINE1$", "Artist", "LINE2$", "Song", "TRANSPORT$", ">");
            Assert.Equal("\u001B!Artist\u001B\"Song\u001B#>", h.Last("NOWPLAYING$"));
            Assert.Equal("Artist", h.Last("NOWPLAYINGLINE1$"));
            Assert.Equal("Song", h.Last("NOWPLAYINGLINE2$"));
            Assert.Equal(">", h.Last("NOWPLAYINGTRANSPORT$"));
        }

        [Fact]
        public void PowerStatesWinInOrderAndEmptyLinesShowAsSpaces()
        {
            var h = Start();
            h.Set("POWERON", "1", "DOWNLOADINGGUIDE", "1");
            // Downloading replaces both lines while power is on, and an empty transport segment is
            // a single space.
            Assert.Equal("\u001B!Downloading\u001B\"Channel Lineup...\u001B# ", h.Last("NOWPLAYING$"));
            h.Set("POWERINGON", "1");
            Assert.Equal("Powering Up...", h.Last("NOWPLAYINGLINE1$"));
            h.Set("POWERINGON", "0", "POWERON", "0");
            Assert.Equal("\u001B!Powered Off\u001B\" \u001B# ", h.Last("NOWPLAYING$"));

            h.Set("POWERON", "1", "DOWNLOADINGGUIDE", "0", "TRANSPORT$", "||");
            // Empty lines show as a single space, and a TRANSPORT$ of "||" comes out as "|".
            Assert.Equal("\u001B! \u001B\" \u001B#|", h.Last("NOWPLAYING$"));
            Assert.Equal(" ", h.Last("NOWPLAYINGLINE1$"));
            Assert.Equal("|", h.Last("NOWPLAYINGTRANSPORT$"));
        }
    }
}
