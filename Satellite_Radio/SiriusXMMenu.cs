/*
 * Exposes a menu to a CRPC client and relays the client's actions (select, press-and-hold, back,
 * reset) to delegate properties that a SIMPL+ program assigns. The SIMPL+ side fills the list
 * through SetMenuListItem and sets ItemCnt to the list's length. `initialize` must run first,
 * because both MenuList fields stay null until then. The Title, ItemCnt, Level and MaxReqItems
 * setters queue their values in menuDictionary, and TriggerStateChangedEvent sends the queued
 * values in a single event. GetData copies a 1-based window of the current list into a second list
 * and returns that list's array. MenuList holds a MenuItem array that is rebuilt whenever ListSize
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Crestron.CRPC;
using Crestron.CRPC.Common;

namespace Satellite_Radio
{
    public delegate void DelegateFnInt(int myInt);
    public delegate void DelegateFn2Int(int myInt1, int myInt2);
    public delegate void DelegateFn2Strings(SimplSharpString myString1, SimplSharpString myString2);
    public delegate void DelegateFnString(SimplSharpString myString);
    public delegate void DelegateFnNoParams();

    [CrpcObject("{695A53D8-4DAF-4c0b-8913-700A5972B44E}")]
    public class SiriusXMMenu : IMenu
    {
        /// <summary>
        /// Shared by all instances and incremented under _sync, so each instance gets its own Name,
        /// e.g. "SiriusXMMenu-00" and then "SiriusXMMenu-01"; the "00" format pads to at least two
        /// digits.
        /// </summary>
        private static int _nameGenerator = 0;
        public readonly string Name;

        /// <summary>
        /// Holds changed state keyed by member name; each setter replaces any earlier entry, so a
        /// key appears at most once per event.
        /// </summary>
        private Dictionary<string, object> menuDictionary = new Dictionary<string, object>();
        private MenuList _currentList;
        /// <summary>
        /// Receives the window copied by GetData; its size is reset to the request's count on every
        /// valid call.
        /// </summary>
        private MenuList _requestedList;
        private string _title;
        private int _itemCnt;
        private int _level;
        private int _maxreqItems;

        /// <summary>
        /// Reset, Select, PressAndHold and Back call these delegates without a null check, so they
        /// must be assigned before the client calls those members.
        /// </summary>
        public DelegateFnInt MenuLineSelectedSplus { get; set; }
        public DelegateFnInt ItemHeldSplus { get; set; }
        public DelegateFn2Int GetDataSplus { get; set; }
        public DelegateFnNoParams BackSelectedSplus { get; set; }
        public DelegateFnNoParams ResetSplus { get; set; }
        
        public SiriusXMMenu()
        {
            // An empty array rather than null gives the client a usable value from the start.
            ListSpecificFunctions = new string[0];
            // The lock makes reading and incrementing the shared counter a single step when
            // several instances are created at once.
            using (new XLock(_sync)) { Name = string.Format("SiriusXMMenu-{0:00}", _nameGenerator++); }
            Busy = new MenuBusy();
            Busy.on = false;
            Busy.timeoutSec = 0;
        }
                
        /// <summary>
        /// Both lists start with numItems blank items. Call this before SetMenuListItem, GetData or
        /// the ItemCnt setter, which all use the lists.
        /// </summary>
        public void initialize(int numItems)
        {
            _currentList = new MenuList(numItems);
            _requestedList = new MenuList(numItems);
            
        }

        /// <summary>
        /// index is 0-based; an index at or beyond the current ListSize is ignored silently.
        /// </summary>
        public void SetMenuListItem(int index, string L1, string L2, string URL)
        {
            if (index < _currentList.ListSize)
            {
                _currentList[index].L1 = L1;
                _currentList[index].L2 = L2;
                _currentList[index].URL = URL;
            }
        }

        /// <summary>
        /// Returns only the first text line of the item at that 0-based index.
        /// </summary>
        public string GetMenuListItem(int index)
        {
            return _currentList[index].L1;
        }

        /// <summary>
        /// The dictionary is cleared only after the handlers return, so the next event carries only
        /// later changes. With no handler attached, changes keep accumulating.
        /// </summary>
        public void TriggerStateChangedEvent()
        {
            if (StateChanged != null)
            {
                MenuStateChangedEventArgs args = new MenuStateChangedEventArgs(menuDictionary);
                StateChanged(this, args);
                menuDictionary.Clear();
            }
        }

        /// <summary>
        /// A state of 1 means busy and any other value means not busy. Busy is updated before the
        /// event fires, so it already holds the new state when handlers run. It is not updated when
        /// no handler is attached.
        /// </summary>
        public void TriggerBusyEvent(int state, int timeoutval)
        {
            if (BusyChanged != null)
            {
                bool busyState = state == 1;
                // Invoke the event
                var busyargs = new MenuBusyEventArgs(busyState, timeoutval);
                Busy.on = busyState;
                Busy.timeoutSec = timeoutval;
                BusyChanged(this, busyargs);
            }
        }

        public void TriggerUpdateEvent(int item, int count)
        {
            if (ListChanged != null)
            {
                // Invoke the event
                var args = new MenuUpdateEventArgs(item, count);
                ListChanged(this, args);
            }
        }

        public void TriggerClearEvent()
        {
            if (ClearChanged != null)
            {
                // Invoke the event
                var args = new MenuClearEventArgs();
                ClearChanged(this, args);
            }
        }


        [CrpcMember("Version")] public int Version { get; set; }
        [CrpcMember("Language")] public string Language { get; set; }
        [CrpcMember("Instance")] public int Instance { get; set; }
        [CrpcMember("Title")]
        public string Title
        {
            get 
            {
                
                return _title;
            }
            set
            {
                // Removing the key before adding it avoids the duplicate-key exception that Add
                // throws.
                _title = value;
                if (menuDictionary.Keys.Contains("Title"))
                {
                    menuDictionary.Remove("Title");
                }
                menuDictionary.Add("Title", _title);
            }
        }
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
                if (menuDictionary.Keys.Contains("ItemCnt"))
                {
                    menuDictionary.Remove("ItemCnt");
                }
                menuDictionary.Add("ItemCnt", _itemCnt);
                // Also resizes the current list. Going from 10 to 4 keeps items 0-3; going from 4
                // to 10 keeps those and adds six blank items.
                _currentList.ListSize = _itemCnt;
            }
        }
        [CrpcMember("FindDesired")] public string FindDesired { get; set; }
        [CrpcMember("FindSupported")] public string[] FindSupported { get; set; }
        [CrpcMember("FindAvailable")] public bool FindAvailable { get; set; }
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
                if (menuDictionary.Keys.Contains("Level"))
                {
                    menuDictionary.Remove("Level");
                }
                menuDictionary.Add("Level", _level);
            }
        }
        [CrpcMember("Sorted")]  public string Sorted { get; set; }
        [CrpcMember("MaxReqItems")]
        public int MaxReqItems
        {
            get
            {
                return _maxreqItems;
            }
            set
            {
                _maxreqItems = value;
                if (menuDictionary.Keys.Contains("MaxReqItems"))
                {
                    menuDictionary.Remove("MaxReqItems");
                }
                menuDictionary.Add("MaxReqItems", _maxreqItems);
            }
        }
        [CrpcMember("ListSpecificFunctions")] public string[] ListSpecificFunctions { get; set; }
        [CrpcMember("Busy")] public MenuBusy Busy { get; set; }

        /// <summary>
        /// Setting Level queues it in menuDictionary; it is sent on the next
        /// TriggerStateChangedEvent call.
        /// </summary>
        [CrpcMember("Reset")]
        public bool Reset()
        {
            ResetSplus();
            Level = 1;
            return (true);
        }

        [CrpcMember("Select")]
        public bool Select(int item)
        {

            // Forwards the item number exactly as the client sent it.
            MenuLineSelectedSplus(item);
            
            return (true);
        }

        /// <summary>
        /// Called if any list item is pressed and held
        /// </summary>
        /// <param name="item">Line number</param>
        [CrpcMember("PressAndHold")]
        public bool PressAndHold(int item)
        {
            ItemHeldSplus(item);
            return (true);
        }

        [CrpcMember("Back")]
        public bool Back()
        {
            BackSelectedSplus();
            return (true);
        }

        // Begin menu data retrieval
        [CrpcMember("GetData")]
        public MenuItem[] GetData(int item, int count)
        {
            // Only requests for more than one item raise busy, with a 5-second timeout.
            if (count > 1)
            {
                TriggerBusyEvent(1, 5);
            }
            // item is 1-based. Example: item 3, count 4, ListSize 10 gives 3+4-1 = 6, which is at
            // most 10, so current entries 2-5 are copied into requested entries 0-3.
            if (count > 0 && item > 0 && item + count - 1 <= _currentList.ListSize)
            {
                _requestedList.ListSize = count;
                for (int i = 0, j = item - 1; j < item + count - 1; i++, j++)
                {
                    _requestedList[i].L1 = _currentList[j].L1;
                    _requestedList[i].L2 = _currentList[j].L2;
                    _requestedList[i].URL = _currentList[j].URL;
                }


                if (count > 1)
                {
                    // Registers TriggerBusyEvent(0, 0) as CRPC post-processing, which turns busy
                    // off after this call is processed.
                    CrpcService.AddPostProcessing(new Action<int, int>(TriggerBusyEvent), 0, 0);
                }


                // The array has exactly count elements, because setting ListSize above rebuilt it
                // at that size.
                return _requestedList.AllElements;
            }
            return null;
        }

        /// <summary>
        /// Always returns an empty dictionary. Create, Search and PlayAll below just report
        /// success.
        /// </summary>
        [CrpcMember("Find")]
        public Dictionary<string, int> Find(string s)
        {
            return (new Dictionary<string, int>());
        }

        [CrpcMember("Create")]
        public bool Create()
        {
            return true;
        }

        [CrpcMember("Search")]
        public bool Search()
        {
            return true;
        }
        
        [CrpcMember("PlayAll")]
        public bool PlayAll()
        {
            return true;
        }
        

        #region Events




        /// <summary>
        /// Raised through the Trigger methods above, each of which checks for a handler first.
        /// </summary>
        [CrpcMember("ListChanged")]
        public event CrpcEventHandler<MenuUpdateEventArgs> ListChanged;
        [CrpcMember("ClearChanged")]
        public event CrpcEventHandler<MenuClearEventArgs> ClearChanged;
        [CrpcMember("BusyChanged")]
        public event CrpcEventHandler<MenuBusyEventArgs> BusyChanged;
        [CrpcMember("StateChanged")]
        public event CrpcEventHandler<MenuStateChangedEventArgs> StateChanged;

        #endregion

        /// <summary>
        /// Static, so one lock guards _nameGenerator for all instances.
        /// </summary>
        private static readonly XLockObject _sync = new XLockObject();
    }

    /// <summary>
    /// Wraps a MenuItem array whose length always equals ListSize.
    /// </summary>
    public class MenuList
    {
        private MenuItem[] myMenu;
        private int _listSize;

        public MenuList(int numItems)
        {
            myMenu = new MenuItem[numItems];
            _listSize = numItems;
            for (int j = 0; j < numItems; j++)
            {
                myMenu[j] = new MenuItem();
            }
        }

        /// <summary>
        /// Returns the stored item itself, so setting L1, L2 or URL on the result changes the list
        /// entry in place.
        /// </summary>
        public MenuItem this[int index]
        {
            get 
            {
                return(myMenu[index]);
            }
        }

        /// <summary>
        /// Always builds a new array of fresh items and copies L1, L2 and URL for the first
        /// min(old, new) entries. Going from 6 to 4 copies entries 0-3; going from 4 to 6 copies
        /// 0-3 and leaves 4 and 5 blank.
        /// </summary>
        public int ListSize
        {
            get
            {
                return _listSize;
            }
            set
            {
                MenuItem[] newMenu = new MenuItem[value];
                for (int i = 0; i < value; i++)
                {
                    newMenu[i] = new MenuItem();
                }

                if (_listSize > value)
                {
                    for (int k = 0; k < value; k++)
                    {
                        newMenu[k].L1 = myMenu[k].L1;
                        newMenu[k].L2 = myMenu[k].L2;
                        newMenu[k].URL = myMenu[k].URL;
                    }
                }
                else
                {
                    for (int k = 0; k < _listSize; k++)
                    {
                        newMenu[k].L1 = myMenu[k].L1;
                        newMenu[k].L2 = myMenu[k].L2;
                        newMenu[k].URL = myMenu[k].URL;
                    }
                }
                _listSize = value;
                myMenu = newMenu;

            }
        }

        /// <summary>
        /// Returns the internal array, not a copy, so callers see any later edits to its items.
        /// </summary>
        public MenuItem[] AllElements
        {
            get
            {
                return myMenu;
            }
        }


    }
}
