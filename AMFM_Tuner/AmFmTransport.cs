/*
 * Presents an AM/FM tuner as a CRPC media player. Tuning, scanning, band select, preset cycling,
 * direct tune and status-message replies arrive as CRPC calls and are passed to delegates that the
 * local program assigns, while the generic transport commands throw ArgumentException. Initialize
 * must run first to size the string arrays and create Busy. Property setters, SetMetaData and
 * SetProviders record each change in one shared dictionary, which TriggerStateChangedEvent hands
 * to subscribers and then replaces. Status-message, busy and browse-context events are raised by
 * trigger methods the local program calls; some of these take int flags in which any nonzero value
 * means true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.CRPC;
using Crestron.CRPC.Common;
using Crestron.SimplSharp;

namespace AMFM_Tuner
{
    /// <summary>
    /// The CRPC attribute gives this class a fixed identifier, and the members tagged with
    /// CrpcMemberAttribute carry the names used over CRPC. The untagged public methods fill arrays
    /// and raise events for the local side.
    /// </summary>
    [CrpcObject("{98F02D15-B21E-4e9e-AF08-EB03C12DF6E4}")]
    public class AmFmTransport : IMediaPlayer
    {
        /// <summary>
        /// One lock shared by every instance, so two constructors running at once cannot read the
        /// same counter value.
        /// </summary>
        private static readonly XLockObject _sync = new XLockObject();
        /// <summary>
        /// Counts the instances created in this process; each constructor takes the current value
        /// and then increments it.
        /// </summary>
        private static int _nameGenerator;

        /// <summary>
        /// Set once in the constructor and never sent in state events.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Returned by GetMenu as the "instanceName" entry; it stays empty until the local program
        /// assigns it.
        /// </summary>
        public string AmFmListName = String.Empty;
        /// <summary>
        /// Pending changes, keyed by the CRPC property name. Each setter overwrites its own key, so
        /// a property appears at most once and holds its latest value. TriggerStateChangedEvent
        /// hands this dictionary to the event and replaces it with a new one.
        /// </summary>
        Dictionary<string, object> _changedProperties = new Dictionary<string, object>();
        private int _version;
        private int _instance;
        private string _language;
        private string[] _actionsSupported;
        private string[] _actionsAvailable;
        private string[] _propertiesSupported;
        private string _providerName;
        private int _playerIcon;
        private string _playerName;
        private string _streamState;
        private string _mediaType;
        private string[] _textLines;
        private string[] _band;
        /// <summary>
        /// Starts with one slot, so SetStatusMsgItems(0, ...) works before SetButtonCount is ever
        /// called.
        /// </summary>
        private string[] _itemText = new String[1];

        public AmFmTransport()
        {
            using (new XLock(_sync))
            {
                // The {0:00} format pads to two digits: the first instance is "AmFmTransport-00"
                // and the twelfth is "AmFmTransport-11". From the 101st instance the number grows
                // to three digits, for example "AmFmTransport-100".
                Name = String.Format("AmFmTransport-{0:00}", _nameGenerator++);
            }
        }

        #region Delegates

        /// <summary>
        /// Callbacks into the local program, one per tuner action. The CRPC command methods invoke
        /// them without a null check, so each must be assigned before its command arrives.
        /// </summary>
        private DelegateFnString _bandSelect;
        private DelegateFn2Strings _directTune;
        private DelegateFnNoParams _tuneUp;
        private DelegateFnNoParams _tuneDown;
        private DelegateFnNoParams _scanUp;
        private DelegateFnNoParams _scanDown;
        private DelegateFnInt _cyclePreset;
        private DelegateFnInt _savePreset;
        private DelegateFnInt _recallPreset;
        private DelegateFnInt _clearPreset;
        /// <summary>
        /// Receives the id, user input and state given to StatusMsgResponse.
        /// </summary>
        private DelegateFnIntStringInt _statusMsgResponse;


        /// <summary>
        /// Plain wrappers over the fields above; assigning null removes the callback.
        /// </summary>
        public DelegateFnString d_BandSelect
        {
            get { return _bandSelect; }
            set { _bandSelect = value; }
        }

        public DelegateFn2Strings d_DirectTune
        {
            get { return _directTune; }
            set { _directTune = value; }
        }

        public DelegateFnNoParams d_TuneUp
        {
            get { return _tuneUp; }
            set { _tuneUp = value; }
        }
        public DelegateFnNoParams d_TuneDown
        {
            get { return _tuneDown; }
            set { _tuneDown = value; }
        }
        public DelegateFnNoParams d_ScanUp
        {
            get { return _scanUp; }
            set { _scanUp = value; }
        }

        public DelegateFnNoParams d_ScanDown
        {
            get { return _scanDown; }
            set { _scanDown = value; }
        }
        #endregion

        #region Simpl# class members
        /// <summary>
        /// NextPreset calls this with +1 and PreviousPreset calls it with -1.
        /// </summary>
        public DelegateFnInt d_CyclePreset
        {
            get { return _cyclePreset; }
            set { _cyclePreset = value; }
        }
        public DelegateFnInt d_SavePreset
        {
            get { return _savePreset; }
            set { _savePreset = value; }
        }
        public DelegateFnInt d_RecallPreset
        {
            get { return _recallPreset; }
            set { _recallPreset = value; }
        }
        public DelegateFnInt d_ClearPreset
        {
            get { return _clearPreset; }
            set { _clearPreset = value; }
        }

        public DelegateFnIntStringInt d_StatusMsgResponse
        {
            get { return _statusMsgResponse; }
            set { _statusMsgResponse = value; }
        }
        /// <summary>
        /// Must run before SetMetaData, SetProviders or any read of the string-array properties. It
        /// allocates each array at the given size and fills every slot with String.Empty, so no
        /// slot is null. Calling it again discards the earlier contents. The new arrays are not
        /// written to _changedProperties. A size of 0 gives an empty array, and a negative size
        /// throws OverflowException.
        /// </summary>
        public void Initialize(int psSize, int asSize, int aaSize, int tlSize, int bSize)
        {
            _propertiesSupported = new string[psSize];
            for (int i = 0; i < _propertiesSupported.Length; i++)
            {
                _propertiesSupported[i] = String.Empty;
            }
            _actionsSupported = new string[asSize];
            for (int i = 0; i < _actionsSupported.Length; i++)
            {
                _actionsSupported[i] = String.Empty;
            }
            _actionsAvailable = new string[aaSize];
            for (int i = 0; i < _actionsAvailable.Length; i++)
            {
                _actionsAvailable[i] = String.Empty;
            }
            _textLines = new string[tlSize];
            for (int i = 0; i < _textLines.Length; i++)
            {
                _textLines[i] = String.Empty;
            }
            _band = new string[bSize];
            for (int i = 0; i < _band.Length; i++)
            {
                _band[i] = String.Empty;
            }
            // Creates the object returned by the Busy property; before Initialize runs, Busy is
            // null.
            Busy = new MediaPlayerBusy();
        }
        #endregion

        #region Tuner Transport Control

        #region Command Functions

        /// <summary>
        /// The generic transport commands from here through QuickList never return. Each throws
        /// ArgumentException with a message naming the command, so the caller gets an exception
        /// rather than false.
        /// </summary>
        [CrpcMemberAttribute("Play")]
        public bool Play()
        {
            throw new ArgumentException("Play not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("PlayAll")]
        public bool PlayAll()
        {
            throw new ArgumentException("PlayAll (Transport) not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("Pause")]
        public bool Pause()
        {
            throw new ArgumentException("Pause not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("Stop")]
        public bool Stop()
        {
            throw new ArgumentException("Stop not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("Rewind")]
        public bool Rewind()
        {
            throw new ArgumentException("Rewiind not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("Ffwd")]
        public bool Ffwd()
        {
            throw new ArgumentException("Ffwd not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("NextTrack")]
        public bool NextTrack()
        {
            throw new ArgumentException("NextTrack not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("PreviousTrack")]
        public bool PreviousTrack()
        {
            throw new ArgumentException("Previous Track not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("NextCategory")]
        public bool NextCategory()
        {
            throw new ArgumentException("Next Category not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("PreviousCategory")]
        public bool PreviousCategory()
        {
            throw new ArgumentException("PreviousCategory not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("Shuffle")]
        public bool Shuffle()
        {
            throw new ArgumentException("Shuffle not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("Repeat")]
        public bool Repeat()
        {
            throw new ArgumentException("Repeat not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("ThumbsUp")]
        public bool ThumbsUp()
        {
            throw new ArgumentException("ThumbsUp not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("ThumbsDown")]
        public bool ThumbsDown()
        {
            throw new ArgumentException("ThumbsDown not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("BookmarkArtist")]
        public bool BookmarkArtist()
        {
            throw new ArgumentException("BookmarkArtist not supported by AMFM tuner");
        }
        [CrpcMemberAttribute("BookmarkTrack")]
        public bool BookmarkTrack()
        {
            throw new ArgumentException("BookmarkTrack not supported by AMFM tuner");
        }

        /// <summary>
        /// The id argument is never read before the throw.
        /// </summary>
        [CrpcMemberAttribute("Star")]
        public bool Star(int id)
        {
            throw new ArgumentException("Star rating not supported by AMFM tuner");
        }

        [CrpcMemberAttribute("QuickList")]
        public bool QuickList()
        {
            throw new ArgumentException("QuickList not supported by AMFM tuner");
        }
        //Tuner Transport Command functions specific to tuner
        [CrpcMemberAttribute("TuneUp")]
        public bool TuneUp()
        {
            // Each tuner command from here on passes the request to its delegate and returns true
            // once that delegate returns. The result does not tell whether the tuner actually
            // changed.
            d_TuneUp();
            return true;
        }
        [CrpcMemberAttribute("TuneDown")]
        public bool TuneDown()
        {
            d_TuneDown();
            return true;
        }
        [CrpcMemberAttribute("ScanUp")]
        public bool ScanUp()
        {
            d_ScanUp();
            return true;
        }
        [CrpcMemberAttribute("ScanDown")]
        public bool ScanDown()
        {
            d_ScanDown();
            return true;
        }
        /// <summary>
        /// Only a request for the opposite band is forwarded. ignore is true for any non-null band
        /// except the other one. Example: with ProviderName "AM", a band of "FM" or "fm" makes
        /// ignore false, so a busy event goes out and d_BandSelect runs, while "AM" or "Fm" is
        /// dropped. A null band also passes. True is returned in every case.
        /// </summary>
        [CrpcMemberAttribute("BandSelect")]
        public bool BandSelect(string band)
        {
            bool ignore = (band != null)
                && !((ProviderName == "AM") && ((band == "FM") || (band == "fm")))
                && !((ProviderName == "FM") && ((band == "AM") || (band == "am")));
            if (!ignore)
            {
                // The busy event is raised before the delegate runs, so subscribers hear it first.
                // The value 1 maps to on = true, and the timeout is 5 seconds.
                _TriggerBusyEvent(1, 5);
                d_BandSelect(new SimplSharpString(band));
            }
            return true;
        }
        [CrpcMemberAttribute("NextPreset")]
        public bool NextPreset()
        {
            d_CyclePreset(1);
            return true;
        }
        [CrpcMemberAttribute("PreviousPreset")]
        public bool PreviousPreset()
        {
            d_CyclePreset(-1);
            return true;
        }
        /// <summary>
        /// id and state are passed through unchanged; only userInput is wrapped in a
        /// SimplSharpString.
        /// </summary>
        [CrpcMemberAttribute("StatusMsgResponse")]
        public bool StatusMsgResponse(int id, string userInput, int state)
        {
            d_StatusMsgResponse(id, new SimplSharpString(userInput), state);
            return true;
        }
        /// <summary>
        /// Both values are passed on as strings, with no check here on their form.
        /// </summary>
        [CrpcMemberAttribute("DirectTune")]
        public bool DirectTune(string band, string frequency)
        {
            d_DirectTune(new SimplSharpString(band), new SimplSharpString(frequency));
            return true;
        }
        /// <summary>
        /// The uuid is not read. The method returns a one-entry dictionary mapping "instanceName"
        /// to AmFmListName, for example {"instanceName": ""} before that field is set.
        /// </summary>
        [CrpcMemberAttribute("GetMenu")]
        public Dictionary<string, string> GetMenu(string uuid)
        {
            var menu = new Dictionary<string, string>();
            menu.Add("instanceName", AmFmListName);
            return menu;
        }

        #endregion

        #region Command Properties

        /// <summary>
        /// Plain auto-properties. Setting them does not touch _changedProperties, so their values
        /// never go out through TriggerStateChangedEvent.
        /// </summary>
        [CrpcMemberAttribute("RewindSpeed")]
        public int RewindSpeed { get; set; }
        [CrpcMemberAttribute("FfwdSpeed")]
        public int FfwdSpeed { get; set; }
        #endregion

        #region Status Properties
        /// <summary>
        /// The status properties from here to Rating are plain storage too. Only the explicit
        /// setters further down, plus SetMetaData and SetProviders, feed the state event.
        /// </summary>
        [CrpcMemberAttribute("PlayerState")]
        public string PlayerState { get; set; }
        [CrpcMemberAttribute("Title")]
        public string Title { get; set; }
        [CrpcMemberAttribute("Artist")]
        public string Artist { get; set; }
        [CrpcMemberAttribute("Album")]
        public string Album { get; set; }
        [CrpcMemberAttribute("Genre")]
        public string Genre { get; set; }
        [CrpcMemberAttribute("Composer")]
        public string Composer { get; set; }
        [CrpcMemberAttribute("AlbumArtUrl")]
        public string AlbumArtUrl { get; set; }
        [CrpcMemberAttribute("StationName")]
        public string StationName { get; set; }
        [CrpcMemberAttribute("ElapsedSec")]
        public int ElapsedSec { get; set; }
        [CrpcMemberAttribute("TrackSec")]
        public int TrackSec { get; set; }
        [CrpcMemberAttribute("TrackNum")]
        public int TrackNum { get; set; }
        [CrpcMemberAttribute("TrackCnt")]
        public int TrackCnt { get; set; }
        [CrpcMemberAttribute("NextTitle")]
        public string NextTitle { get; set; }
        [CrpcMemberAttribute("ShuffleState")]
        public int ShuffleState { get; set; }
        [CrpcMemberAttribute("RepeatState")]
        public int RepeatState { get; set; }
        /// <summary>
        /// Setting this raises nothing; status messages are sent only through the trigger methods
        /// further down.
        /// </summary>
        [CrpcMemberAttribute("StatusMsg")]
        public MediaPlayerStatusMsg StatusMsg { get; set; }
        [CrpcMemberAttribute("Rating")]
        public int Rating { get; set; }
        #endregion

        #region Setter and Getter

        /// <summary>
        /// Each setter in this region stores the value, then records it under the property's own
        /// name. Any earlier pending value is removed first, because Dictionary.Add throws on a
        /// duplicate key. The entry is recorded even when the new value equals the old one, so
        /// assigning the same value again still sends it.
        /// </summary>
        [CrpcMemberAttribute("Version")]
        public int Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
                if (_changedProperties.Keys.Contains("Version")) _changedProperties.Remove("Version");
                _changedProperties.Add("Version", value);
            }
        }

        [CrpcMemberAttribute("Instance")]
        public int Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
                if (_changedProperties.Keys.Contains("Instance")) _changedProperties.Remove("Instance");
                _changedProperties.Add("Instance", value);
            }
        }
        [CrpcMemberAttribute("Language")]
        public string Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
                if (_changedProperties.Keys.Contains("Language")) _changedProperties.Remove("Language");
                _changedProperties.Add("Language", value);
            }
        }
        /// <summary>
        /// The array setters store the caller's array itself, so changes the caller makes to that
        /// array before the next state event show up in what is sent.
        /// </summary>
        [CrpcMemberAttribute("ActionsSupported")]
        public string[] ActionsSupported
        {
            get
            {
                return _actionsSupported;
            }
            set
            {
                _actionsSupported = value;
                if (_changedProperties.Keys.Contains("ActionsSupported")) _changedProperties.Remove("ActionsSupported");
                _changedProperties.Add("ActionsSupported", value);
            }
        }

        [CrpcMemberAttribute("ActionsAvailable")]
        public string[] ActionsAvailable
        {
            get
            {
                return _actionsAvailable;
            }
            set
            {
                _actionsAvailable = value;
                if (_changedProperties.Keys.Contains("ActionsAvailable")) _changedProperties.Remove("ActionsAvailable");
                _changedProperties.Add("ActionsAvailable", value);
            }
        }

        [CrpcMemberAttribute("PropertiesSupported")]
        public string[] PropertiesSupported
        {
            get
            {
                return _propertiesSupported;
            }
            set
            {
                _propertiesSupported = value;
                if (_changedProperties.Keys.Contains("PropertiesSupported")) _changedProperties.Remove("PropertiesSupported");
                _changedProperties.Add("PropertiesSupported", value);
            }
        }
        /// <summary>
        /// BandSelect compares this value, case-sensitively, against exactly "AM" and "FM".
        /// </summary>
        [CrpcMemberAttribute("ProviderName")]
        public string ProviderName
        {
            get
            {
                return _providerName;
            }
            set
            {
                _providerName = value;
                if (_changedProperties.Keys.Contains("ProviderName")) _changedProperties.Remove("ProviderName");
                _changedProperties.Add("ProviderName", value);
            }
        }
        [CrpcMemberAttribute("PlayerIcon")]
        public int PlayerIcon
        {
            get
            {
                return _playerIcon;
            }
            set
            {
                _playerIcon = value;
                if (_changedProperties.Keys.Contains("PlayerIcon")) _changedProperties.Remove("PlayerIcon");
                _changedProperties.Add("PlayerIcon", value);
            }
        }

        [CrpcMemberAttribute("PlayerName")]
        public string PlayerName
        {
            get
            {
                return _playerName;
            }
            set
            {
                _playerName = value;
                if (_changedProperties.Keys.Contains("PlayerName")) _changedProperties.Remove("PlayerName");
                _changedProperties.Add("PlayerName", value);
            }
        }
        [CrpcMemberAttribute("StreamState")]
        public string StreamState
        {
            get
            {
                return _streamState;
            }
            set
            {
                _streamState = value;
                if (_changedProperties.Keys.Contains("StreamState")) _changedProperties.Remove("StreamState");
                _changedProperties.Add("StreamState", value);
            }
        }
        [CrpcMemberAttribute("MediaType")]
        public string MediaType
        {
            get
            {
                return _mediaType;
            }
            set
            {
                _mediaType = value;
                if (_changedProperties.Keys.Contains("MediaType")) _changedProperties.Remove("MediaType");
                _changedProperties.Add("MediaType", value);
            }
        }

        /// <summary>
        /// Read-only and always true. With no setter, it never appears in a state event.
        /// </summary>
        [CrpcMemberAttribute("MediaReady")]
        public bool MediaReady
        {
            get
            {
                return true;//no buffering
            }
        }
        /// <summary>
        /// Has no setter; the lines change only through SetMetaData. The getter returns the live
        /// array, not a copy.
        /// </summary>
        [CrpcMemberAttribute("TextLines")]
        public string[] TextLines
        {
            get
            {
                return _textLines;
            }
        }
        /// <summary>
        /// index must lie between 0 and tlSize minus one from Initialize. The dictionary stores the
        /// array itself, not a copy, so later calls before the next state event also change the
        /// pending entry.
        /// </summary>
        public void SetMetaData(int index, string line)
        {
            this._textLines[index] = line;
            if (_changedProperties.Keys.Contains("TextLines")) _changedProperties.Remove("TextLines");
            _changedProperties.Add("TextLines", this._textLines);
        }
        /// <summary>
        /// Read-only, filled through SetProviders, and returned as the live array.
        /// </summary>
        [CrpcMemberAttribute("Band")]
        public string[] Band
        {
            get
            {
                return _band;
            }
        }

        /// <summary>
        /// index must lie between 0 and bSize minus one from Initialize; otherwise the write
        /// throws, or before Initialize it fails on the null array. As with SetMetaData, the
        /// pending "Band" entry is the array itself, so several calls before one state event all
        /// reach the same entry.
        /// </summary>
        public void SetProviders(int index, string provider)
        {
            this._band[index] = provider;
            if (_changedProperties.Keys.Contains("Band")) _changedProperties.Remove("Band");
            _changedProperties.Add("Band", this._band);
        }
        /// <summary>
        /// Replaced by Initialize. Assigning it does not record a change in _changedProperties.
        /// </summary>
        [CrpcMemberAttribute("Busy")]
        public MediaPlayerBusy Busy { get; set; }

        #endregion

        #region Events
        #region State Changed Event

        [CrpcMemberAttribute("StateChanged")]
        public event CrpcEventHandler<MediaPlayerStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Sends every property changed since the last call, and starts a new set before sending,
        /// so a change made while the event goes out waits for the next call. With no
        /// subscriber nothing is sent or cleared, so changes keep piling up until someone
        /// subscribes.
        /// </summary>
        public void TriggerStateChangedEvent()
        {
            if (StateChanged != null)
            {
                var evArgs = new MediaPlayerStateChangedEventArgs(_changedProperties);
                // A handler that throws is logged; the changes it was given are not resent.
                _changedProperties = new Dictionary<string, object>();

                try
                {
                    StateChanged(this, evArgs);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM Transport State Change Event");
                }
            }
        }

        #endregion

        #region Status Message Event

        /// <summary>
        /// Raised only by the two trigger methods below. Neither keeps the message, so nothing
        /// resends it later.
        /// </summary>
        [CrpcMemberAttribute("StatusMsgChanged")]
        public event CrpcEventHandler<MediaPlayerStatusMsgEventArgs> StatusMsgChanged;

        /// <summary>
        /// Takes the item texts as an argument and does not touch _itemText. With no subscriber the
        /// call does nothing. A handler that throws is logged without details, and the exception is
        /// swallowed.
        /// </summary>
        public void TriggerStatusMsgEvent(string text, int timeOutSec, string userInputRequired, string initialUserInput, 
            bool show, string[] textForItems, bool localExit)
        {
            if (StatusMsgChanged != null)
            {
                var evArgs = new MediaPlayerStatusMsgEventArgs(text, timeOutSec, userInputRequired, initialUserInput,
					show, textForItems, localExit);
                try
                {
                    StatusMsgChanged(this, evArgs);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM Status Message event");
                }
            }
        }

        /// <summary>
        /// Array.Resize keeps the existing texts up to the new count and leaves new slots null;
        /// going from one item to 3 gives [old, null, null]. A count of 0 gives an empty array, and
        /// a negative count throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetButtonCount(int count)
        {
            Array.Resize(ref this._itemText, count);
        }

        /// <summary>
        /// index must be below the count last given to SetButtonCount, or 1 if that was never called.
        /// </summary>
        public void SetStatusMsgItems(int index, string text)
        {
            this._itemText[index] = text;
        }

        /// <summary>
        /// Int-flag version: any nonzero ishow or ilocalExit means true, so 2 gives true and 0
        /// gives false. The item texts come from _itemText, which is filled beforehand with
        /// SetButtonCount and SetStatusMsgItems.
        /// </summary>
        public void _TriggerStatusMsgEvent(string text, int timeOutSec, string userInputRequired, string initialUserInput, 
            int ishow, int ilocalExit)
        {


            bool show = ishow == 0 ? false : true;
            bool localExit = ilocalExit == 0 ? false : true;
            if (StatusMsgChanged != null)
            {
                var evArgs = new MediaPlayerStatusMsgEventArgs(text, timeOutSec, userInputRequired, initialUserInput,
					show, this._itemText, localExit);
                try
                {
                    StatusMsgChanged(this, evArgs);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM State Change event");
                }
            }
        }

        #endregion

        #region Busy Event
        [CrpcMemberAttribute("BusyChanged")]
        public event CrpcEventHandler<MediaPlayerBusyEventArgs> BusyChanged;

        /// <summary>
        /// With no subscriber, nothing is sent. A handler exception is logged without its details
        /// and not rethrown.
        /// </summary>
        public void TriggerBusyEvent(bool on, int timeoutSec)
        {
            if (BusyChanged != null)
            {
                var evArgs = new MediaPlayerBusyEventArgs(on, timeoutSec);
                try
                {
                    BusyChanged(this, evArgs);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM Transport Busy event");
                }
            }
        }
        /// <summary>
        /// Works like TriggerBusyEvent, except that any nonzero ion means on and the log line
        /// includes the exception text. BandSelect calls this with (1, 5).
        /// </summary>
        public void _TriggerBusyEvent(int ion, int timeoutSec)
        {
            bool on = ion == 0 ? false : true;
            if (BusyChanged != null)
            {
                var evArgs = new MediaPlayerBusyEventArgs(on, timeoutSec);
                try
                {
                    BusyChanged(this, evArgs);
                }

                catch (Exception e)
                {
                    ErrorLog.Error(String.Format("_Failed AMFM Transport Busy event {0}", e));
                }
            }
        }
        #endregion

        #region State Changed By Browse Context
        [CrpcMemberAttribute("StateChangedByBrowseContext")]
        public event CrpcEventHandler<MediaPlayerStateChangedByBrowseContextEventArgs> StateChangedByBrowseContext;

        /// <summary>
        /// The instance value goes straight into the event args; it neither reads nor changes the
        /// Instance property or _changedProperties.
        /// </summary>
        public void TriggerStateChangedByBrowseContextEvent(int instance)
        {
            if (StateChangedByBrowseContext != null)
            {
                var evArgs = new MediaPlayerStateChangedByBrowseContextEventArgs(instance);

                try
                {
                    StateChangedByBrowseContext(this, evArgs);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM State Change by BrowseContext event");
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }



}
