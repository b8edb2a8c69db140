using System;
using System.Collections.Generic;
using Crestron.CRPC.Common;
using Crestron.SimplSharp;
using Crestron.CRPC;
using System.Linq;

namespace AMFM_Tuner
{

    /// <summary>
    /// This GUID identifies the type to CRPC and should stay the same across builds.
    /// </summary>
    [CrpcObject("B1B5776F-6B71-482a-827A-B5089890D405")]
    public class AmFmList : IMenu
    {
        /// <summary>
        /// Shared by every instance; only read and incremented under _sync in the constructor.
        /// </summary>
        private static int _nameGenerator = 0;                  // We "automatically" generate a name when objects are created
        private static readonly XLockObject _sync = new XLockObject(); // A lockobject to protect parallel access to variables

        /// <summary>
        /// This is the name that is returned as a class.member according to CRPC specifications
        /// </summary>
        public readonly string Name;

        private string[] _getData;                          
        #region Properties

        private int _version;

        private Dictionary<string, object> _changedProperties = new Dictionary<string, object>();

        /// <summary>
        /// Version 
        /// </summary>
        [CrpcMember("Version")]
        public int Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;

                // Dictionary.Add throws on a duplicate key, so the old entry is removed first and
                // the key keeps only the latest value since the last trigger. Setting a property
                // does not raise StateChanged; every setter below follows this pattern.
                if (_changedProperties.Keys.Contains("Version")) _changedProperties.Remove("Version");

