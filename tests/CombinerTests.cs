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
    }
}
