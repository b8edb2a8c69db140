/*
 * Declares the two CRPC-marked interfaces a media source implements: IMediaPlayer for transport
 * commands and now-playing state, and IMenu for a list that is read in pages. It also declares the
 * plain classes their properties return. Each interface declares events typed by the argument
 * classes from the event file. The status-message and busy classes have the same fields as the
 * keys those argument classes put in their dictionaries, so a property value and its event
 * parameters can carry the same data.
 */
using System.Collections.Generic;

namespace Crestron.CRPC.Common
{
    /// <summary>
    /// A player a panel drives over CRPC: transport commands, now-playing state and its events.
    /// </summary>
    [CrpcInterface]
    public interface IMediaPlayer
    {
        bool Play();
        bool PlayAll();
        bool Pause();
        bool Stop();
        bool Rewind();
        bool Ffwd();
        bool NextTrack();
        bool PreviousTrack();
        bool NextPreset();
        bool PreviousPreset();
        bool TuneUp();
        bool TuneDown();
        bool ScanUp();
        bool ScanDown();
        bool NextCategory();
        bool PreviousCategory();
        bool BandSelect(string band);
        bool Shuffle();
        bool Repeat();
        bool ThumbsUp();
        bool ThumbsDown();
        bool BookmarkArtist();
        bool BookmarkTrack();
        bool Star(int id);
        bool QuickList();
        /// <summary>
        /// StatusMsgResponse takes the id, userInput and state as three separate arguments rather
        /// than as a MediaPlayerStatusMsg object.
        /// </summary>
        bool StatusMsgResponse(int id, string userInput, int state);
        bool DirectTune(string band, string frequency);
        Dictionary<string, string> GetMenu(string uuid);

        int Version { get; set; }
        int Instance { get; set; }
        string Language { get; set; }
        string[] ActionsSupported { get; set; }
        string[] ActionsAvailable { get; set; }
        string[] PropertiesSupported { get; set; }
        int RewindSpeed { get; set; }
        int FfwdSpeed { get; set; }
        string ProviderName { get; set; }
        string PlayerState { get; set; }
        int PlayerIcon { get; set; }
        string PlayerName { get; set; }
        string StreamState { get; set; }
        string MediaType { get; set; }
        string Title { get; set; }
        string Artist { get; set; }
        string Album { get; set; }
        string Genre { get; set; }
        string Composer { get; set; }
        string AlbumArtUrl { get; set; }
        string StationName { get; set; }
        int ElapsedSec { get; set; }
        int TrackSec { get; set; }
        int TrackNum { get; set; }
        int TrackCnt { get; set; }
        string NextTitle { get; set; }
        int ShuffleState { get; set; }
        int RepeatState { get; set; }
        /// <summary>
        /// MediaReady, TextLines and Band are get-only, unlike the other properties, so the
        /// interface gives no way to set them.
        /// </summary>
        bool MediaReady { get; }
        string[] TextLines { get; }
        string[] Band { get; }
        /// <summary>
        /// StatusMsg and Busy are objects whose fields mirror the keys built by
        /// MediaPlayerStatusMsgEventArgs and MediaPlayerBusyEventArgs.
        /// </summary>
        MediaPlayerStatusMsg StatusMsg { get; set; }
        MediaPlayerBusy Busy { get; set; }
        int Rating { get; set; }

        /// <summary>
        /// Each event is typed by its argument class, and that class's constructor fixes the
        /// parameter keys a subscriber receives.
        /// </summary>
        event CrpcEventHandler<MediaPlayerStateChangedEventArgs> StateChanged;
        event CrpcEventHandler<MediaPlayerStatusMsgEventArgs> StatusMsgChanged;
        event CrpcEventHandler<MediaPlayerBusyEventArgs> BusyChanged;
        event CrpcEventHandler<MediaPlayerStateChangedByBrowseContextEventArgs> StateChangedByBrowseContext;
    }

    /// <summary>
    /// A browsable list a panel pages through with GetData.
    /// </summary>
    [CrpcInterface]
    public interface IMenu
    {
        bool Reset();
        bool Select(int item);
        bool PressAndHold(int item);
        bool Back();
        /// <summary>
        /// Takes a starting item and a count, the same pair MenuUpdateEventArgs carries in its
        /// dictionary.
        /// </summary>
        MenuItem[] GetData(int item, int count);
        Dictionary<string, int> Find(string s);
        bool Create();
        bool PlayAll();

        int Version { get; set; }
        string Language { get; set; }
        int Instance { get; set; }
        string Title { get; set; }
        int ItemCnt { get; set; }
        string FindDesired { get; set; }
        string[] FindSupported { get; set; }
        /// <summary>
        /// FindAvailable is the only get-only member of IMenu.
        /// </summary>
        bool FindAvailable { get; }
        int Level { get; set; }
        string Sorted { get; set; }
        int MaxReqItems { get; set; }
        string[] ListSpecificFunctions { get; set; }
        MenuBusy Busy { get; set; }

        event CrpcEventHandler<MenuUpdateEventArgs> ListChanged;
        event CrpcEventHandler<MenuClearEventArgs> ClearChanged;
        event CrpcEventHandler<MenuBusyEventArgs> BusyChanged;
        event CrpcEventHandler<MenuStateChangedEventArgs> StateChanged;
    }

    /// <summary>
    /// The status message (dialog) a player shows on the panel.
    /// </summary>
    public class MediaPlayerStatusMsg
    {
        /// <summary>
        /// Fields are public and lowercase, matching the seven key names
        /// MediaPlayerStatusMsgEventArgs builds from the same values.
        /// </summary>
        public string text;
        public int timeoutSec;
        public string userInputRequired;
        public string initialUserInput;
        public bool show;
        public string[] textForItems;
        public bool localExit;
    }

    /// <summary>
    /// MediaPlayerBusy and MenuBusy have the same two fields, the same pair that
    /// MediaPlayerBusyEventArgs and MenuBusyEventArgs put in their dictionaries.
    /// </summary>
    public class MediaPlayerBusy
    {
        public bool on;
        public int timeoutSec;
    }

    public class MenuBusy
    {
        public bool on;
        public int timeoutSec;
    }

    /// <summary>
    /// One row of a menu: two text lines and an icon URL.
    /// </summary>
    public class MenuItem
    {
        public string L1;
        public string L2;
        public string URL;
    }
}