                _changedProperties.Add("Version", value);
            }
        }

        private int _instance;
        /// <summary>
        /// Instance
        /// </summary>
        [CrpcMember("Instance")]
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

        private string _language;
        /// <summary>
        /// Language
        /// </summary>
        [CrpcMember("Language")]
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

        private string _title;
        /// <summary>
        /// Title
        /// </summary>
        [CrpcMember("Title")]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;

                if (_changedProperties.Keys.Contains("Title")) _changedProperties.Remove("Title");

                _changedProperties.Add("Title", value);

            }
        }

        private int _itemCnt;
        /// <summary>
        /// ItemCnt
        /// </summary>
        [CrpcMember("ItemCnt")]
        public int ItemCnt
        {
            get
            {
                return _itemCnt;
            }
            set
            {
                _itemCnt = value;

                if (_changedProperties.Keys.Contains("ItemCnt")) _changedProperties.Remove("ItemCnt");

                _changedProperties.Add("ItemCnt", value);

            }
        }

        private string _findDesired;
        // Find
        [CrpcMember("FindDesired")]
        public string FindDesired
        {
            get
            {
                return _findDesired;
            }
            set
            {
                _findDesired = value;

                if (_changedProperties.Keys.Contains("FindDesired")) _changedProperties.Remove("FindDesired");

                _changedProperties.Add("FindDesired", value);
    
            }
        }

        private string[] _findSupported;
        /// <summary>
        /// FindSupported
        /// </summary>
        [CrpcMember("FindSupported")]
        public string[] FindSupported
        {
            get
            {
                return _findSupported;
            }
            set
            {
                _findSupported = value;

                if (_changedProperties.Keys.Contains("FindSupported")) _changedProperties.Remove("FindSupported");

                _changedProperties.Add("FindSupported", value);

            }
        }

        /// <summary>
        /// FindAvailable
        /// </summary>
        [CrpcMember("FindAvailable")]
        public bool FindAvailable
        {
            get
            {
                // Search is always reported as unavailable, and Find returns a fixed result
                // whatever the query.
                return false;
            }
        }

        private int _level;
        /// <summary>
        /// Level
        /// </summary>
        [CrpcMember("Level")]
        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;

                if (_changedProperties.Keys.Contains("Level")) _changedProperties.Remove("Level");

                _changedProperties.Add("Level", value);
 
            }
        }

        private string _sorted;
        /// <summary>
        /// Sorted
        /// </summary>
        [CrpcMember("Sorted")]
        public string Sorted
        {
            get
            {
                return _sorted;
            }
            set
            {
                _sorted = value;

                if (_changedProperties.Keys.Contains("Sorted")) _changedProperties.Remove("Sorted");

                _changedProperties.Add("Sorted", value);
     
            }
        }

        private int _maxReqItems;
        /// <summary>
        /// MaxReqItems
        /// </summary>
        [CrpcMember("MaxReqItems")]
        public int MaxReqItems
        {
            get
            {
                return _maxReqItems;
            }
            set
            {
                _maxReqItems = value;

                if (_changedProperties.Keys.Contains("MaxReqItems")) _changedProperties.Remove("MaxReqItems");

                _changedProperties.Add("MaxReqItems", value);
   
            }
        }

        private string[] _listSpecificFunctions;
        /// <summary>
        /// ListSpecificFunctions
        /// </summary>
        [CrpcMember("ListSpecificFunctions")]
        public string[] ListSpecificFunctions
        {
            get
            {
                return _listSpecificFunctions;
            }
            set
            {
                _listSpecificFunctions = value;

                if (_changedProperties.Keys.Contains("ListSpecificFunctions")) _changedProperties.Remove("ListSpecificFunctions");

                _changedProperties.Add("ListSpecificFunctions", value);
      
            }
        }

        private MenuBusy _busy;
        /// <summary>
        /// Unlike the other properties, Busy is not recorded in the state dictionary. Busy changes
        /// reach the panel only through BusyChanged.
        /// </summary>
        [CrpcMember("Busy")]
        public MenuBusy Busy
        {
            get => _busy;
            set => _busy = value;
        }

        #endregion

        public AmFmList()
        {
            // We make the Name based on an incrementing int. The value we start with is arbitrary
            // Obviously we that because we limit ourselves to just one instance of AmFmList, AmFmList
            // is anyway doomed to be a singleton, but i don't think CRPC/IControl cares

            using (new XLock(_sync))
            {
                // The counter is static and shared by all instances, and ++ is not atomic, hence
                // the lock. The format gives "AmFmList-00" for the first instance and three digits
                // from the hundredth on ("AmFmList-100").
                Name = string.Format("AmFmList-{0:00}", _nameGenerator++);
            }





            // We set a default for the Busy status, not going into details here
            Busy = new MenuBusy();
            // Starts not busy with a zero timeout.
            Busy.on = false;
            Busy.timeoutSec = 0;

      

        }
        public DelegateFnInt d_Select { get; set; }
        public DelegateFnInt d_PressAndHold { get; set; }
        public DelegateFn2Ints d_GetData { get; set; }
        public DelegateFnString d_KeypadInput { get; set; }

        // Initialize the arrays
        public void Initialize(int fsSize, int lsSize, int gdSize)
        {
            // Each slot is set to an empty string so rows served before SetData fills them are
            // never null. Until this runs the arrays are null.
            _findSupported = new string[fsSize];
            for (int i = 0; i < _findSupported.Length; i++)
            {
                _findSupported[i] = string.Empty;
            }
            _listSpecificFunctions = new string[lsSize];
            for (int i = 0; i < _listSpecificFunctions.Length; i++)
            {
                _listSpecificFunctions[i] = string.Empty;
            }
            _getData = new string[gdSize];
            for (int i = 0; i < _getData.Length; i++)
            {
                _getData[i] = string.Empty;
            }
           
        }

        
        /// <summary>
        /// Reset
        /// </summary>
        [CrpcMember("Reset")]
        public bool Reset()
        {
            // Reports success without changing any state; Back, Create and PlayAll do the same.
            return true;
        }

        /// <summary>
        /// Select 
        /// </summary>
        /// <param name="item">1 based, starting at 1. No checking of range is done so make sure to be within bounds</param>
        [CrpcMember("Select")]
        public bool Select(int item)
        {
            // The delegate must be assigned before panels call in, since invoking an unassigned
            // delegate throws NullReferenceException. The same holds for PressAndHold, GetData and
            // KeypadInput.
            d_Select(item);
            return true;
        }

        /// <summary>
        /// PressAndHold
        /// </summary>
        /// <param name="item">1 based, starting at 1. No checking of range is done so make sure to be within bounds</param>
        [CrpcMember("PressAndHold")]
        public bool PressAndHold(int item)
        {
            d_PressAndHold(item);
            return true;
        }

        /// <summary>
        /// Back
        /// </summary>
        [CrpcMember("Back")]
        public bool Back()
        {
            return true;
        }

        /// <summary>
        /// GetData
        /// </summary>
        [CrpcMember("GetData")]
        public MenuItem[] GetData(int item, int count)
        {
            // item is 1 based and the window must end at or before ItemCnt. With ItemCnt = 10,
            // item 8 with count 3 passes (8 + 3 = 11 = ItemCnt + 1, rows 8 to 10), and count 4
            // throws. A count of 0 passes and returns an empty array.
            if (item < 1 || item > ItemCnt || (item + count) > ItemCnt + 1) throw new ArgumentException("GetData Parameters out of range");

            // The callback runs synchronously and is expected to fill the buffer through SetData
            // before it returns, because the rows are read right after it.
            d_GetData(item, count);

            var menuItems = new MenuItem[count];

            for (int i = 0; i < count; i++)
            {
                // The buffer holds only the requested window, so it is read from index 0 whatever
                // item is. count must not exceed the gdSize given to Initialize.
                menuItems[i] = new MenuItem { L1 = _getData[i], L2 = "",URL = "" };

            }
            return menuItems;
            
        }

        /// <summary>
        /// index is zero based within the current GetData window, not a list position. Initialize
        /// must have run first.
        /// </summary>
        public void SetData(int index, string text) => _getData[index] = text; 
        /// <summary>
        /// Find
        /// </summary>
        [CrpcMember("Find")]
        public Dictionary<string, int> Find(string query)
        {
            var dict = new Dictionary<string, int>();
            dict.Add("Find", 0);
            return dict;
        }

      
        /// <summary>
        /// Create
        /// </summary>
        [CrpcMember("Create")]
        public bool Create()
        {
            return true;
        }

        /// <summary>
        /// PlayAll
        /// </summary>
        [CrpcMember("PlayAll")]
        public bool PlayAll()
        {
            return true;
        }

        /// <summary>
        /// KeypadInput
        /// </summary>
        [CrpcMember("KeypadInput")]
        public bool KeypadInput(string input)
        {
            d_KeypadInput(input);
            return true;
        }

        /// <summary>
        /// When the this event triggers with the parameters item and count, we are instructing
        /// the user interface to ask for "count" items starting at position "item"
        /// </summary>
        [CrpcMember("ListChanged")]
        public event CrpcEventHandler<MenuUpdateEventArgs> ListChanged;

        /// <summary>
        /// Trigger the event with new parameters
        /// </summary>
        /// <param name="item">The first item to update (1 based e.g. 1 is the first item, which is different from .NET collections which are zero based)</param>
        /// <param name="count">The amount of items to update</param>
        public void TriggerUpdateEvent(int item, int count)
        {
            // Raised only when a handler is attached. Handler exceptions are logged here and not
            // passed back to the caller.
            if (ListChanged != null)
            {
                var e = new MenuUpdateEventArgs(item, count);
                try
                {
                    ListChanged(this, e);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM Update event");
                }
            }
        }

        /// <summary>
        /// When this event is triggered the list is asking that we Clear out all stored items
        /// </summary>
        [CrpcMember("ClearChanged")]
        public event CrpcEventHandler<MenuClearEventArgs> ClearChanged;

        /// <summary>
        /// Asks the panel to drop every row it holds; handler exceptions are logged, not rethrown.
        /// </summary>
        public void TriggerClearEvent()
        {
            if (ClearChanged != null)
            {
                var e = new MenuClearEventArgs();
                try
                {
                    ClearChanged(this, e);
                }
                catch (Exception)
                {
                    ErrorLog.Error("Failed AMFM Clear event");
                }

            }
        }

        /// <summary>
        /// Problems changing the busy property in a controlsystem list also result in
        /// crash / CoremE
        /// </summary>
        [CrpcMember("BusyChanged")]
        public event CrpcEventHandler<MenuBusyEventArgs> BusyChanged;

        /// <summary>
        /// timeoutSec is passed through unchecked.
        /// </summary>
        public void TriggerBusyEvent(bool on, int timeoutSec)
        {
            
            if (BusyChanged != null)
            {
                var e = new MenuBusyEventArgs(on, timeoutSec);
                try
                {
                    BusyChanged(this, e);
                }
                catch (Exception ex)
                {
                    ErrorLog.Error(string.Format("Failed AMFM List Busy event {0}", ex));
                }

            }
        }

        /// <summary>
        /// Busy status
        /// </summary>
        public void _TriggerBusyEvent(int ion, int timeoutSec)
        {
            // Any nonzero value counts as on, so 1 and -1 both give true.
            bool on = ion == 0 ? false : true;
            if (BusyChanged != null)
            {
                var e = new MenuBusyEventArgs(on, timeoutSec);
                try
                {
                    BusyChanged(this, e);
                }
                catch (Exception ex)
                {
                    ErrorLog.Error(string.Format("_Failed AMFM List Busy event {0}", ex));
                }

            }
        }


        /// <summary>
        /// Return the state of the properties we have set
        /// </summary>
        [CrpcMember("StateChanged")]
        public event CrpcEventHandler<MenuStateChangedEventArgs> StateChanged;

        /// <summary>
        /// le sigh, the menustate changed eventarg includes a Dictionary<string,object> 
        /// which describes all the properties to return. Unfortunately CRPC does not support such a dictionary.
        /// as a result we create a global dictionary called _changedProperties.
        /// All properties that we set add to that global variable.
        /// Call TriggerStateChangedEvent to by then all the changed properties are properly stored in the global variable
        /// and can be send to the client. Important to remember that that need to call TriggerStateChangedEvent()
        /// yourself when you set the properties. 
        /// </summary>
        public void TriggerStateChangedEvent()
        {
            
                // The state dictionary is the only payload, so properties set since the last
                // trigger are sent together in one event.
                if (StateChanged != null)
                {
                    var e = new MenuStateChangedEventArgs(_changedProperties);
                    try
                    {
                        StateChanged(this, e);
                        // The dictionary is emptied only once StateChanged has gone out. With no
                        // subscriber, or when a handler throws, the values set so far stay queued
                        // and go out with the next trigger.
                        _changedProperties.Clear();
                    }
                    catch (Exception)
                    {
                        ErrorLog.Error("Failed AMFM List State Change Event");
                    }
                }
           
        }

        

        


    }

    public delegate void DelegateFnNoParams();

    public delegate void DelegateFnInt(int myInt);

    public delegate void DelegateFn2Ints(int myInt1, int myInt2);

    public delegate void DelegateFnString(SimplSharpString myString);

    public delegate void DelegateFn2Strings(SimplSharpString myString1, SimplSharpString myString2);

    public delegate void DelegateFnIntStringInt(int OneInt, SimplSharpString OneString, int TwoInt);

}
