/*
 * Runs a paged AM/FM channel list on a touch panel by trading text messages with another module
 * over SCROLLINFOREQUEST$ (out) and GUIDEINFO$ (in); each message is a set of '|' fields ending in
 * a carriage return. UPDATE runs at start-up and on each REFRESH push. It picks mode 11 when
 * AMACTIVE is high, or 12 when FMACTIVE or FMIACTIVE is, and asks for a record count. The count
 * reply makes the module ask for one page (module ID, mode, page size, start index). Each line
 * reply then fills one of 20 panel slots with a list position, a channel value and display text.
 * Replies are acted on only when their leading number equals MODULEID. Line selection, preset save
 * or clear, and keypad entries send their own coded requests on the same output, using SCROLLMODE,
 * SCROLLINDEX and the per-line channel table the reply parser fills.
 */
using System;
using System.Collections.Generic;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace CrestronModule_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0
{
    public class CrestronModuleClass_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0 : SplusObject
    {
        
        
        
        /// <summary>
        /// Join numbers for each signal. Digital inputs run 0 to 3. Analog inputs run 0 to 6, and
        /// the GUIDEINFO$ buffer input follows them as 7. Analog and string outputs share one
        /// numbering: SCROLLINFOREQUEST$ is 0, the two 20-wide analog arrays take 1-20 and 21-40,
        /// and the two 20-wide string arrays take 41-60 and 61-80. Each array's base is the
        /// previous base plus 20.
        /// </summary>
        private const uint REFRESH__DigitalInput__ = 0;
        private const uint AMACTIVE__DigitalInput__ = 1;
        private const uint FMACTIVE__DigitalInput__ = 2;
        private const uint FMIACTIVE__DigitalInput__ = 3;
        private const uint SELECTEDLINE__AnalogSerialInput__ = 0;
        private const uint MODULEID__AnalogSerialInput__ = 1;
        private const uint SCROLLPAGESIZE__AnalogSerialInput__ = 2;
        private const uint PRESETTOSAVE__AnalogSerialInput__ = 3;
        private const uint PRESETTOCLEAR__AnalogSerialInput__ = 4;
        private const uint KEYPADAMCHANNELREQUESTED__AnalogSerialInput__ = 5;
        private const uint KEYPADFMCHANNELREQUESTED__AnalogSerialInput__ = 6;
        private const uint GUIDEINFO__DOLLAR____AnalogSerialInput__ = 7;
        private const uint CHANNELSELECTED__DigitalOutput__ = 0;
        private const uint SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint SCROLLLISTCHANNELNUMBER__AnalogSerialOutput__ = 1;
        private const uint SCROLLLISTINDEXOUT__AnalogSerialOutput__ = 21;
        private const uint SCROLLLISTCHANNELNUMBER__DOLLAR____AnalogSerialOutput__ = 41;
        private const uint SCROLLLISTINDEX__DOLLAR____AnalogSerialOutput__ = 61;
        private DigitalInput REFRESH;
        private DigitalInput AMACTIVE;
        private DigitalInput FMACTIVE;
        private DigitalInput FMIACTIVE;
        private AnalogInput SELECTEDLINE;
        private AnalogInput MODULEID;
        private AnalogInput SCROLLPAGESIZE;
        private AnalogInput PRESETTOSAVE;
        private AnalogInput PRESETTOCLEAR;
        private AnalogInput KEYPADAMCHANNELREQUESTED;
        private AnalogInput KEYPADFMCHANNELREQUESTED;
        /// <summary>
        /// Collects reply text between events; the GUIDEINFO$ handler removes complete
        /// carriage-return-terminated lines from it and leaves any partial line for later.
        /// </summary>
        private BufferInput GUIDEINFO__DOLLAR__;
        private DigitalOutput CHANNELSELECTED;
        private StringOutput SCROLLINFOREQUEST__DOLLAR__;
        /// <summary>
        /// Per-line panel outputs, indexed 1 to 20 by panel line number; LogosSplusInitialize fills
        /// element i+1 on loop pass i, so index 0 is never used.
        /// </summary>
        private InOutArray<AnalogOutput> SCROLLLISTCHANNELNUMBER;
        private InOutArray<AnalogOutput> SCROLLLISTINDEXOUT;
        private InOutArray<StringOutput> SCROLLLISTCHANNELNUMBER__DOLLAR__;
        private InOutArray<StringOutput> SCROLLLISTINDEX__DOLLAR__;
        /// <summary>
        /// Re-entry guard for the GUIDEINFO$ handler. It is 1 while one pass drains the buffer, so
        /// an overlapping change event returns at once and its text is read by the loop already
        /// running.
        /// </summary>
        private ushort SEMAPHORE = 0;
        /// <summary>
        /// 11 for the list started while AMACTIVE was high, 12 for FMACTIVE or FMIACTIVE. It stays
        /// 0 until UPDATE finds one of those inputs high, and while it is 0 no line selection or
        /// count reply is acted on.
        /// </summary>
        private ushort SCROLLMODE = 0;
        private ushort SCROLLINDEX = 0;
        /// <summary>
        /// Record count read from a count reply; INITSCROLLLIST sets it back to 0 whenever a new
        /// list starts.
        /// </summary>
        private ushort SCROLLMAX = 0;
        private ushort LASTSCROLLINDEX = 0;
        /// <summary>
        /// Channel value last parsed for each panel line in slots 1 to 20, with slot 0 left unused
        /// so indexes equal line numbers. SELECTEDLINE reads it to learn which channel a press
        /// means. A 0 entry marks a line that shows text instead of a channel.
        /// </summary>
        private ushort [] SCROLLLISTINDEX;
        private ushort [] SCROLLLISTSTATUS;
        private ushort HIGHLIGHTEDITEM = 0;
        private ushort HIGHLIGHT = 0;
        private SplusNVRAM _SplusNVRAM;
        private void REFRESHLIST (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 81;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 11)) ) || Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 12)) )) ))  ) 
                {
                __context__.SourceCodeLine = 82;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLMODE ), (short)( SCROLLPAGESIZE.UshortValue ), (short)( SCROLLINDEX ) ) ; 
                }
            
            
            }
            
        /// <summary>
        /// A REFRESH push restarts the list through UPDATE for whichever band input is high.
        /// Besides start-up, this is the only path that reacts to a change of AMACTIVE, FMACTIVE or
        /// FMIACTIVE, because those inputs have no handlers of their own.
        /// </summary>
        object REFRESH_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Each handler gets its execution context here; the matching ObjectFinallyHandler
                // in finally runs on every exit, including after an exception caught by
                // ObjectCatchHandler.
                SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
                __context__.SourceCodeLine = 179;
                UPDATE (  __context__  ) ; 
                
                
            }
            catch(Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__args__); }
            return this;
        }
        
    /// <summary>
    /// Starts a new list. It records the mode, puts the page at list position 1, clears the count,
    /// and sends 'ID|function|||' so the peer replies with a record count. With MODULEID 5 and
    /// AMACTIVE high, UPDATE calls it with (11, 21) and the request reads 5|21|||. The count reply,
    /// code 21 or 22, then leads PARSENUMBEROFRECORDS to ask for the first page.
    /// </summary>
    private void INITSCROLLLIST (  SplusExecutionContext __context__, ushort SCROLLTYPE , ushort SCROLLFUNCTION ) 
        { 
        __context__.SourceCodeLine = 87;
        SCROLLMODE = (ushort) ( SCROLLTYPE ) ; 
        __context__.SourceCodeLine = 88;
        SCROLLINDEX = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 89;
        SCROLLMAX = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 90;
        HIGHLIGHT = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 91;
        MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|||\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLFUNCTION ) ) ; 
        
        }
        
    /// <summary>
    /// Handles a count reply. MARKER1 is the position of the first '|', which follows the module
    /// ID. The next '|' closes the function code, and up to three characters after it are read as
    /// the count. For '5|21|042|', MARKER1 = 2, MARKER2 = 5 and SCROLLMAX = Atoi of '042' = 42. A
    /// count of four or more digits is cut to its first three.
    /// </summary>
    private void PARSENUMBEROFRECORDS (  SplusExecutionContext __context__, CrestronString RX__DOLLAR__ , ushort MARKER1 ) 
        { 
        ushort MARKER2 = 0;
        
        
        __context__.SourceCodeLine = 98;
        MARKER2 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , MARKER1 + 1 ) ) ; 
        __context__.SourceCodeLine = 99;
        SCROLLMAX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , MARKER2 + 1 , 3 ) ) ) ; 
        __context__.SourceCodeLine = 100;
        // Page request 'ID|mode|page size|start index|'. With MODULEID 5, mode 11, SCROLLPAGESIZE
        // 20 and the first page, it reads 5|11|20|1|.
        MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLMODE ), (short)( SCROLLPAGESIZE.UshortValue ), (short)( SCROLLINDEX ) ) ; 
        
        }
        
    object PRESETTOSAVE_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 184;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AMACTIVE.Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 185;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 33 ), (short)( (SCROLLINDEX - 1) + PRESETTOSAVE.UshortValue ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 186;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (FMACTIVE.Value == 1)) ) || Functions.TestForTrue  ( ( Functions.BoolToInt (FMIACTIVE.Value == 1)) )) ))  ) 
                    {
                    __context__.SourceCodeLine = 187;
                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 34 ), (short)( (SCROLLINDEX - 1) + PRESETTOSAVE.UshortValue ) ) ; 
                    }
                
                }
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    /// <summary>
    /// Same shape as the save handler. It uses code 35 when AMACTIVE is high, 36 for FMACTIVE or
    /// FMIACTIVE, and PRESETTOCLEAR as the line offset added to SCROLLINDEX - 1.
    /// </summary>
    object PRESETTOCLEAR_OnChange_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 192;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AMACTIVE.Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 193;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 35 ), (short)( (SCROLLINDEX - 1) + PRESETTOCLEAR.UshortValue ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 194;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (FMACTIVE.Value == 1)) ) || Functions.TestForTrue  ( ( Functions.BoolToInt (FMIACTIVE.Value == 1)) )) ))  ) 
                    {
                    __context__.SourceCodeLine = 195;
                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 36 ), (short)( (SCROLLINDEX - 1) + PRESETTOCLEAR.UshortValue ) ) ; 
                    }
                
                }
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    object SELECTEDLINE_OnChange_3 ( Object __EventInfo__ )
    
        { 
        ushort X = 0;
        
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 202;
            X = (ushort) ( SELECTEDLINE.UshortValue ) ; 
            __context__.SourceCodeLine = 203;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 11))  ) ) 
                {
                __context__.SourceCodeLine = 205;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLLISTINDEX[ X ] > 0)) ) && Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLLISTINDEX[ X ] <= 1733)) )) ))  ) 
                    {
                    __context__.SourceCodeLine = 207;
                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 31 ), (short)( SCROLLLISTINDEX[ X ] ) ) ; 
                    __context__.SourceCodeLine = 208;
                    Functions.Pulse ( 1, CHANNELSELECTED ) ; 
                    }
                
                }
            
            else 
                {
                __context__.SourceCodeLine = 211;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 12))  ) ) 
                    {
                    __context__.SourceCodeLine = 213;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLLISTINDEX[ X ] > 0)) ) && Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLLISTINDEX[ X ] <= 10823)) )) ))  ) 
                        {
                        __context__.SourceCodeLine = 215;
                        MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 32 ), (short)( SCROLLLISTINDEX[ X ] ) ) ; 
                        __context__.SourceCodeLine = 216;
                        Functions.Pulse ( 1, CHANNELSELECTED ) ; 
                        }
                    
                    }
                
                }
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    /// <summary>
    /// Forwards a keypad entry as 'ID|23|value||' only when it lies in 530..1711 inclusive: 530 is
    /// sent, 529 and 1712 are not. It does not depend on SCROLLMODE or on any band input.
    /// </summary>
    object KEYPADAMCHANNELREQUESTED_OnChange_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 223;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt (KEYPADAMCHANNELREQUESTED.UshortValue >= 530)) ) && Functions.TestForTrue  ( ( Functions.BoolToInt (KEYPADAMCHANNELREQUESTED.UshortValue <= 1711)) )) ))  ) 
                {
                __context__.SourceCodeLine = 225;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 23 ), (short)( KEYPADAMCHANNELREQUESTED.UshortValue ) ) ; 
                }
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    /// <summary>
    /// Same as the AM keypad handler, with code 24 and range 8750..10801 inclusive: 10801 is sent,
    /// 10802 is not.
    /// </summary>
    object KEYPADFMCHANNELREQUESTED_OnChange_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 231;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt (KEYPADFMCHANNELREQUESTED.UshortValue >= 8750)) ) && Functions.TestForTrue  ( ( Functions.BoolToInt (KEYPADFMCHANNELREQUESTED.UshortValue <= 10801)) )) ))  ) 
                {
                __context__.SourceCodeLine = 233;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\r", (ushort)( MODULEID.UshortValue ), (short)( 24 ), (short)( KEYPADFMCHANNELREQUESTED.UshortValue ) ) ; 
                }
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    private void PARSENUMBEROFCHANNELS (  SplusExecutionContext __context__, CrestronString RX__DOLLAR__ , ushort MARKER1 ) 
        { 
        ushort MARKER2 = 0;
        ushort MARKER3 = 0;
        
        
        __context__.SourceCodeLine = 108;
        MARKER2 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , MARKER1 + 1 ) ) ; 
        __context__.SourceCodeLine = 109;
        MARKER3 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , MARKER2 + 1 ) ) ; 
        __context__.SourceCodeLine = 110;
        SCROLLMAX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , MARKER2 + 1 , (MARKER3 - MARKER2) - 1 ) ) ) ; 
        __context__.SourceCodeLine = 111;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMAX > SCROLLPAGESIZE.UshortValue))  ) ) 
            {
            __context__.SourceCodeLine = 112;
            SCROLLINDEX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , MARKER3 + 1 , 3 ) ) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 114;
            SCROLLINDEX = (ushort) ( 1 ) ; 
            }
        
        __context__.SourceCodeLine = 115;
        MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLMODE ), (short)( SCROLLPAGESIZE.UshortValue ), (short)( SCROLLINDEX ) ) ; 
        
        }
        
    /// <summary>
    /// Handles one line reply and writes one panel slot. After the module ID, the reply is read as
    /// '|' fields: the function code, a two-character line number, the channel value, and further
    /// fields; the one between MARKER5 and MARKER6 is the display text. Each MARKERn is the
    /// position of the n-th '|', each found by searching from just past the previous one. INDEX is
    /// SCROLLLISTINDEX passed by ref, so the parsed channel stays there for SELECTEDLINE.
    /// </summary>
    private void PARSECHANNELDATA (  SplusExecutionContext __context__, CrestronString TEMP__DOLLAR__ , ushort MARKER1 , ref ushort[] INDEX , ref ushort[] STATUS ) 
        { 
        ushort MARKER2 = 0;
        ushort MARKER3 = 0;
        ushort MARKER4 = 0;
        ushort MARKER5 = 0;
        ushort MARKER6 = 0;
        ushort MARKER7 = 0;
        
        ushort X = 0;
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 130;
        // Worked positions for '5|11|03|1015|x|Text|': MARKER1 = 2, MARKER2 = 5, MARKER3 = 8,
        // MARKER4 = 13, MARKER5 = 15, MARKER6 = 20.
        MARKER2 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER1 + 1 ) ) ; 
        __context__.SourceCodeLine = 131;
        MARKER3 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER2 + 1 ) ) ; 
        __context__.SourceCodeLine = 132;
        MARKER4 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER3 + 1 ) ) ; 
        __context__.SourceCodeLine = 133;
        MARKER5 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER4 + 1 ) ) ; 
        __context__.SourceCodeLine = 134;
        MARKER6 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER5 + 1 ) ) ; 
        __context__.SourceCodeLine = 135;
        MARKER7 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , MARKER6 + 1 ) ) ; 
        __context__.SourceCodeLine = 136;
        Functions.Find( "|" , TEMP__DOLLAR__ , MARKER7 + 1 ) ;
        __context__.SourceCodeLine = 137;
        // The two characters after the function field give the line number; in the example above,
        // Mid from 6 reads '03', so X = 3. A one-digit field such as '3|' reads '3|', which Atoi
        // still turns into 3.
        X = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , MARKER2 + 1 , 2 ) ) ) ; 
        __context__.SourceCodeLine = 138;
        // A line number outside 1 to 20 has no panel slot, so the reply is dropped.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (X < 1)) ) || Functions.TestForTrue  ( ( Functions.BoolToInt (X > 20)) )) ))  ) 
            {
            return ; 
            }
        
        // The channel value is the whole field between MARKER3 and MARKER4, of any length. In the
        // example it is Mid from 9 for 4 characters, '1015'. It is stored in slot X before the
        // zero test below reads it back.
        INDEX [ X] = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , MARKER3 + 1 , (MARKER4 - MARKER3) - 1 ) ) ) ; 
        __context__.SourceCodeLine = 139;
        // A nonzero channel fills the slot with its list position SCROLLINDEX - 1 + X, the raw
        // value, and text formatted for whichever band input is high. If none of the three is
        // high, the channel text output keeps its previous text.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !Functions.TestForTrue( ( Functions.BoolToInt (INDEX[ X ] == 0)) ) ))  ) ) 
            {
            __context__.SourceCodeLine = 141;
            SCROLLLISTINDEXOUT[ X] .Value = (ushort) ( (SCROLLINDEX - 1) + X ) ; 
            __context__.SourceCodeLine = 142;
            SCROLLLISTCHANNELNUMBER[ X] .Value = (ushort) ( INDEX[ X ] ) ; 
            __context__.SourceCodeLine = 143;
            MakeString ( SCROLLLISTINDEX__DOLLAR__ [ X ], "{0:d}", (short)( (SCROLLINDEX - 1) + X ) ) ; 
            __context__.SourceCodeLine = 144;
            // With AMACTIVE high, the value is shown as is, so 1010 becomes '1010'.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AMACTIVE.Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 145;
                MakeString ( SCROLLLISTCHANNELNUMBER__DOLLAR__ [ X ], "{0:d}", (short)( INDEX[ X ] ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 146;
                // With FMACTIVE high, the last digit is dropped and the rest is split at one
                // decimal place: 10150 gives TEMP 1015, then 1015 / 10 = 101 and 1015 mod 10 = 5,
                // so the text is '101.5'.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FMACTIVE.Value == 1))  ) ) 
                    {
                    __context__.SourceCodeLine = 148;
                    TEMP = (ushort) ( INDEX[ X ] / 10 ) ; 
                    __context__.SourceCodeLine = 149;
                    MakeString ( SCROLLLISTCHANNELNUMBER__DOLLAR__ [ X ], "{0:d}.{1:d}", (short)( TEMP / 10 ), (short)( Mod( TEMP , 10 ) ) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 151;
                    // With FMIACTIVE high, the value is split at two decimal places and the
                    // fraction is zero-padded: 10150 becomes '101.50', and 8805 becomes 88 and 05,
                    // '88.05'.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FMIACTIVE.Value == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 152;
                        MakeString ( SCROLLLISTCHANNELNUMBER__DOLLAR__ [ X ], "{0:d}.{1:d2}", (short)( INDEX[ X ] / 100 ), (short)( Mod( INDEX[ X ] , 100 ) ) ) ; 
                        }
                    
                    }
                
                }
            
            }
        
        else 
            {
            __context__.SourceCodeLine = 154;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (INDEX[ X ] == 0))  ) ) 
                {
                __context__.SourceCodeLine = 156;
                SCROLLLISTINDEXOUT[ X] .Value = (ushort) ( (SCROLLINDEX - 1) + X ) ; 
                __context__.SourceCodeLine = 157;
                SCROLLLISTCHANNELNUMBER[ X] .Value = (ushort) ( INDEX[ X ] ) ; 
                __context__.SourceCodeLine = 158;
                MakeString ( SCROLLLISTINDEX__DOLLAR__ [ X ], "{0:d}", (short)( (SCROLLINDEX - 1) + X ) ) ; 
                __context__.SourceCodeLine = 159;
                MakeString ( SCROLLLISTCHANNELNUMBER__DOLLAR__ [ X ], "{0}", Functions.Mid( TEMP__DOLLAR__ , MARKER5 + 1, (MARKER6 - MARKER5) - 1 ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 163;
                SCROLLLISTINDEXOUT[ X] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 164;
                SCROLLLISTCHANNELNUMBER[ X] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 165;
                ( SCROLLLISTINDEX__DOLLAR__[ X ] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 166;
                ( SCROLLLISTCHANNELNUMBER__DOLLAR__[ X ] ) . UpdateValue ( ""  ) ; 
                }
            
            }
        
        
        }
        
    /// <summary>
    /// Chooses the list to start from the band inputs. AMACTIVE gives mode 11 with count request
    /// 21. Otherwise FMACTIVE or FMIACTIVE gives mode 12 with request 22; those two share mode 12
    /// and differ only in how PARSECHANNELDATA formats numbers. With no band input high, nothing is
    /// sent and SCROLLMODE keeps its previous value.
    /// </summary>
    private void UPDATE (  SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 171;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AMACTIVE.Value == 1))  ) ) 
            {
            __context__.SourceCodeLine = 172;
            INITSCROLLLIST (  __context__ , (ushort)( 11 ), (ushort)( 21 )) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 173;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (FMACTIVE.Value == 1)) ) || Functions.TestForTrue  ( ( Functions.BoolToInt (FMIACTIVE.Value == 1)) )) ))  ) 
                {
                __context__.SourceCodeLine = 174;
                INITSCROLLLIST (  __context__ , (ushort)( 12 ), (ushort)( 22 )) ; 
                }
            
            }
        
        
        }
        
    /// <summary>
    /// Drains every complete reply from GUIDEINFO$, one carriage-return-terminated line at a time,
    /// and acts only on lines whose leading number equals MODULEID. Codes 11 and 12 fill a panel
    /// line. Codes 21 and 22 carry a record count and are used only when they match SCROLLMODE.
    /// Codes 1 and 2 make this module pause, then ask again for the current page in the matching
    /// mode. Any other code is skipped.
    /// </summary>
    object GUIDEINFO__DOLLAR___OnChange_6 ( Object __EventInfo__ )
    
        { 
        ushort MARKER1 = 0;
        // Holds the module ID field at first and is then reused for the function code, so its
        // meaning changes partway through each pass of the loop.
        ushort REPLYFIELD = 0;
        
        CrestronString TEMP__DOLLAR__;
        // Each reply line is copied into this 255-character ASCII string before it is parsed.
        TEMP__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 255;
            // Check and set of the guard. An overlapping event sees 1 and returns without touching
            // the buffer, while the running loop re-tests for a carriage return on each pass and
            // so picks up text appended meanwhile.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE == 0))  ) ) 
                {
                __context__.SourceCodeLine = 257;
                SEMAPHORE = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 258;
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "\r" , GUIDEINFO__DOLLAR__ ) > 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 260;
                    // Remove takes the text up to and including the first carriage return out of
                    // the buffer, so each reply is handled once and the loop ends when no complete
                    // line is left.
                    TEMP__DOLLAR__  .UpdateValue ( Functions.Remove ( "\r" , GUIDEINFO__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 261;
                    // The leading number is the module ID: '5|11|03|...' gives 5, and a line for
                    // any other ID is dropped without further parsing.
                    REPLYFIELD = (ushort) ( Functions.Atoi( TEMP__DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 262;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (REPLYFIELD == MODULEID.UshortValue))  ) ) 
                        {
                        __context__.SourceCodeLine = 264;
                        MARKER1 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 265;
                        // The two characters after the first '|' are the function code: '5|11|'
                        // gives 11, while '5|1|' reads '1|' and gives 1.
                        REPLYFIELD = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , MARKER1 + 1 , 2 ) ) ) ; 
                        __context__.SourceCodeLine = 266;
                        switch ((int)REPLYFIELD)
                        
                            { 
                            // Line data is parsed for codes 11 and 12 alike, whatever SCROLLMODE
                            // holds.
                            case (int)11 :
                            
                                {
                                __context__.SourceCodeLine = 270;
                                PARSECHANNELDATA (  __context__ , TEMP__DOLLAR__, (ushort)( MARKER1 ), ref SCROLLLISTINDEX, ref SCROLLLISTSTATUS) ; 
                                __context__.SourceCodeLine = 271;
                                break ; 
                                }
                            
                            case (int)12 :
                            
                                {
                                __context__.SourceCodeLine = 275;
                                PARSECHANNELDATA (  __context__ , TEMP__DOLLAR__, (ushort)( MARKER1 ), ref SCROLLLISTINDEX, ref SCROLLLISTSTATUS) ; 
                                __context__.SourceCodeLine = 276;
                                break ; 
                                }
                            
                            // Count replies are used only when they match the current list, so a
                            // count for the other mode leaves SCROLLMAX and the page request
                            // untouched.
                            case (int)21 :
                            
                                {
                                __context__.SourceCodeLine = 280;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 11))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 281;
                                    PARSENUMBEROFRECORDS (  __context__ , TEMP__DOLLAR__, (ushort)( MARKER1 )) ; 
                                    }
                                
                                __context__.SourceCodeLine = 282;
                                break ; 
                                }
                            
                            case (int)22 :
                            
                                {
                                __context__.SourceCodeLine = 286;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 12))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 287;
                                    PARSENUMBEROFRECORDS (  __context__ , TEMP__DOLLAR__, (ushort)( MARKER1 )) ; 
                                    }
                                
                                __context__.SourceCodeLine = 288;
                                break ; 
                                }
                            
                            // The guard stays 1 through this Delay, so replies arriving during the
                            // pause wait in the buffer and are handled by this same loop
                            // afterwards.
                            case (int)1 :
                            
                                {
                                __context__.SourceCodeLine = 292;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 11))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 294;
                                    Functions.Delay ( (int) ( 100 ) ) ; 
                                    __context__.SourceCodeLine = 295;
                                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLMODE ), (short)( SCROLLPAGESIZE.UshortValue ), (short)( SCROLLINDEX ) ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 297;
                                break ; 
                                }
                            
                            case (int)2 :
                            
                                {
                                __context__.SourceCodeLine = 301;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 12))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 303;
                                    Functions.Delay ( (int) ( 100 ) ) ; 
                                    __context__.SourceCodeLine = 304;
                                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\r", (ushort)( MODULEID.UshortValue ), (short)( SCROLLMODE ), (short)( SCROLLPAGESIZE.UshortValue ), (short)( SCROLLINDEX ) ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 306;
                                break ; 
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 258;
                    }
                
                __context__.SourceCodeLine = 311;
                // Cleared only once no complete line is left. The catch clause also clears it, so
                // an exception does not leave later events locked out of the buffer.
                SEMAPHORE = (ushort) ( 0 ) ; 
                }
            
            
        }
        catch(Exception __e__) { SEMAPHORE = (ushort) ( 0 ) ; ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(__args__); }
        return this;
    }
    
    /// <summary>
    /// Runs once at start-up. After initialization completes, it clears the guard and starts a list
    /// from the band inputs present at that moment, just as a REFRESH push would.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 318;
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 319;
            SEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 321;
            UPDATE (  __context__  ) ; 
            
            
        }
        catch(Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler(); }
        return __obj__; 
        }
        
    /// <summary>
    /// Builds the module's signals. It allocates the channel table, creates each input and output
    /// with its join number, and adds it to the base class lists, then attaches the change
    /// handlers. The four 20-wide output arrays are filled so that loop pass i creates element i+1
    /// on join base + i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        // 21 slots, so that line numbers 1 to 20 index the tables directly.
        SCROLLLISTINDEX  = new ushort[ 21 ];
        SCROLLLISTSTATUS  = new ushort[ 21 ];
        
        REFRESH = new DigitalInput( REFRESH__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH__DigitalInput__, REFRESH );
        
        AMACTIVE = new DigitalInput( AMACTIVE__DigitalInput__, this );
        m_DigitalInputList.Add( AMACTIVE__DigitalInput__, AMACTIVE );
        
        FMACTIVE = new DigitalInput( FMACTIVE__DigitalInput__, this );
        m_DigitalInputList.Add( FMACTIVE__DigitalInput__, FMACTIVE );
        
        FMIACTIVE = new DigitalInput( FMIACTIVE__DigitalInput__, this );
        m_DigitalInputList.Add( FMIACTIVE__DigitalInput__, FMIACTIVE );
        
        CHANNELSELECTED = new DigitalOutput( CHANNELSELECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNELSELECTED__DigitalOutput__, CHANNELSELECTED );
        
        SELECTEDLINE = new AnalogInput( SELECTEDLINE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SELECTEDLINE__AnalogSerialInput__, SELECTEDLINE );
        
        MODULEID = new AnalogInput( MODULEID__AnalogSerialInput__, this );
        m_AnalogInputList.Add( MODULEID__AnalogSerialInput__, MODULEID );
        
        SCROLLPAGESIZE = new AnalogInput( SCROLLPAGESIZE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SCROLLPAGESIZE__AnalogSerialInput__, SCROLLPAGESIZE );
        
        PRESETTOSAVE = new AnalogInput( PRESETTOSAVE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESETTOSAVE__AnalogSerialInput__, PRESETTOSAVE );
        
        PRESETTOCLEAR = new AnalogInput( PRESETTOCLEAR__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESETTOCLEAR__AnalogSerialInput__, PRESETTOCLEAR );
        
        KEYPADAMCHANNELREQUESTED = new AnalogInput( KEYPADAMCHANNELREQUESTED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( KEYPADAMCHANNELREQUESTED__AnalogSerialInput__, KEYPADAMCHANNELREQUESTED );
        
        KEYPADFMCHANNELREQUESTED = new AnalogInput( KEYPADFMCHANNELREQUESTED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( KEYPADFMCHANNELREQUESTED__AnalogSerialInput__, KEYPADFMCHANNELREQUESTED );
        
        SCROLLLISTCHANNELNUMBER = new InOutArray<AnalogOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            SCROLLLISTCHANNELNUMBER[i+1] = new AnalogOutput( SCROLLLISTCHANNELNUMBER__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCROLLLISTCHANNELNUMBER__AnalogSerialOutput__ + i, SCROLLLISTCHANNELNUMBER[i+1] );
        }
        
        
        SCROLLLISTINDEXOUT = new InOutArray<AnalogOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            SCROLLLISTINDEXOUT[i+1] = new AnalogOutput( SCROLLLISTINDEXOUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCROLLLISTINDEXOUT__AnalogSerialOutput__ + i, SCROLLLISTINDEXOUT[i+1] );
        }
        
        
        SCROLLINFOREQUEST__DOLLAR__ = new StringOutput( SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__, SCROLLINFOREQUEST__DOLLAR__ );
        
        SCROLLLISTCHANNELNUMBER__DOLLAR__ = new InOutArray<StringOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            SCROLLLISTCHANNELNUMBER__DOLLAR__[i+1] = new StringOutput( SCROLLLISTCHANNELNUMBER__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SCROLLLISTCHANNELNUMBER__DOLLAR____AnalogSerialOutput__ + i, SCROLLLISTCHANNELNUMBER__DOLLAR__[i+1] );
        }
        
        
        SCROLLLISTINDEX__DOLLAR__ = new InOutArray<StringOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            SCROLLLISTINDEX__DOLLAR__[i+1] = new StringOutput( SCROLLLISTINDEX__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SCROLLLISTINDEX__DOLLAR____AnalogSerialOutput__ + i, SCROLLLISTINDEX__DOLLAR__[i+1] );
        }
        
        
        // Buffer input holding up to 750 characters of reply text between events.
        GUIDEINFO__DOLLAR__ = new BufferInput( GUIDEINFO__DOLLAR____AnalogSerialInput__, 750, this );
        m_StringInputList.Add( GUIDEINFO__DOLLAR____AnalogSerialInput__, GUIDEINFO__DOLLAR__ );
        
        
        // REFRESH reacts to pushes only; the analog inputs and GUIDEINFO$ run their handlers on
        // each change.
        REFRESH.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_OnPush_0, false ) );
        PRESETTOSAVE.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESETTOSAVE_OnChange_1, false ) );
        PRESETTOCLEAR.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESETTOCLEAR_OnChange_2, false ) );
        SELECTEDLINE.OnAnalogChange.Add( new InputChangeHandlerWrapper( SELECTEDLINE_OnChange_3, false ) );
        KEYPADAMCHANNELREQUESTED.OnAnalogChange.Add( new InputChangeHandlerWrapper( KEYPADAMCHANNELREQUESTED_OnChange_4, false ) );
        KEYPADFMCHANNELREQUESTED.OnAnalogChange.Add( new InputChangeHandlerWrapper( KEYPADFMCHANNELREQUESTED_OnChange_5, false ) );
        GUIDEINFO__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEINFO__DOLLAR___OnChange_6, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to SplusObject.
    /// </summary>
    public CrestronModuleClass_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Non-volatile structure that declares no members, so this module stores nothing in it; it is
    /// still populated and assigned to NVRAM during initialization.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait report success as 1 and failure as 0 instead of a
    /// bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new int Reset() { if (!base.Reset()) return 0; return 1; } 
        public new int Set() { if (!base.Set()) return 0; return 1; } 
        public new int Wait( int timeOutInMs) { if (!base.Wait( timeOutInMs)) return 0; return 1; } 
    }
    /// <summary>
    /// Same wrapping for CMutex: WaitForMutex returns 1 or 0, and Close and ReleaseMutex pass
    /// straight through to the base.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public new void Close() { base.Close();} 
        public new void ReleaseMutex() { base.ReleaseMutex();} 
        public new int WaitForMutex() { if (!base.WaitForMutex()) return 0; return 1; } 
    }
    

}

}
