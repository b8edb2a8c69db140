/*
 * Exposes a satellite-radio player over CRPC. Remote action calls are forwarded to delegate
 * properties supplied by the SIMPL+ control logic, and that logic pushes state back through the
 * Set and Trigger methods. Changed properties collect in a dictionary keyed by property name.
 * TriggerStateChangedEvent sends that dictionary in one StateChanged event and then empties it, so
 * setters must run before the trigger. StatusMsgResponse reads the 1-based button id against the
 * compacted button labels, together with SavePresetPending or PinEntryPending, to decide which
 * delegate to call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp.Net.Http;
using Crestron.SimplSharp; 
using Crestron.SimplSharp.Net;
using Crestron.CRPC.Common;
using Crestron.CRPC;
using Crestron.SimplSharp.Reflection;
using Crestron.AppHelperClasses;

namespace Satellite_Radio
{
	/// <summary>
	/// Each forwarding action calls its delegate directly, so the matching delegate must be
	/// assigned before that action can be invoked.
	/// </summary>
	[CrpcObjectAttribute("74D17F3D-826C-4546-8E73-A3B1A66913EF")]
	public class SiriusXM : IMediaPlayer
	{
		
        
        /// <summary>
        /// Holds up to five status-message button labels, packed by AssignStatusMsgButtons so the
        /// non-empty ones come first. StatusMsgResponse reads it with id - 1, so button id 1 maps
        /// to slot 0.
        /// </summary>
        public StringCollection StatusMsgButton;

		/// <summary>
		/// Callbacks into the control logic, each invoked by the CRPC member of matching purpose;
		/// for example NextPreset calls NextPresetSplus, and NextCategory calls CategoryUpSplus.
		/// </summary>
		public DelegateFnNoParams NextPresetSplus {get;set;}
		public DelegateFnNoParams PreviousPresetSplus {get;set;}
		public DelegateFnNoParams TuneUpSplus {get;set;}
		public DelegateFnNoParams TuneDownSplus {get;set;}
		public DelegateFnNoParams CategoryUpSplus {get;set;}
		public DelegateFnNoParams CategoryDownSplus {get;set;}
		public DelegateFnNoParams PINEntryCanceledSplus {get;set;}
		public DelegateFnString UserInputSplus {get;set;}
		public DelegateFnInt SavePresetSplus {get;set;}
		public DelegateFnInt RecallPresetSplus {get;set;}
		public DelegateFnInt ClearPresetSplus {get;set;}
		public DelegateFnInt CheckPinSplus {get;set;}
		public DelegateFn2Strings DirectTuneSplus {get;set;}
		
		/// <summary>
		/// Only the value 1 counts as pending. StatusMsgResponse resets it to 0 when the reply is
		/// not a Save or Clear button, but leaves it set after Save or Clear.
		/// </summary>
		public int SavePresetPending {get;set;}
		/// <summary>
		/// Preset number handed to SavePresetSplus or ClearPresetSplus when a pending save dialog
		/// is answered.
		/// </summary>
		public int PresetToSave {get;set;}
		/// <summary>
		/// Only consulted when SavePresetPending is not 1, and nothing in this class resets it.
		/// </summary>
		public int PinEntryPending {get;set;}

		private bool _mediaReady = false;

        public string SiriusXMMenuName = String.Empty;

        /// <summary>
        /// Static, so one lock is shared by every instance and concurrent constructors cannot read
        /// the same _nameGenerator value.
        /// </summary>
        private static readonly XLockObject _sync = new XLockObject();

        public SiriusXM()
        {
            using (new XLock(_sync))
            {
                // The first instance is named SiriusXM-00 and the next SiriusXM-01; past 99 the
                // format simply widens to three digits.
                Name = string.Format("SiriusXM-{0:00}", _nameGenerator++);
            }
            _textLine = new StringCollection(5);
            this.StatusMsgButton = new StringCollection(5);
            StatusMsg = new MediaPlayerStatusMsg();
            // Replaced by TriggerStatusMsgEvent with an array sized to the current button count.
            StatusMsg.textForItems = new string[5];
            Busy = new MediaPlayerBusy();
        }

		/// <summary>
		/// Pending state changes keyed by property name, sent and emptied by
		/// TriggerStateChangedEvent.
		/// </summary>
		Dictionary<string, object> mediaplayerDictionary = new Dictionary<string, object>();
				
		/// <summary>
		/// Transport actions do nothing here: Play and PlayAll report true, while Pause through
		/// PreviousTrack report false.
		/// </summary>
		[CrpcMemberAttribute("Play")]
		public bool Play()
		{
            return true;
		}
		[CrpcMemberAttribute("PlayAll")]
		public bool PlayAll()
		{
            return true;
		}
		[CrpcMemberAttribute("Pause")]
		public bool Pause()
		{
            return false;
		}
		[CrpcMemberAttribute("Stop")]
		public bool Stop()
		{
            return false;
		}
		[CrpcMemberAttribute("Rewind")]
		public bool Rewind()
		{
            return false;
		}
		[CrpcMemberAttribute("Ffwd")]
		public bool Ffwd()
		{
            return false;
		}	
		
		[CrpcMemberAttribute("NextTrack")]
		public bool NextTrack()
		{
            return false;
		}
		
		[CrpcMemberAttribute("PreviousTrack")]
		public bool PreviousTrack()
		{
            return false;
		}
		
		/// <summary>
		/// Forwards to the control logic and reports success regardless of what the delegate does.
		/// </summary>
		[CrpcMemberAttribute("NextPreset")]
		public bool NextPreset()
		{
            NextPresetSplus();
            return true;
		}
		
		[CrpcMemberAttribute("PreviousPreset")]
		public bool PreviousPreset()
		{
            PreviousPresetSplus();
            return true;
		}
		
		[CrpcMemberAttribute("TuneUp")]
		public bool TuneUp()
		{
            TuneUpSplus();
            return true;
		}
		
		[CrpcMemberAttribute("TuneDown")]
		public bool TuneDown()
		{
            TuneDownSplus();
            return true;
		}
		
		/// <summary>
		/// Scan, band, shuffle, repeat, rating, bookmark and quick-list requests are accepted with
		/// true but perform no action.
		/// </summary>
		[CrpcMemberAttribute("ScanUp")]
		public bool ScanUp()
		{
            return true;
		}
		
		[CrpcMemberAttribute("ScanDown")]
		public bool ScanDown()
		{
            return true;
		}
		
		[CrpcMemberAttribute("NextCategory")]
		public bool NextCategory()
		{
            CategoryUpSplus();
            return true;
		}
		
		[CrpcMemberAttribute("PreviousCategory")]
		public bool PreviousCategory()
		{
            CategoryDownSplus();
            return true;
		}
		
		[CrpcMemberAttribute("BandSelect")]
		public bool BandSelect(string band)
		{
            return true;
		}
		
		[CrpcMemberAttribute("Shuffle")]
		public bool Shuffle()
		{
            return true;
		}
		
		[CrpcMemberAttribute("Repeat")]
		public bool Repeat()
		{
            return true;
		}
		
		[CrpcMemberAttribute("ThumbsUp")]
		public bool ThumbsUp()
		{
            return true;
		}
		
		[CrpcMemberAttribute("ThumbsDown")]
		public bool ThumbsDown()
		{
            return true;
		}
		
		[CrpcMemberAttribute("BookmarkArtist")]
		public bool BookmarkArtist()
		{
            return true;
		}
		
		[CrpcMemberAttribute("BookmarkTrack")]
		public bool BookmarkTrack()
		{
            return true;
		}
		
		[CrpcMemberAttribute("Star")]
		public bool Star(int id)
		{
            return true;
		}
		
		[CrpcMemberAttribute("QuickList")]
		public bool QuickList()
		{
            return true;
		}

		
		[CrpcMemberAttribute("UserInput")]
		public bool UserInput(string input)
		{
            // Wraps the text in a SimplSharpString, the form UserInputSplus takes.
            UserInputSplus(new SimplSharpString(input));			
            return true;
		}

        

		/// <summary>
		/// Always returns true. With a save pending, for labels ["Save","Cancel"], id 1 calls
		/// SavePresetSplus(PresetToSave) and id 2 clears the pending flag. With a PIN pending, id 1
		/// submits the typed PIN and any other id cancels.
		/// </summary>
		[CrpcMemberAttribute("StatusMsgResponse")]
		public bool StatusMsgResponse(int id, string userInput, int state)
		{
			int pin;
            
			if(SavePresetPending == 1)
			{
                // An id of 0 or less names no button and is treated as a dismissal.
                if (id > 0)
                {
                    if (String.Compare(StatusMsgButton[id - 1], "Save", true) == 0)
                    {
                        SavePresetSplus(PresetToSave);
                    }
                    else if (String.Compare(StatusMsgButton[id - 1], "Clear", true) == 0)
                    {
                        ClearPresetSplus(PresetToSave);
                    }
                    else
                    {
                        SavePresetPending = 0;
                    }
                }
                else
                    SavePresetPending = 0;
                
                // Sends an empty, hidden status message to close the dialog; the current button
                // labels go with it.
                TriggerStatusMsgEvent("", 0, "", 0);
			}
			else if(PinEntryPending == 1)
			{
                if (id == 1)
                {
                    // Empty input and input longer than five characters are both sent as PIN 0
                    // rather than being parsed, and so is input that is not a number. The
                    // five-character limit keeps the value within Int32 range before conversion.
                    if (userInput.Length == 0 || userInput.Length > 5)
                        CheckPinSplus(0);
                    else
                    {
                        if (!Int32.TryParse(userInput, out pin))
                            pin = 0;

                        // Five digits can exceed 65535, so "70000" is sent as PIN 0, while "12345"
                        // is sent as 12345.
                        if (pin > UInt16.MaxValue)
                            CheckPinSplus(0);
                        else
                            CheckPinSplus(pin);
                    }
                }
                else
                {
                    PINEntryCanceledSplus();
                }
			}			
            
            return true;
		}


		[CrpcMemberAttribute("DirectTune")]
		public bool DirectTune(string band, string frequency)
		{
			int parsedFrequency;

			// The same limits as PIN entry apply: up to five characters and a value no higher than
			// 65535. Requests outside these limits, or that are not a number, are dropped, but true
			// is still returned. The original frequency string is forwarded, not the parsed number,
			// so "00101" reaches the control logic with its leading zeros.
			if(frequency.Length <= 5 && Int32.TryParse(frequency, out parsedFrequency))
			{
				// "70000" passes the length and parse checks but is dropped here.
				if(parsedFrequency <= UInt16.MaxValue)
					DirectTuneSplus(band, frequency);
			}
				
            return true;
		}

         /// <summary>
         /// The uuid is not used; the result always holds the single key instanceName mapped to
         /// SiriusXMMenuName.
         /// </summary>
         [CrpcMemberAttribute("GetMenu")]
         public Dictionary<string, string> GetMenu(string uuid)
         {
             Dictionary<string, string> uiDictionary = new Dictionary<string, string>();
             uiDictionary.Add("instanceName", SiriusXMMenuName);
             return uiDictionary;
         }

        // all the stuff that's exported

        [CrpcMemberAttribute("Version")]
        public int Version { get; set; }

        [CrpcMemberAttribute("Instance")]
        public int Instance { get; set; }

        [CrpcMemberAttribute("Language")]
        public string Language { get; set; }

        [CrpcMemberAttribute("ActionsSupported")]
        public string[] ActionsSupported { get; set; }

        [CrpcMemberAttribute("ActionsAvailable")]
        public string[] ActionsAvailable { get; set; }

        [CrpcMemberAttribute("PropertiesSupported")]
        public string[] PropertiesSupported { get; set; }

        [CrpcMemberAttribute("RewindSpeed")]
        public int RewindSpeed { get; set; }

        [CrpcMemberAttribute("FfwdSpeed")]
        public int FfwdSpeed { get; set; }

        [CrpcMemberAttribute("ProviderName")]
        public string ProviderName { get; set; }

        [CrpcMemberAttribute("PlayerState")]
        public string PlayerState { get; set; }

        [CrpcMemberAttribute("PlayerIcon")]
        public int PlayerIcon { get; set; }

        [CrpcMemberAttribute("PlayerName")]
        public string PlayerName { get; set; }

        [CrpcMemberAttribute("StreamState")]
        public string StreamState { get; set; }

        [CrpcMemberAttribute("MediaType")]
        public string MediaType { get; set; }
		
        /// <summary>
        /// Title, Artist, Album, Genre and Composer carry no CrpcMember attribute, unlike the
        /// properties around them.
        /// </summary>
        public string Title { get; set; }

        public string Artist { get; set; }

        public string Album { get; set; }

        public string Genre { get; set; }

        public string Composer { get; set; }

        string _albumarturl;

        /// <summary>
        /// Setting this replaces any queued AlbumArtUrl entry, so only the latest value goes out
        /// with the next StateChanged event.
        /// </summary>
        [CrpcMemberAttribute("AlbumArtURL")]
        public string AlbumArtUrl
        {
            get
            {
                return _albumarturl;
            }
            set
            {
                _albumarturl = value;
                if (mediaplayerDictionary.Keys.Contains("AlbumArtUrl"))
                    mediaplayerDictionary.Remove("AlbumArtUrl");
                mediaplayerDictionary.Add("AlbumArtUrl", value);

            }
        }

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
				
		[CrpcMemberAttribute("MaxPresets")]
		public int MaxPresets { get; set; }

		[CrpcMemberAttribute("PresetNames")]
		public string[] PresetNames { get; set; }

        /// <summary>
        /// Same replace-then-add pattern as AlbumArtUrl, so repeated sets before a trigger send
        /// only the last value.
        /// </summary>
        [CrpcMemberAttribute("MediaReady")]
		public bool MediaReady
		{
			get
			{
				return _mediaReady;
			}
			set
			{
				_mediaReady = value;
                if (mediaplayerDictionary.Keys.Contains("MediaReady"))
                {
                    mediaplayerDictionary.Remove("MediaReady");
                }
                mediaplayerDictionary.Add("MediaReady", _mediaReady);

			}
		}

        [CrpcMemberAttribute("ShuffleState")]
        public int ShuffleState { get; set; }

        [CrpcMemberAttribute("RepeatState")]
        public int RepeatState { get; set; }
				
		StringCollection _textLine;
		
		/// <summary>
		/// Read-only; lines change through SetTextLine.
		/// </summary>
		[CrpcMemberAttribute("TextLines")]
		public string[] TextLines
		{
			get{ return _textLine.AllElements; }
		}

        [CrpcMemberAttribute("Band")]
		public string[] Band { get; set; }

		[CrpcMemberAttribute("StatusMsg")]
		public MediaPlayerStatusMsg StatusMsg
		{
			get; set;
		}

		[CrpcMemberAttribute("Busy")]
		public MediaPlayerBusy Busy
		{
			get; set;
		}
		
		[CrpcMemberAttribute("Rating")]
		public int Rating { get; set; }

        // for the events
		
		[CrpcMemberAttribute("StateChanged")]
		public event CrpcEventHandler<MediaPlayerStateChangedEventArgs> StateChanged;
		
		[CrpcMemberAttribute("StatusMsgChanged")]
		public event CrpcEventHandler<MediaPlayerStatusMsgEventArgs> StatusMsgChanged;

		[CrpcMemberAttribute("BusyChanged")]
		public event CrpcEventHandler<MediaPlayerBusyEventArgs> BusyChanged;

		[CrpcMemberAttribute("StateChangedByBrowseContext")]
		public event CrpcEventHandler<MediaPlayerStateChangedByBrowseContextEventArgs> StateChangedByBrowseContext;

        /// <summary>
        /// Assigned once in the constructor under the shared lock.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Per-process counter giving each instance a distinct two-digit suffix.
        /// </summary>
        private static int _nameGenerator = 0;

        /// <summary>
        /// Creates the arrays with all entries null; the control logic must call this before the
        /// arrays are filled or read.
        /// </summary>
        public void initialize(int numActions, int numProperties)
        {
            // this is the only place where ActionsSupported is initialized. It has to be a count of actions. 
            ActionsSupported = new string[numActions];
            // this is the only place where ActionsAvailable is initialized. It has to be a count of actions. 
            ActionsAvailable = new string[numActions];
            PropertiesSupported = new string[numProperties];
        }

        /// <summary>
        /// Drops empty and null labels and packs the rest forward. For example, ("Save", "",
        /// "Clear", null, "Cancel") becomes ["Save","Clear","Cancel"] with ArraySize 3.
        /// </summary>
        public void AssignStatusMsgButtons(string text1, string text2, string text3, string text4, string text5)
        {
            int i;
            int j;
            string[] labels = new string[5];
            labels[0] = text1;
            labels[1] = text2;
            labels[2] = text3;
            labels[3] = text4;
            labels[4] = text5;

            // Restores the size to 5 first so all five slots can be written even if an earlier
            // call shrank it.
            this.StatusMsgButton.ArraySize = 5;
            j = 0;
            for (i = 0; i < this.StatusMsgButton.ArraySize; i++)
            {
                if((labels[i] != "") && (labels[i] != null))
                {
                    this.StatusMsgButton[j] = labels[i];
                    j++;
                }
            }
            this.StatusMsgButton.ArraySize = j;
        }

        /// <summary>
        /// With addtoDictionary equal to 1, the whole set of lines is queued for the next
        /// StateChanged. Any other value stores the line silently until a later call passes 1.
        /// </summary>
        public void SetTextLine(int index, string text, int addtoDictionary)
        {
            _textLine[index] = text;
            
            if (addtoDictionary == 1)
            {
                
                if (mediaplayerDictionary.Keys.Contains("TextLines"))
                    mediaplayerDictionary.Remove("TextLines");
                mediaplayerDictionary.Add("TextLines", _textLine.AllElements);
            }
        }

        /// <summary>
        /// A state of 1 means busy, and any other value means not busy. The Busy property is
        /// updated even when nobody has subscribed.
        /// </summary>
        public void TriggerBusyEvent(int state, int timeoutval)
        {
            bool busyState = state == 1;
            Busy.on = busyState;
            Busy.timeoutSec = timeoutval;

            if (BusyChanged != null)
            {
                MediaPlayerBusyEventArgs args = new MediaPlayerBusyEventArgs(busyState, timeoutval);
                BusyChanged(this, args);
            }
        }

        public void TriggerStateChangedEvent()
        {
            // Nothing is sent while the dictionary is empty. The dictionary is cleared only after
            // a send, so changes stay queued while no handler is attached.
            if ((StateChanged != null) && (mediaplayerDictionary.Count > 0))
            {
                MediaPlayerStateChangedEventArgs args = new MediaPlayerStateChangedEventArgs(mediaplayerDictionary);
                StateChanged(this, args);
                mediaplayerDictionary.Clear();
            }
        }

        /// <summary>
        /// Rebuilds StatusMsg from the arguments and the current button labels before raising the
        /// event, so AssignStatusMsgButtons must run first. The initial user input is always reset
        /// to empty, and localExit to false.
        /// </summary>
        public void TriggerStatusMsgEvent(string text, int timeoutSec, string userInputRequired, int show)
        {
            bool showState = show == 1;
            StatusMsg.text = text;
            StatusMsg.timeoutSec = timeoutSec;
            StatusMsg.userInputRequired = userInputRequired;
            StatusMsg.show = showState;
            StatusMsg.initialUserInput = "";
            StatusMsg.localExit = false;

            StatusMsg.textForItems = new string[this.StatusMsgButton.ArraySize];
            
            for (int i = 0; i < this.StatusMsgButton.ArraySize; i++)
            {
                StatusMsg.textForItems[i] = this.StatusMsgButton[i];
            }

            if (StatusMsgChanged != null)
            {
                MediaPlayerStatusMsgEventArgs args = new MediaPlayerStatusMsgEventArgs(text, timeoutSec, userInputRequired, "", showState, this.StatusMsgButton.AllElements, false);
                StatusMsgChanged(this, args);
            }
        }

        /// <summary>
        /// 1 sets MediaReady and 0 clears it. Other values change nothing and queue no dictionary
        /// entry.
        /// </summary>
        public void TriggerMediaReady(int ready)
        {
            if (ready == 1)
                MediaReady = true;
            else if (ready == 0)
                MediaReady = false;
        }

    }
}
