/*
 * Keeps an in-memory guide of categories and channels built from framed data arriving on
 * GUIDEINFO$, and answers pipe-separated requests from GUIDEREQUEST$ with lines on GUIDERESPONSE$.
 * PROCESS splits each frame and passes its fields to UPDATECATEGORYLIST, UPDATECHANNELLIST,
 * UPDATECHANNELSTATUS and UPDATESONGLIST. Those methods keep CATEGORIES, FULLLIST, USERLIST and
 * the per-category rows of CATEGORYMAP sorted by number, while CHANNELS is indexed directly by
 * channel number. The request handler only reads these shared tables, except that it drives
 * NEWCHANNEL, PRESETFB and the preset-save state. Saving a preset takes two steps: a request arms
 * PRESETTOSAVE and PRESETMODEOUT, and a matching PRESETMODEFB change completes it.
 * LogosSplusInitialize allocates every table and signal the other methods use, and FunctionMain
 * and CLEARPDTINFO empty the tables through CLEARALLDATA.
 */
namespace CrestronModule_SIRIUS_GUIDE_ENGINE_V1_1_0
{
    using System;
    using System.Collections.Generic;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    using Crestron.SimplSharp.CrestronIO;
    using Amib.Threading;

        public class CrestronModuleClass_SIRIUS_GUIDE_ENGINE_V1_1_0 : SplusObject
        {
            /// <summary>
            /// Each kind of signal is numbered from 0 on its own, so digital input 0 and
            /// analog/serial input 0 are different signals. String inputs and outputs share the
            /// AnalogSerial numbering with the analogs. PRESETFB and PRESETIN each take 20
            /// consecutive numbers from their constant. PRESETFB therefore uses digital outputs 0
            /// through 19, and PRESETIN uses analog/serial inputs 5 through 24, after
            /// CURRENTCHANNEL at 4.
            /// </summary>
            private const uint POWERONFB__DigitalInput__ = 0;
            private const uint POWERINGONFB__DigitalInput__ = 1;
            private const uint SHOWCATLIST__DigitalInput__ = 2;
            private const uint SHOWCHANNELLIST__DigitalInput__ = 3;
            private const uint SHOWFULLLIST__DigitalInput__ = 4;
            private const uint CLEARPDTINFO__DigitalInput__ = 5;
            private const uint SHOWCATEGORYCHANNELS__AnalogSerialInput__ = 0;
            private const uint PRESETMODEFB__AnalogSerialInput__ = 1;
            private const uint GUIDEINFO__DOLLAR____AnalogSerialInput__ = 2;
            private const uint GUIDEREQUEST__DOLLAR____AnalogSerialInput__ = 3;
            private const uint CURRENTCHANNEL__AnalogSerialInput__ = 4;
            private const uint PRESETIN__AnalogSerialInput__ = 5;
            private const uint PRESETFB__DigitalOutput__ = 0;
            private const uint NEWCHANNEL__AnalogSerialOutput__ = 0;
            private const uint PRESETMODEOUT__AnalogSerialOutput__ = 1;
            private const uint GUIDERESPONSE__DOLLAR____AnalogSerialOutput__ = 2;
            private const uint ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__ = 3;
            
            /// <summary>
            /// The GUIDEREQUEST$ handler answers requests only while POWERONFB is 1 and
            /// POWERINGONFB is 0. It reads both values at the moment a request event arrives;
            /// nothing reacts to changes of these inputs themselves.
            /// </summary>
            Crestron.Logos.SplusObjects.DigitalInput POWERONFB;
            Crestron.Logos.SplusObjects.DigitalInput POWERINGONFB;
            /// <summary>
            /// SHOWCATLIST, SHOWCHANNELLIST and SHOWFULLLIST, together with SHOWCATEGORYCHANNELS
            /// below, only print the stored tables to the console and change no state. CLEARPDTINFO
            /// empties every table.
            /// </summary>
            Crestron.Logos.SplusObjects.DigitalInput SHOWCATLIST;
            Crestron.Logos.SplusObjects.DigitalInput SHOWCHANNELLIST;
            Crestron.Logos.SplusObjects.DigitalInput SHOWFULLLIST;
            Crestron.Logos.SplusObjects.DigitalInput CLEARPDTINFO;
            Crestron.Logos.SplusObjects.AnalogInput SHOWCATEGORYCHANNELS;
            Crestron.Logos.SplusObjects.AnalogInput PRESETMODEFB;
            /// <summary>
            /// Accumulates raw guide frames up to 5000 characters. PROCESS removes only complete
            /// frames ending in character 0x03, so a frame that arrives in pieces stays buffered
            /// until its last part comes in.
            /// </summary>
            Crestron.Logos.SplusObjects.BufferInput GUIDEINFO__DOLLAR__;
            /// <summary>
            /// Holds incoming requests up to 255 characters. Each request ends with a carriage
            /// return, and the handler removes it whole before parsing it.
            /// </summary>
            Crestron.Logos.SplusObjects.BufferInput GUIDEREQUEST__DOLLAR__;
            /// <summary>
            /// Requests 33 and 34 read this value to report where the channel now tuned sits in the
            /// full or user list.
            /// </summary>
            Crestron.Logos.SplusObjects.AnalogInput CURRENTCHANNEL;
            /// <summary>
            /// Twenty channel numbers, one per preset, read 1-based by request 22. A value of 0
            /// marks an empty preset, and any other value indexes CHANNELS directly.
            /// </summary>
            InOutArray<AnalogInput> PRESETIN;
            /// <summary>
            /// Pulsed high and then low, 1-based by preset number. Request 44 pulses it to report a
            /// recall, and the PRESETMODEFB handler pulses it when a save completes.
            /// </summary>
            InOutArray<DigitalOutput> PRESETFB;
            /// <summary>
            /// Requests 41 and 36 write a channel number here to ask for a channel change.
            /// </summary>
            Crestron.Logos.SplusObjects.AnalogOutput NEWCHANNEL;
            /// <summary>
            /// While a preset save waits for PRESETMODEFB, this holds the save type, 1 or 2. It
            /// returns to 0 once the save completes.
            /// </summary>
            Crestron.Logos.SplusObjects.AnalogOutput PRESETMODEOUT;
            /// <summary>
            /// Every reply and unsolicited update is one line written here. Each line starts with
            /// the request id, or with 0 for the unsolicited lines from SENDGLOBALUPDATE.
            /// </summary>
            Crestron.Logos.SplusObjects.StringOutput GUIDERESPONSE__DOLLAR__;
            /// <summary>
            /// Receives the text carried by frame type 7.
            /// </summary>
            Crestron.Logos.SplusObjects.StringOutput ACTIVATIONNUMBER__DOLLAR__;
            
            /// <summary>
            /// Declares no fields, so it stores nothing. LogosSplusInitialize still creates one and
            /// assigns it to NVRAM.
            /// </summary>
            [SplusStructAttribute(-1, true, false)]
            public class SplusNVRAM : SplusStructureBase
            {
            
                public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
                
            }
            
            SplusNVRAM _SplusNVRAM = null;
            
            /// <summary>
            /// Wraps CEvent so that Reset, Set and Wait return 1 on success and 0 on failure,
            /// instead of a bool.
            /// </summary>
            public class __CEvent__ : CEvent
            {
                public __CEvent__() {}
                public new int Reset() { if (!base.Reset()) return 0; return 1; }
                public new int Set() { if (!base.Set()) return 0; return 1; }
                public new int Wait(int timeOutInMs) { if(!base.Wait(timeOutInMs))  return 0; return 1; }
            };
            /// <summary>
            /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool. Close and
            /// ReleaseMutex pass straight through to the base class.
            /// </summary>
            public class __CMutex__ : CMutex
            {
                public __CMutex__() {}
                public new void Close() { base.Close(); }
                public new void ReleaseMutex() { base.ReleaseMutex(); }
                public new int WaitForMutex() { if(!base.WaitForMutex()) return 0; return 1; }
            };
            /// <summary>
            /// Set to 1 while PROCESS runs. A GUIDEINFO$ change that arrives meanwhile returns at
            /// once without touching the buffer. The running PROCESS loop still picks up any frame
            /// that is complete when it next checks the buffer.
            /// </summary>
            ushort SEMAPHORE = 0;
            /// <summary>
            /// Plays the same role as SEMAPHORE for the request handler. It is held at 1 for the
            /// whole run that drains GUIDEREQUEST$, so a second event during that run does nothing.
            /// </summary>
            ushort SEMAPHORE2 = 0;
            ushort LASTCATEGORY = 0;
            ushort LASTCHANNEL = 0;
            ushort TOTALCATEGORIESSTORED = 0;
            ushort TOTALCHANNELSSTORED = 0;
            /// <summary>
            /// Preset number 1..20 armed by request 42 or 43; 0 means no save is pending. Together
            /// with REQUESTIDSAVINGPRESET and PRESETSAVETYPE, it carries one save from the request
            /// that armed it to the PRESETMODEFB handler that completes it.
            /// </summary>
            ushort PRESETTOSAVE = 0;
            ushort REQUESTIDSAVINGPRESET = 0;
            /// <summary>
            /// Set to 1 by request 42 and to 2 by request 43. The PRESETMODEFB handler completes a
            /// save only when the feedback value equals this type.
            /// </summary>
            ushort PRESETSAVETYPE = 0;
            /// <summary>
            /// Number of used entries in FULLLIST and USERLIST. Entries live at indexes 1..count,
            /// and the list methods never write index 0 except when CLEARALLDATA zeroes it.
            /// </summary>
            ushort FULLLISTTOTALCHANNELS = 0;
            ushort USERLISTTOTALCHANNELS = 0;
            /// <summary>
            /// Hold channel numbers in ascending order with no duplicates. FULLLIST holds each
            /// channel last reported with status bits 1 and 2 clear. USERLIST holds the channels
            /// among those that also have bit 8 clear.
            /// </summary>
            ushort [] FULLLIST;
            ushort [] USERLIST;
            CrestronString HARDWAREID__DOLLAR__;
            /// <summary>
            /// Categories sorted ascending by CATNUMBER at indexes 1..TOTALCATEGORIESSTORED, with
            /// at most 51 entries. UPDATECATEGORYLIST never fills slot 0.
            /// </summary>
            CATEGORYDATA [] CATEGORIES;
            /// <summary>
            /// TOTAL[c] counts the channels filed under category c, and MAP[c, 1..TOTAL[c]] lists
            /// their channel numbers in ascending order. CLEARALLDATA clears rows 0..51 and columns
            /// 0..233.
            /// </summary>
            CATEGORYSTRUCTURE CATEGORYMAP;
            /// <summary>
            /// Indexed by channel number 0..233, not by position. The lists and category rows store
            /// channel numbers and look each record up here, so one record serves every list that
            /// contains the channel.
            /// </summary>
            CHANNELDATA [] CHANNELS;
            /// <summary>
            /// Returns all tables to empty. The counts and the pending preset number and request id
            /// go to 0; CATEGORIES 0..51 and CHANNELS, FULLLIST and USERLIST 0..233 are blanked;
            /// and every CATEGORYMAP cell is zeroed. PRESETSAVETYPE, the semaphores, HARDWAREID$
            /// and the outputs keep their values. No response line is sent.
            /// </summary>
            private void CLEARALLDATA (  SplusExecutionContext __context__ ) 
                { 
                ushort A = 0;
                ushort B = 0;
                
                
                __context__.SourceCodeLine = 201;
                TOTALCATEGORIESSTORED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 202;
                TOTALCHANNELSSTORED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 203;
                FULLLISTTOTALCHANNELS = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 204;
                USERLISTTOTALCHANNELS = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 205;
                PRESETTOSAVE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 206;
                REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 207;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__2 = (ushort)( 51 ); 
                int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                // The condition tests the counter against both bounds, chosen by the sign of the
                // step. With step +1 it must stay between start and end inclusive, so this loop
                // runs for A = 0..51, 52 times, and ends when A reaches 52.
                for ( A  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (A  >= __FN_FORSTART_VAL__2) && (A  <= __FN_FOREND_VAL__2) ) : ( (A  <= __FN_FORSTART_VAL__2) && (A  >= __FN_FOREND_VAL__2) ) ; A  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 209;
                    CATEGORIES [ (int)( A ) ] . CATNUMBER = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 210;
                    CATEGORIES [ (int)( A ) ] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 207;
                    } 
                
                __context__.SourceCodeLine = 212;
                ushort __FN_FORSTART_VAL__3 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__3 = (ushort)( 233 ); 
                int __FN_FORSTEP_VAL__3 = (int)( 1 ); 
                for ( A  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (A  >= __FN_FORSTART_VAL__3) && (A  <= __FN_FOREND_VAL__3) ) : ( (A  <= __FN_FORSTART_VAL__3) && (A  >= __FN_FOREND_VAL__3) ) ; A  += (ushort)__FN_FORSTEP_VAL__3) 
                    { 
                    __context__.SourceCodeLine = 214;
                    FULLLIST [ (int)( A ) ] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 215;
                    USERLIST [ (int)( A ) ] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 216;
                    CHANNELS [ (int)( A ) ] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 217;
                    CHANNELS [ (int)( A ) ] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 218;
                    CHANNELS [ (int)( A ) ] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 219;
                    CHANNELS [ (int)( A ) ] . COMPOSER__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 220;
                    CHANNELS [ (int)( A ) ] . MAINCATEGORY = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 221;
                    CHANNELS [ (int)( A ) ] . STATUS = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 222;
                    CHANNELS [ (int)( A ) ] . NUMBER = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 212;
                    } 
                
                __context__.SourceCodeLine = 224;
                ushort __FN_FORSTART_VAL__4 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__4 = (ushort)( 51 ); 
                int __FN_FORSTEP_VAL__4 = (int)( 1 ); 
                for ( A  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (A  >= __FN_FORSTART_VAL__4) && (A  <= __FN_FOREND_VAL__4) ) : ( (A  <= __FN_FORSTART_VAL__4) && (A  >= __FN_FOREND_VAL__4) ) ; A  += (ushort)__FN_FORSTEP_VAL__4) 
                    { 
                    __context__.SourceCodeLine = 226;
                    // The readers shown stop at TOTAL for a row, so zeroing TOTAL already empties
                    // the row for them. The inner loop also blanks every stored channel number in
                    // the row.
                    CATEGORYMAP.TOTAL [ A] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 227;
                    ushort __FN_FORSTART_VAL__5 = (ushort) ( 0 ) ;
                    ushort __FN_FOREND_VAL__5 = (ushort)( 233 ); 
                    int __FN_FORSTEP_VAL__5 = (int)( 1 ); 
                    for ( B  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (B  >= __FN_FORSTART_VAL__5) && (B  <= __FN_FOREND_VAL__5) ) : ( (B  <= __FN_FORSTART_VAL__5) && (B  >= __FN_FOREND_VAL__5) ) ; B  += (ushort)__FN_FORSTEP_VAL__5) 
                        { 
                        __context__.SourceCodeLine = 229;
                        CATEGORYMAP.MAP [ A, B] = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 227;
                        } 
                    
                    __context__.SourceCodeLine = 224;
                    } 
                
                
                } 
            
            /// <summary>
            /// Maps one ASCII character code to its hexadecimal digit value. Codes 48..57
            /// ('0'..'9') give 0..9, and codes 65..70 ('A'..'F') and 97..102 ('a'..'f') give
            /// 10..15. Any other code yields -1, which the ushort return turns into 65535. Example:
            /// 'c' is 99, so the result is 99 - 97 + 10 = 12.
            /// </summary>
            private ushort CONVERTLETTERTOVALUE (  SplusExecutionContext __context__, ushort J ) 
                { 
                ushort RETVAL = 0;
                
                
                __context__.SourceCodeLine = 238;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( J >= 48 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( J <= 57 ))  )))  ) ) 
                    {
                    __context__.SourceCodeLine = 239;
                    RETVAL = (ushort) ( (J - 48) ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 240;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( J >= 65 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( J <= 70 ))  )))  ) ) 
                        {
                        __context__.SourceCodeLine = 241;
                        RETVAL = (ushort) ( ((J - 65) + 10) ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 242;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( J >= 97 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( J <= 102 ))  )))  ) ) 
                            {
                            __context__.SourceCodeLine = 243;
                            RETVAL = (ushort) ( ((J - 97) + 10) ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 245;
                            // As a ushort, -1 becomes 65535. HEXTOINT relies on this value being
                            // above 15 to end its scan.
                            RETVAL = (ushort) ( Functions.ToInteger( -( 1 ) ) ) ; 
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 246;
                return (ushort)( RETVAL) ; 
                
                }
            
            /// <summary>
            /// Reads TEMP$ left to right as hexadecimal and stops at the first character that is
            /// not a hex digit, keeping the value built so far. An empty string gives 0, because
            /// the loop from 1 to 0 never runs. Each digit multiplies the total by 16 and adds the
            /// digit: '1A' gives 1, then 1*16 + 10 = 26. With more than four digits the ushort
            /// keeps only the low 16 bits, so '12345' yields 0x2345.
            /// </summary>
            private ushort HEXTOINT (  SplusExecutionContext __context__, CrestronString TEMP__DOLLAR__ ) 
                { 
                ushort RETVAL = 0;
                ushort J = 0;
                short STEMP = 0;
                ushort VALTEMP = 0;
                
                
                __context__.SourceCodeLine = 257;
                RETVAL = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 258;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( Functions.Length( TEMP__DOLLAR__ ) ); 
                int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                for ( J  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (J  >= __FN_FORSTART_VAL__1) && (J  <= __FN_FOREND_VAL__1) ) : ( (J  <= __FN_FORSTART_VAL__1) && (J  >= __FN_FOREND_VAL__1) ) ; J  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 260;
                    // Byte returns the character code at 1-based position J. STEMP holds it as a
                    // short before it is passed on as a ushort.
                    STEMP = (short) ( Byte( TEMP__DOLLAR__ , (int)( J ) ) ) ; 
                    __context__.SourceCodeLine = 261;
                    VALTEMP = (ushort) ( CONVERTLETTERTOVALUE( __context__ , (ushort)( STEMP )) ) ; 
                    __context__.SourceCodeLine = 262;
                    // A character that is not a hex digit arrives here as 65535, so the test
                    // against 15 ends the scan. Any text after it, such as a carriage return that
                    // closes the field, is ignored.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( VALTEMP < 0 ))  ) || Functions.TestForTrue ( ( Functions.BoolToInt( VALTEMP > 15 ))  )))  ) ) 
                        {
                        __context__.SourceCodeLine = 263;
                        break ; 
                        }
                    
                    __context__.SourceCodeLine = 264;
                    RETVAL = (ushort) ( ((RETVAL * 16) + VALTEMP) ) ; 
                    __context__.SourceCodeLine = 258;
                    } 
                
                __context__.SourceCodeLine = 266;
                return (ushort)( RETVAL) ; 
                
                }
            
            /// <summary>
            /// Adds, renames or removes one category in CATEGORIES while keeping entries
            /// 1..TOTALCATEGORIESSTORED sorted by CATNUMBER. A non-empty TITLE$ renames an existing
            /// number or inserts a new one in order. An empty TITLE$ deletes the number if it is
            /// present. INDEXVAL 255 means not found, a value no real index reaches. Once 51
            /// categories are stored, new numbers are dropped, while renames and deletes still
            /// work.
            /// </summary>
            private void UPDATECATEGORYLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ ) 
                { 
                ushort I = 0;
                ushort INDEXVAL = 0;
                
                
                __context__.SourceCodeLine = 274;
                INDEXVAL = (ushort) ( 255 ) ; 
                __context__.SourceCodeLine = 275;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOTALCATEGORIESSTORED > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 277;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
                    int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 279;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORIES[ I ] . CATNUMBER == NUMBER ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 281;
                            INDEXVAL = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 282;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 277;
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 286;
                // The title decides the operation: any text means store or rename, and an empty
                // title means delete. The same number can therefore be removed by sending its
                // category frame again with no name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( TITLE__DOLLAR__ ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 288;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL != 255 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 290;
                        CATEGORIES[ INDEXVAL ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 294;
                    // The first category always goes into slot 1, leaving slot 0 unused.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOTALCATEGORIESSTORED == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 296;
                        CATEGORIES[ 1 ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 297;
                        CATEGORIES[ 1 ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 298;
                        TOTALCATEGORIESSTORED = (ushort) ( 1 ) ; 
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 300;
                    // Limits the table to 51 entries in slots 1..51. The 52-element array has room
                    // for slot 51, and at 51 stored a new number is silently not added.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOTALCATEGORIESSTORED < 51 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 302;
                        // INDEXVAL is reused from here on: 0 now means no stored number is larger,
                        // so the new number is appended. Example: with [3,7,9] stored, number 12
                        // finds nothing larger and becomes entry 4.
                        INDEXVAL = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 303;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)( TOTALCATEGORIESSTORED ); 
                        int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 305;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER < CATEGORIES[ I ] . CATNUMBER ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 307;
                                INDEXVAL = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 308;
                                break ; 
                                } 
                            
                            __context__.SourceCodeLine = 303;
                            } 
                        
                        __context__.SourceCodeLine = 311;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 313;
                            CATEGORIES[ TOTALCATEGORIESSTORED + 1] . CATNUMBER = (ushort) ( NUMBER ) ; 
                            __context__.SourceCodeLine = 314;
                            CATEGORIES[ TOTALCATEGORIESSTORED + 1] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 315;
                            TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED + 1) ) ; 
                            return ; 
                            } 
                        
                        __context__.SourceCodeLine = 319;
                        ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTALCATEGORIESSTORED ) ;
                        ushort __FN_FOREND_VAL__3 = (ushort)( INDEXVAL ); 
                        int __FN_FORSTEP_VAL__3 = (int)( (Functions.ToLongInteger( -( 1 ) )) ); 
                        // Shifts from the top down so each entry is copied before it is
                        // overwritten. Example: [3,7,9] inserting 5 gives INDEXVAL 2, and entries 9
                        // then 7 move up to give [3,5,7,9].
                        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 321;
                            CATEGORIES[ (I + 1) ] . CATNUMBER = (ushort) ( CATEGORIES[ I ] . CATNUMBER ) ; 
                            __context__.SourceCodeLine = 322;
                            CATEGORIES[ (I + 1) ] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES [ I ] . CATNAME__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 319;
                            } 
                        
                        __context__.SourceCodeLine = 324;
                        // After the shift, slot INDEXVAL still holds the entry that was copied up,
                        // so it is overwritten with the new category. The count then rises by one.
                        CATEGORIES[ INDEXVAL ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 325;
                        CATEGORIES[ INDEXVAL ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 326;
                        TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED + 1) ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 333;
                    // A delete happens only for a number found by the first search. INDEXVAL 255
                    // means the number is absent and the call does nothing. INDEXVAL is never 0
                    // here, because the search starts at 1.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( INDEXVAL > 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( INDEXVAL != 255 ))  )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 335;
                        // Deleting the last entry only blanks that slot. Otherwise later entries
                        // move down one place. Example: deleting 7 from [3,7,9] gives INDEXVAL 2,
                        // the loop copies 9 into slot 2, and the count drops to 2, leaving [3,9].
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == TOTALCATEGORIESSTORED ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 337;
                            CATEGORIES[ TOTALCATEGORIESSTORED] . CATNUMBER = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 338;
                            CATEGORIES[ TOTALCATEGORIESSTORED] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
                            __context__.SourceCodeLine = 339;
                            TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED - 1) ) ; 
                            return ; 
                            } 
                        
                        __context__.SourceCodeLine = 343;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( INDEXVAL ) ;
                        ushort __FN_FOREND_VAL__4 = (ushort)( (TOTALCATEGORIESSTORED - 1) ); 
                        int __FN_FORSTEP_VAL__4 = (int)( 1 ); 
                        // Copies upward from INDEXVAL, so each slot takes its successor's value
                        // before that successor is overwritten in turn.
                        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 345;
                            CATEGORIES[ I] . CATNUMBER = (ushort) ( CATEGORIES[ (I + 1) ] . CATNUMBER ) ; 
                            __context__.SourceCodeLine = 346;
                            CATEGORIES[ I] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES [ (I + 1) ] . CATNAME__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 343;
                            } 
                        
                        __context__.SourceCodeLine = 348;
                        TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED - 1) ) ; 
                        } 
                    
                    }
                
                
                } 
            
            /// <summary>
            /// Files or unfiles one channel number in row CATEGORYNUMBER of CATEGORYMAP, keeping
            /// MAP[row, 1..TOTAL[row]] ascending with no duplicates. OPERATION 1 adds and OPERATION
            /// 0 removes. Any other operation, or a category outside the accepted range, leaves the
            /// map unchanged. Adding a number already present, or removing one that is absent, also
            /// does nothing.
            /// </summary>
            private void UPDATECATEGORYMAP (  SplusExecutionContext __context__, ushort CHANNELNUMBER , ushort CATEGORYNUMBER , ushort OPERATION ) 
                { 
                ushort I = 0;
                ushort INDEXVAL = 0;
                
                
                __context__.SourceCodeLine = 359;
                INDEXVAL = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 360;
                // Adds are accepted for categories 0..50. Removes below require a category of
                // 1..50, so entries added to row 0 are never removed here.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( OPERATION == 1 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( CATEGORYNUMBER < 51 ))  )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 362;
                    // An empty row takes the channel directly in slot 1.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 364;
                        CATEGORYMAP.TOTAL [ CATEGORYNUMBER] = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 365;
                        CATEGORYMAP.MAP [ CATEGORYNUMBER, 1] = (ushort) ( CHANNELNUMBER ) ; 
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 369;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] ); 
                    int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 371;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORYMAP.MAP[ CATEGORYNUMBER, I] == CHANNELNUMBER ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 373;
                            INDEXVAL = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 374;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 369;
                        } 
                    
                    __context__.SourceCodeLine = 377;
                    // If INDEXVAL is still 0, the channel is not yet in the row and a sorted
                    // insert follows. If the channel was found, the row is left as it is.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 379;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] ); 
                        int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 381;
                            // Finds the first entry larger than the new channel. Example: row
                            // [4,9,12] and channel 10 give INDEXVAL 3. The downward loop then
                            // moves 12 to slot 4, channel 10 goes into slot 3, and TOTAL becomes
                            // 4.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNELNUMBER < CATEGORYMAP.MAP[ CATEGORYNUMBER, I] ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 383;
                                INDEXVAL = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 384;
                                break ; 
                                } 
                            
                            __context__.SourceCodeLine = 379;
                            } 
                        
                        __context__.SourceCodeLine = 387;
                        // Nothing larger was found, so the channel is appended at TOTAL + 1.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 389;
                            CATEGORYMAP.MAP [ CATEGORYNUMBER, (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] + 1)] = (ushort) ( CHANNELNUMBER ) ; 
                            __context__.SourceCodeLine = 390;
                            CATEGORYMAP.TOTAL [ CATEGORYNUMBER] = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] + 1) ) ; 
                            return ; 
                            } 
                        
                        __context__.SourceCodeLine = 394;
                        ushort __FN_FORSTART_VAL__3 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] ) ;
                        ushort __FN_FOREND_VAL__3 = (ushort)( INDEXVAL ); 
                        int __FN_FORSTEP_VAL__3 = (int)( (Functions.ToLongInteger( -( 1 ) )) ); 
                        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 396;
                            CATEGORYMAP.MAP [ CATEGORYNUMBER, (I + 1)] = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER, I] ) ; 
                            __context__.SourceCodeLine = 394;
                            } 
                        
                        __context__.SourceCodeLine = 398;
                        CATEGORYMAP.MAP [ CATEGORYNUMBER, INDEXVAL] = (ushort) ( CHANNELNUMBER ) ; 
                        __context__.SourceCodeLine = 399;
                        CATEGORYMAP.TOTAL [ CATEGORYNUMBER] = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] + 1) ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 405;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( OPERATION == 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( CATEGORYNUMBER > 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( CATEGORYNUMBER < 51 ))  )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 407;
                        // The remove search runs only when the row has entries. An empty row is
                        // left unchanged.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 409;
                            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                            ushort __FN_FOREND_VAL__1 = (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER] ); 
                            int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                                { 
                                __context__.SourceCodeLine = 411;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORYMAP.MAP[ CATEGORYNUMBER, I] == CHANNELNUMBER ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 413;
                                    INDEXVAL = (ushort) ( I ) ; 
                                    __context__.SourceCodeLine = 414;
                                    break ; 
                                    } 
                                
                                __context__.SourceCodeLine = 409;
                                } 
                            
                            __context__.SourceCodeLine = 417;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL > 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 419;
                                // Removing the last entry only zeroes its slot. Otherwise the
                                // following entries move down one place. Example: row [4,9,12] and
                                // channel 9 give INDEXVAL 2, slot 2 takes 12, and TOTAL drops to
                                // 2.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == CATEGORYMAP.TOTAL[ CATEGORYNUMBER] ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 421;
                                    CATEGORYMAP.MAP [ CATEGORYNUMBER, CATEGORYMAP.TOTAL[ CATEGORYNUMBER]] = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 422;
                                    CATEGORYMAP.TOTAL [ CATEGORYNUMBER] = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] - 1) ) ; 
                                    return ; 
                                    } 
                                
                                __context__.SourceCodeLine = 426;
                                ushort __FN_FORSTART_VAL__2 = (ushort) ( INDEXVAL ) ;
                                ushort __FN_FOREND_VAL__2 = (ushort)( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] - 1) ); 
                                int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                                for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                                    { 
                                    __context__.SourceCodeLine = 428;
                                    CATEGORYMAP.MAP [ CATEGORYNUMBER, I] = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER, (I + 1)] ) ; 
                                    __context__.SourceCodeLine = 426;
                                    } 
                                
                                __context__.SourceCodeLine = 430;
                                CATEGORYMAP.TOTAL [ CATEGORYNUMBER] = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER] - 1) ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                
                } 
            
            /// <summary>
            /// Inserts NUMBER into LIST[1..TOTAL] in ascending order unless it is already there,
            /// and updates the caller's count through the ref parameter. The same method serves
            /// FULLLIST and USERLIST. Example: list [5,20,40] and number 30 find 40 at index 3. The
            /// method moves 40 to slot 4, stores 30 in slot 3 and raises TOTAL to 4, giving
            /// [5,20,30,40].
            /// </summary>
            private void ADDCHANNELTOLIST (  SplusExecutionContext __context__, ushort NUMBER , ref ushort[] LIST , ref ushort TOTAL ) 
                { 
                ushort I = 0;
                ushort INDEXVAL = 0;
                
                
                __context__.SourceCodeLine = 442;
                // An empty list takes the number in slot 1, and slot 0 stays unused.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOTAL == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 444;
                    TOTAL = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 445;
                    LIST [ 1] = (ushort) ( NUMBER ) ; 
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 449;
                INDEXVAL = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 450;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( TOTAL ); 
                int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 452;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER == LIST[ I ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 454;
                        INDEXVAL = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 455;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 450;
                    } 
                
                __context__.SourceCodeLine = 458;
                // Only a number not already listed is inserted. Repeated channel or status frames
                // for the same channel therefore add nothing further.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 460;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort)( TOTAL ); 
                    int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                    for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 462;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER < LIST[ I ] ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 464;
                            INDEXVAL = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 465;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 460;
                        } 
                    
                    __context__.SourceCodeLine = 468;
                    // A number larger than every entry is appended at TOTAL + 1 without any
                    // shifting.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 470;
                        LIST [ (TOTAL + 1)] = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 471;
                        TOTAL = (ushort) ( (TOTAL + 1) ) ; 
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 475;
                    ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTAL ) ;
                    ushort __FN_FOREND_VAL__3 = (ushort)( INDEXVAL ); 
                    int __FN_FORSTEP_VAL__3 = (int)( (Functions.ToLongInteger( -( 1 ) )) ); 
                    // Copies from the top down to INDEXVAL, so LIST[INDEXVAL] can then take
                    // NUMBER. INDEXVAL is at least 1, so the descending ushort counter ends before
                    // it could go below 0.
                    for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                        { 
                        __context__.SourceCodeLine = 476;
                        LIST [ (I + 1)] = (ushort) ( LIST[ I ] ) ; 
                        __context__.SourceCodeLine = 475;
                        } 
                    
                    __context__.SourceCodeLine = 477;
                    LIST [ INDEXVAL] = (ushort) ( NUMBER ) ; 
                    __context__.SourceCodeLine = 478;
                    TOTAL = (ushort) ( (TOTAL + 1) ) ; 
                    } 
                
                
                } 
            
            /// <summary>
            /// Deletes NUMBER from LIST[1..TOTAL] if it is present and lowers the caller's count by
            /// one. An empty list, or a number not listed, leaves both unchanged. Example:
            /// [5,20,30] and number 20 find index 2; the method copies 30 into slot 2 and sets
            /// TOTAL to 2.
            /// </summary>
            private void REMOVECHANNELFROMLIST (  SplusExecutionContext __context__, ushort NUMBER , ref ushort[] LIST , ref ushort TOTAL ) 
                { 
                ushort I = 0;
                ushort INDEXVAL = 0;
                
                
                __context__.SourceCodeLine = 489;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOTAL > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 491;
                    INDEXVAL = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 492;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)( TOTAL ); 
                    int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 494;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIST[ I ] == NUMBER ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 496;
                            INDEXVAL = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 497;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 492;
                        } 
                    
                    __context__.SourceCodeLine = 500;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 502;
                        // The last entry is simply zeroed. Any other entry is closed up by moving
                        // the later entries down one slot, and the count drops in both cases.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL == TOTAL ))  ) ) 
                            {
                            __context__.SourceCodeLine = 503;
                            LIST [ TOTAL] = (ushort) ( 0 ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 506;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( INDEXVAL ) ;
                            ushort __FN_FOREND_VAL__2 = (ushort)( (TOTAL - 1) ); 
                            int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                                {
                                __context__.SourceCodeLine = 507;
                                LIST [ I] = (ushort) ( LIST[ (I + 1) ] ) ; 
                                __context__.SourceCodeLine = 506;
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 509;
                        TOTAL = (ushort) ( (TOTAL - 1) ) ; 
                        }
                    
                    }
                
                
                } 
            
            /// <summary>
            /// Applies one channel frame: number, title, main category and status. When status bits
            /// 1 and 2 are both clear, the channel is stored and kept in FULLLIST. Bit 8 then
            /// decides whether the channel is in USERLIST and its category row. Otherwise the
            /// record is blanked, STATUS becomes 1 whatever value was received, and the channel
            /// leaves both lists and its category row. Song, artist and composer are not touched
            /// here. PROCESS keeps NUMBER within 0..233 before calling.
            /// </summary>
            private void UPDATECHANNELLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ , ushort MAINCATEGORY , ushort STATUS ) 
                { 
                
                __context__.SourceCodeLine = 516;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (STATUS & 3) == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 518;
                    CHANNELS [ NUMBER] . NUMBER = (ushort) ( NUMBER ) ; 
                    __context__.SourceCodeLine = 519;
                    // Removes the channel from the row of its previously stored category before
                    // MAINCATEGORY is overwritten. A change of category therefore moves the
                    // channel instead of leaving it in two rows. A stored category of 0 makes this
                    // call do nothing, because removal needs a category from 1 to 50.
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ] . MAINCATEGORY ), (ushort)( 0 )) ; 
                    __context__.SourceCodeLine = 519;
                    CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( MAINCATEGORY ) ; 
                    __context__.SourceCodeLine = 520;
                    CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 521;
                    CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                    __context__.SourceCodeLine = 522;
                    ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 523;
                    // Bit 8 decides membership in USERLIST and the category row. Example: status 8
                    // keeps the channel in FULLLIST but removes it from USERLIST and from the row
                    // of its new category.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (STATUS & 8) == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 525;
                        ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                        __context__.SourceCodeLine = 526;
                        UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 1 )) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 530;
                        REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                        __context__.SourceCodeLine = 531;
                        UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 0 )) ; 
                        }
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 536;
                    // With bit 1 or bit 2 set, the channel is treated as absent. NUMBER and the
                    // title are cleared, and STATUS is stored as 1 whatever value the frame
                    // carried.
                    CHANNELS [ NUMBER] . NUMBER = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 538;
                    CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 539;
                    CHANNELS [ NUMBER] . STATUS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 540;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 541;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 542;
                    // Removal uses the category the channel was filed under, read before it is
                    // zeroed below, as UPDATECHANNELSTATUS does.
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ] . MAINCATEGORY ), (ushort)( 0 )) ; 
                    __context__.SourceCodeLine = 537;
                    CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( 0 ) ; 
                    }
                
                
                } 
            
            /// <summary>
            /// Applies a status-only frame in three separate steps. Bits 1 and 2 decide presence: a
            /// present channel is marked and added to FULLLIST, and an absent one has its record
            /// and song details blanked and leaves both lists and its category row. Bits 1, 2 and 8
            /// then decide USERLIST and category-row membership. Bit 4 alone blanks artist, song
            /// and composer without changing any list. Unlike UPDATECHANNELLIST, STATUS is stored
            /// exactly as received in both branches.
            /// </summary>
            private void UPDATECHANNELSTATUS (  SplusExecutionContext __context__, ushort NUMBER , ushort STATUS ) 
                { 
                
                __context__.SourceCodeLine = 548;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (STATUS & 3) == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 550;
                    CHANNELS [ NUMBER] . NUMBER = (ushort) ( NUMBER ) ; 
                    __context__.SourceCodeLine = 551;
                    CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                    __context__.SourceCodeLine = 552;
                    ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 556;
                    CHANNELS [ NUMBER] . NUMBER = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 557;
                    CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                    __context__.SourceCodeLine = 558;
                    CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 559;
                    CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 560;
                    CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 561;
                    CHANNELS [ NUMBER] . COMPOSER__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 562;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 563;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 564;
                    // Only a channel with a category is removed from a row, since removal ignores
                    // category 0. MAINCATEGORY is then cleared, so the second step below works
                    // with category 0.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNELS[ NUMBER ] . MAINCATEGORY > 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 565;
                        UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ] . MAINCATEGORY ), (ushort)( 0 )) ; 
                        }
                    
                    __context__.SourceCodeLine = 566;
                    CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 568;
                // Example: status 2 takes the absent branch above and then removes the channel
                // from USERLIST here. The row removal uses category 0, which does nothing. A
                // present channel that never had a channel frame still has MAINCATEGORY 0, so the
                // add in this branch files it in row 0.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (STATUS & 11) == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 570;
                    ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 571;
                    // Only a channel still listed (bits 1, 2 and 8 clear) returns to the user list
                    // and its category row, as in UPDATECHANNELLIST.
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ] . MAINCATEGORY ), (ushort)( 1 )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 576;
                    CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 577;
                    CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 578;
                    CHANNELS [ NUMBER] . COMPOSER__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 579;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 580;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ] . MAINCATEGORY ), (ushort)( 0 )) ; 
                    }
                
                __context__.SourceCodeLine = 582;
                // Bit 4 blanks the current song details while the channel keeps its place in the
                // lists. Example: status 4 leaves the channel in FULLLIST, USERLIST and its row,
                // with empty artist, song and composer.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (STATUS & 4) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 585;
                    CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 586;
                    CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 587;
                    CHANNELS [ NUMBER] . COMPOSER__DOLLAR__  .UpdateValue ( ""  ) ; 
                    } 
                
                
                } 
            
            /// <summary>
            /// Stores song, artist and composer for channel NUMBER without changing status or list
            /// membership. PROCESS keeps NUMBER within 0..233 before calling.
            /// </summary>
            private void UPDATESONGLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ , CrestronString COMPOSER__DOLLAR__ ) 
                { 
                
                __context__.SourceCodeLine = 596;
                CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ARTIST__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 597;
                CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( SONG__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 598;
                CHANNELS [ NUMBER] . COMPOSER__DOLLAR__  .UpdateValue ( COMPOSER__DOLLAR__  ) ; 
                
                } 
            
            /// <summary>
            /// Searches CHANNELS[1..TOTALCHANNELSSTORED] and returns 0 when not found.
            /// Nothing raises TOTALCHANNELSSTORED above 0, so the search finds nothing.
            /// </summary>
            private ushort GETCATEGORYFROMCHANNELNUMBER (  SplusExecutionContext __context__, ushort NUMBER ) 
                { 
                ushort RETVAL = 0;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 606;
                RETVAL = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 607;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCHANNELSSTORED ); 
                int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 609;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNELS[ I ] . NUMBER == NUMBER ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 611;
                        RETVAL = (ushort) ( CHANNELS[ I ] . MAINCATEGORY ) ; 
                        __context__.SourceCodeLine = 612;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 607;
                    } 
                
                __context__.SourceCodeLine = 615;
                return (ushort)( RETVAL) ; 
                
                }
            
            /// <summary>
            /// Returns the 1-based position in LIST[1..TOTAL] whose channel record carries NUMBER,
            /// or 0 when no entry does. Requests 33 and 34 turn 0 into 1. Example: USERLIST
            /// [5,20,30] and channel 20 give 2, because CHANNELS[20].NUMBER is 20 for a listed
            /// channel.
            /// </summary>
            private ushort GETINDEXFROMCHANNELNUMBER (  SplusExecutionContext __context__, ushort NUMBER , ushort TOTAL , ushort[] LIST ) 
                { 
                ushort RETVAL = 0;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 623;
                RETVAL = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 624;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( TOTAL ); 
                int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 626;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNELS[ LIST[ I ] ] . NUMBER == NUMBER ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 628;
                        RETVAL = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 629;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 624;
                    } 
                
                __context__.SourceCodeLine = 632;
                return (ushort)( RETVAL) ; 
                
                }
            
            /// <summary>
            /// Looks up a category name by number with a linear scan of
            /// CATEGORIES[1..TOTALCATEGORIESSTORED]. A number not in the table gives an empty
            /// string, so list lines for uncategorised channels carry an empty category field. The
            /// result holds up to 16 characters.
            /// </summary>
            private CrestronString GETCATEGORYNAMEFROMNUMBER (  SplusExecutionContext __context__, ushort NUMBER ) 
                { 
                CrestronString RETVAL;
                RETVAL = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 640;
                RETVAL  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 641;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
                int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 643;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORIES[ I ] . CATNUMBER == NUMBER ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 645;
                        RETVAL  .UpdateValue ( CATEGORIES [ I ] . CATNAME__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 646;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 641;
                    } 
                
                __context__.SourceCodeLine = 649;
                return (CrestronString)( RETVAL ) ; 
                
                }
            
            /// <summary>
            /// Pushes one unsolicited line with request id 0 and code 1. The fields are channel,
            /// artist, song, composer and status, and the format places ARTIST$ before SONG$
            /// whatever order they are passed in. Example: channel 12, artist 'Band', song 'Tune',
            /// empty composer and status 0 give '0|1|12|Band|Tune||0' and a carriage return.
            /// </summary>
            private void SENDGLOBALUPDATE (  SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ , CrestronString COMPOSER__DOLLAR__ , ushort STATUS ) 
                { 
                
                __context__.SourceCodeLine = 654;
                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}|{4}|{5}|{6:d}\r"
                    , (ushort)0, (short)1, (short)NUMBER, ARTIST__DOLLAR__ , SONG__DOLLAR__ , COMPOSER__DOLLAR__ , (ushort)STATUS) ; 
                
                } 
            
            /// <summary>
            /// Drains every complete frame from GUIDEINFO$, one per pass. A frame is the text up to
            /// and including a 0x03 character, and it is used only when its first byte is 2. The
            /// frame type is the single digit at position 3. Fields after that are separated by
            /// carriage returns and located with Find, and numeric fields are parsed as hexadecimal
            /// by HEXTOINT. Frames of other types, and frames without the leading 2, are removed
            /// and ignored.
            /// </summary>
            private void PROCESS (  SplusExecutionContext __context__ ) 
                { 
                ushort IDT = 0;
                ushort IDX = 0;
                ushort IDY = 0;
                ushort IDZ = 0;
                ushort IDW = 0;
                ushort IDV = 0;
                ushort IDU = 0;
                ushort TEMP = 0;
                ushort CATEGORYTOLIST = 0;
                ushort NEWCOMMAND = 0;
                ushort FRAMETYPE = 0;
                ushort ACTUALCATEGORY = 0;
                // Working strings for one frame. CURRENTDATA holds up to 255 characters, TEMP$ 16,
                // TITLE$ 20, and song, artist and composer 36 each.
                CrestronString CURRENTDATA;
                CURRENTDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
                
                CrestronString TEMP__DOLLAR__;
                TEMP__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
                
                CrestronString TITLE__DOLLAR__;
                TITLE__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
                
                CrestronString ARTIST__DOLLAR__;
                ARTIST__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, this );
                
                CrestronString SONG__DOLLAR__;
                SONG__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, this );
                
                CrestronString COMPOSER__DOLLAR__;
                COMPOSER__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, this );
                
                
                __context__.SourceCodeLine = 679;
                // Remove takes the text through the first 0x03, so each pass consumes exactly one
                // frame. A trailing partial frame stays in the buffer for a later call.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "\x03" , GUIDEINFO__DOLLAR__ ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 681;
                    CURRENTDATA  .UpdateValue ( Functions.Remove ( "\x03" , GUIDEINFO__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 682;
                    // A frame whose first byte is not 2 was already taken out of the buffer above,
                    // so it is dropped without any response.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Byte( CURRENTDATA , (int)( 1 ) ) == 2 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 684;
                        // Atoi of the single character at position 3 gives the frame type.
                        // Example: a frame whose third character is '4' selects the status case
                        // below.
                        FRAMETYPE = (ushort) ( Functions.Atoi( Functions.Mid( CURRENTDATA , (int)( 3 ), (int)( 1 ) ) ) ) ; 
                        __context__.SourceCodeLine = 685;
                        switch ((int)FRAMETYPE)
                        
                            { 
                            case 0 : 
                            
                                { 
                                __context__.SourceCodeLine = 689;
                                // Category frame: a hex number between the first two separators,
                                // then the name. Example: take a frame of byte 2, any byte, '0',
                                // CR, '1A', CR, 'Rock', CR, 0x03, which has length 13. IDX is 4,
                                // IDY is 7 and the number is 26. The name is Mid from position 8
                                // for 13 - 7 - 2 = 4 characters, 'Rock'. The -2 drops the last two
                                // characters, here the CR and the 0x03.
                                IDX = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( 3 ) ) ) ; 
                                __context__.SourceCodeLine = 690;
                                IDY = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDX + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 691;
                                IDZ = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDX + 1),  (int) ( (IDY - IDX) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 692;
                                TEMP__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDY + 1) ) , (int)( (Functions.Length( CURRENTDATA ) - IDY) - 2 ) )  ) ; 
                                __context__.SourceCodeLine = 693;
                                // Category numbers above 51 are ignored. Numbers 0..51 reach
                                // UPDATECATEGORYLIST, though UPDATECATEGORYMAP only files channels
                                // under categories 0..50.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDZ <= 51 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 694;
                                    UPDATECATEGORYLIST (  __context__ , (ushort)( IDZ ), TEMP__DOLLAR__) ; 
                                    }
                                
                                break ; 
                                } 
                            
                            case 1 : 
                            
                                { 
                                __context__.SourceCodeLine = 698;
                                // Channel frame with seven separators, IDX..IDT. Its fields are
                                // the channel number (hex), a field that is not read, the title,
                                // the main category (hex), another field that is not read, and the
                                // status (hex). Example: separators at 4, 7, 9, 15, 18, 20 and 23
                                // place the channel at 5..6, the title at 10..14, the category at
                                // 16..17 and the status at 21..22.
                                IDX = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( 3 ) ) ) ; 
                                __context__.SourceCodeLine = 699;
                                IDY = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDX + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 700;
                                IDZ = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDY + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 701;
                                IDW = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDZ + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 702;
                                IDV = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDW + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 703;
                                IDU = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDV + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 704;
                                // IDT holds the seventh separator position. It ends the status
                                // field read below.
                                IDT = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDU + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 705;
                                // IDX is reused: it now holds the channel number instead of a
                                // separator position. The later Mid calls in this case use only
                                // the other separator variables.
                                IDX = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDX + 1),  (int) ( (IDY - IDX) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 706;
                                // Only channels 0..233 are stored, the index range of the
                                // 234-entry CHANNELS array; larger numbers are skipped.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDX <= 233 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 708;
                                    TITLE__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDZ + 1) ) , (int)( (IDW - IDZ) - 1) )  ) ; 
                                    __context__.SourceCodeLine = 709;
                                    IDY = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDW + 1),  (int) ( (IDV - IDW) - 1) ) ) ) ; 
                                    __context__.SourceCodeLine = 710;
                                    IDZ = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDU + 1),  (int) ( (IDT - IDU) - 1) ) ) ) ; 
                                    __context__.SourceCodeLine = 711;
                                    // Passes the parsed channel, title, category and status.
                                    // UPDATECHANNELLIST derives presence, list membership and
                                    // category rows from the status bits.
                                    UPDATECHANNELLIST (  __context__ , (ushort)( IDX ), TITLE__DOLLAR__, (ushort)( IDY ), (ushort)( IDZ )) ; 
                                    }
                                
                                break ; 
                                } 
                            
                            case 2 : 
                            
                                { 
                                __context__.SourceCodeLine = 716;
                                // Song frame with six separators. Its fields are the channel
                                // number (hex), a field that is not read, then song, artist and
                                // composer. Title and status stay as they were.
                                IDX = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( 3 ) ) ) ; 
                                __context__.SourceCodeLine = 717;
                                IDY = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDX + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 718;
                                IDZ = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDY + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 719;
                                IDW = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDZ + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 720;
                                IDV = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDW + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 721;
                                IDU = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDV + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 722;
                                IDX = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDX + 1),  (int) ( (IDY - IDX) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 723;
                                // The short cast turns channel values of 32768 and above negative,
                                // so only 0..233 pass both tests.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDX) >= 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDX) <= 233 ))  )))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 725;
                                    SONG__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDZ + 1) ) , (int)( (IDW - IDZ) - 1) )  ) ; 
                                    __context__.SourceCodeLine = 726;
                                    ARTIST__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDW + 1) ) , (int)( (IDV - IDW) - 1) )  ) ; 
                                    __context__.SourceCodeLine = 727;
                                    COMPOSER__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDV + 1) ) , (int)( (IDU - IDV) - 1) )  ) ; 
                                    __context__.SourceCodeLine = 728;
                                    UPDATESONGLIST (  __context__ , (ushort)( IDX ), SONG__DOLLAR__, ARTIST__DOLLAR__, COMPOSER__DOLLAR__) ; 
                                    __context__.SourceCodeLine = 729;
                                    // This case reads no status from the frame, so the update
                                    // carries the status stored by earlier channel or status
                                    // frames.
                                    SENDGLOBALUPDATE (  __context__ , (ushort)( IDX ), SONG__DOLLAR__, ARTIST__DOLLAR__, COMPOSER__DOLLAR__, (ushort)( CHANNELS[ IDX ] . STATUS )) ; 
                                    }
                                
                                break ; 
                                } 
                            
                            case 7 : 
                            
                                { 
                                __context__.SourceCodeLine = 734;
                                // Activation frame: everything after the first separator, up to
                                // but not including the final character, goes to
                                // ACTIVATIONNUMBER$. Example: a 20-character frame with its first
                                // separator at 4 copies 20 - 4 - 1 = 15 characters, starting at
                                // position 5.
                                IDX = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( 3 ) ) ) ; 
                                __context__.SourceCodeLine = 735;
                                ACTIVATIONNUMBER__DOLLAR__  .UpdateValue ( Functions.Mid ( CURRENTDATA , (int)( (IDX + 1) ) , (int)( (Functions.Length( CURRENTDATA ) - IDX) - 1) )  ) ; 
                                break ; 
                                } 
                            
                            case 4 : 
                            
                                { 
                                __context__.SourceCodeLine = 739;
                                // Status frame: the channel number (hex) sits between the first
                                // two separators, and the status (hex) runs from there to the last
                                // character but one. HEXTOINT stops at the first character that is
                                // not a hex digit, so a closing separator inside that span does
                                // not change the value.
                                IDX = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( 3 ) ) ) ; 
                                __context__.SourceCodeLine = 740;
                                IDY = (ushort) ( Functions.Find( "\r" , CURRENTDATA , (int)( (IDX + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 741;
                                IDX = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDX + 1),  (int) ( (IDY - IDX) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 742;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDX) >= 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDX) <= 233 ))  )))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 744;
                                    IDZ = (ushort) ( HEXTOINT( __context__ , Functions.Mid( CURRENTDATA ,  (int) (IDY + 1),  (int) ( (Functions.Length( CURRENTDATA ) - IDY) - 1) ) ) ) ; 
                                    __context__.SourceCodeLine = 745;
                                    UPDATECHANNELSTATUS (  __context__ , (ushort)( IDX ), (ushort)( IDZ )) ; 
                                    __context__.SourceCodeLine = 746;
                                    // The update is built from the channel's stored song details
                                    // after UPDATECHANNELSTATUS has run. They are empty when bit 4
                                    // or the absent branch cleared them, and the status sent is
                                    // the value just received.
                                    SENDGLOBALUPDATE (  __context__ , (ushort)( IDX ), CHANNELS[ IDX ] . SONG__DOLLAR__, CHANNELS[ IDX ] . ARTIST__DOLLAR__, CHANNELS[ IDX ] . COMPOSER__DOLLAR__, (ushort)( IDZ )) ; 
                                    }
                                
                                break ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 679;
                    }
                
                
                }
            
        /// <summary>
        /// Answers each carriage-return-terminated request in GUIDEREQUEST$ while POWERONFB is 1
        /// and POWERINGONFB is 0. A request is pipe-separated. Atoi of the whole line gives the
        /// request id echoed at the start of every reply, and the second field is the command.
        /// Paged commands read a count from the third field and a 1-based start from the fourth.
        /// Requests that arrive while power is off stay in the buffer until a later change event
        /// finds the conditions met. Exceptions go to ObjectCatchHandler.
        /// </summary>
        private object GUIDEREQUEST__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                ushort IDY = 0;
                ushort IDZ = 0;
                ushort IDW = 0;
                ushort IDV = 0;
                ushort IDU = 0;
                ushort IDT = 0;
                ushort IDS = 0;
                ushort IDR = 0;
                ushort IDQ = 0;
                ushort IDP = 0;
                ushort IDO = 0;
                ushort IDN = 0;
                CrestronString RCDATA;
                RCDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
                
                
                __context__.SourceCodeLine = 775;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( SEMAPHORE2 == 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( POWERONFB  .Value == 1 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( POWERINGONFB  .Value == 0 ))  )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 777;
                    SEMAPHORE2 = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 778;
                    while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "\r" , GUIDEREQUEST__DOLLAR__ ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 780;
                        // Remove takes one request including its carriage return. Example:
                        // '7|24|5|1|' and a CR give IDX 2, IDY 5, IDZ 7 and IDW 9, so the id is 7,
                        // the command 24, the count 5 and the start 1.
                        RCDATA  .UpdateValue ( Functions.Remove ( "\r" , GUIDEREQUEST__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 781;
                        IDX = (ushort) ( Functions.Find( "|" , RCDATA ) ) ; 
                        __context__.SourceCodeLine = 782;
                        IDY = (ushort) ( Functions.Find( "|" , RCDATA , (int)( (IDX + 1) ) ) ) ; 
                        __context__.SourceCodeLine = 783;
                        IDZ = (ushort) ( Functions.Find( "|" , RCDATA , (int)( (IDY + 1) ) ) ) ; 
                        __context__.SourceCodeLine = 784;
                        IDW = (ushort) ( Functions.Find( "|" , RCDATA , (int)( (IDZ + 1) ) ) ) ; 
                        __context__.SourceCodeLine = 785;
                        IDQ = (ushort) ( Functions.Atoi( RCDATA ) ) ; 
                        __context__.SourceCodeLine = 786;
                        // The command is the text between the first and second '|', and it selects
                        // one of the cases below. An unknown command sends nothing.
                        IDT = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDX + 1),  (int) ( (IDY - IDX) - 1) ) ) ) ; 
                        __context__.SourceCodeLine = 787;
                        switch ((int)IDT)
                        
                            { 
                            // Sends up to IDU categories starting at entry IDV, numbering them 1,
                            // 2, ... in IDS. It then pads with placeholder lines until IDU lines
                            // have gone out and ends with a closing line. Example: with 3
                            // categories stored, count 5 and start 2, entries 2 and 3 go out as
                            // numbers 1 and 2, numbers 3..5 are placeholders, and 'id|52' follows.
                            case 21 : 
                            
                                { 
                                __context__.SourceCodeLine = 789;
                                IDU = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 790;
                                IDV = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDZ + 1),  (int) ( (IDW - IDZ) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 791;
                                IDS = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 792;
                                // A start past the last entry sends no data lines, so every line
                                // up to the count is a placeholder.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDV <= TOTALCATEGORIESSTORED ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 794;
                                    ushort __FN_FORSTART_VAL__1 = (ushort) ( IDV ) ;
                                    ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
                                    int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__1) && (IDX  <= __FN_FOREND_VAL__1) ) : ( (IDX  <= __FN_FORSTART_VAL__1) && (IDX  >= __FN_FOREND_VAL__1) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__1) 
                                        { 
                                        __context__.SourceCodeLine = 796;
                                        IDS = (ushort) ( (IDS + 1) ) ; 
                                        __context__.SourceCodeLine = 797;
                                        // Each category line reads id|command||sequence|category
                                        // number|name, followed by four empty fields.
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}|{4}||||\r"
                                            , (ushort)IDQ, (short)IDT, (short)IDS, (short)CATEGORIES[ IDX ] . CATNUMBER, CATEGORIES [ IDX ] . CATNAME__DOLLAR__ ) ; 
                                        __context__.SourceCodeLine = 798;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS >= IDU ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 799;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 794;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 802;
                                // Placeholder lines carry the sequence number and the fixed value
                                // 0x0100 in the number field, with every other field empty. The
                                // total number of lines before the closing line therefore always
                                // equals the requested count.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS < IDU ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 804;
                                    ushort __FN_FORSTART_VAL__2 = (ushort) ( (IDS + 1) ) ;
                                    ushort __FN_FOREND_VAL__2 = (ushort)( IDU ); 
                                    int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__2) && (IDX  <= __FN_FOREND_VAL__2) ) : ( (IDX  <= __FN_FORSTART_VAL__2) && (IDX  >= __FN_FOREND_VAL__2) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__2) 
                                        { 
                                        __context__.SourceCodeLine = 806;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}|||||\r"
                                            , (ushort)IDQ, (short)IDT, (short)IDX, (short)0X0100) ; 
                                        __context__.SourceCodeLine = 804;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 810;
                                // The closing line carries only the id and 52 for category lists.
                                // The user, full, category-channel and preset lists end with 50,
                                // 51, 53 and 54.
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r"
                                    , (ushort)IDQ, (short)52) ; 
                                break ; 
                                } 
                            
                            // Pages USERLIST the same way as request 21. Each line gives id,
                            // command, status, sequence, channel number, category name, title,
                            // artist, song and composer.
                            case 24 : 
                            
                                { 
                                __context__.SourceCodeLine = 814;
                                IDU = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 815;
                                IDV = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDZ + 1),  (int) ( (IDW - IDZ) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 817;
                                IDS = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 818;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDV <= USERLISTTOTALCHANNELS ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 820;
                                    ushort __FN_FORSTART_VAL__3 = (ushort) ( IDV ) ;
                                    ushort __FN_FOREND_VAL__3 = (ushort)( USERLISTTOTALCHANNELS ); 
                                    int __FN_FORSTEP_VAL__3 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__3) && (IDX  <= __FN_FOREND_VAL__3) ) : ( (IDX  <= __FN_FORSTART_VAL__3) && (IDX  >= __FN_FOREND_VAL__3) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__3) 
                                        { 
                                        __context__.SourceCodeLine = 822;
                                        IDS = (ushort) ( (IDS + 1) ) ; 
                                        __context__.SourceCodeLine = 823;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9}\r"
                                            , (ushort)IDQ, (short)IDT, (ushort) CHANNELS[ USERLIST[ IDX ] ] . STATUS, (short)IDS, (short)USERLIST[ IDX ] , GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ USERLIST[ IDX ] ] . MAINCATEGORY )) , CHANNELS [ USERLIST[ IDX ] ] . TITLE__DOLLAR__, CHANNELS [ USERLIST[ IDX ] ] . ARTIST__DOLLAR__, CHANNELS [ USERLIST[ IDX ] ] . SONG__DOLLAR__, CHANNELS [ USERLIST[ IDX ] ] . COMPOSER__DOLLAR__ ) ; 
                                        __context__.SourceCodeLine = 825;
                                        // The count limits the lines sent. Example: start 1 and
                                        // count 10 on a 25-entry list send entries 1..10 and no
                                        // placeholders.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS >= IDU ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 826;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 820;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 830;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS < IDU ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 832;
                                    ushort __FN_FORSTART_VAL__4 = (ushort) ( (IDS + 1) ) ;
                                    ushort __FN_FOREND_VAL__4 = (ushort)( IDU ); 
                                    int __FN_FORSTEP_VAL__4 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__4) && (IDX  <= __FN_FOREND_VAL__4) ) : ( (IDX  <= __FN_FORSTART_VAL__4) && (IDX  >= __FN_FOREND_VAL__4) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__4) 
                                        { 
                                        __context__.SourceCodeLine = 834;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\r"
                                            , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDX, (short)0X0100) ; 
                                        __context__.SourceCodeLine = 832;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 838;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r"
                                    , (ushort)IDQ, (short)50) ; 
                                break ; 
                                } 
                            
                            // Pages FULLLIST with the same line layout as request 24, so it also
                            // lists channels that bit 8 keeps out of USERLIST.
                            case 23 : 
                            
                                { 
                                __context__.SourceCodeLine = 842;
                                IDU = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 843;
                                IDV = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDZ + 1),  (int) ( (IDW - IDZ) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 845;
                                IDS = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 846;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDV <= FULLLISTTOTALCHANNELS ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 848;
                                    ushort __FN_FORSTART_VAL__5 = (ushort) ( IDV ) ;
                                    ushort __FN_FOREND_VAL__5 = (ushort)( FULLLISTTOTALCHANNELS ); 
                                    int __FN_FORSTEP_VAL__5 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__5) && (IDX  <= __FN_FOREND_VAL__5) ) : ( (IDX  <= __FN_FORSTART_VAL__5) && (IDX  >= __FN_FOREND_VAL__5) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__5) 
                                        { 
                                        __context__.SourceCodeLine = 850;
                                        IDS = (ushort) ( (IDS + 1) ) ; 
                                        __context__.SourceCodeLine = 851;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9}\r"
                                            , (ushort)IDQ, (short)IDT, (ushort) CHANNELS[ FULLLIST[ IDX ] ] . STATUS, (short)IDS, (short)FULLLIST[ IDX ] , GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ FULLLIST[ IDX ] ] . MAINCATEGORY )) , CHANNELS [ FULLLIST[ IDX ] ] . TITLE__DOLLAR__, CHANNELS [ FULLLIST[ IDX ] ] . ARTIST__DOLLAR__, CHANNELS [ FULLLIST[ IDX ] ] . SONG__DOLLAR__, CHANNELS [ FULLLIST[ IDX ] ] . COMPOSER__DOLLAR__ ) ; 
                                        __context__.SourceCodeLine = 853;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS >= IDU ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 854;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 848;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 858;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS < IDU ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 860;
                                    ushort __FN_FORSTART_VAL__6 = (ushort) ( (IDS + 1) ) ;
                                    ushort __FN_FOREND_VAL__6 = (ushort)( IDU ); 
                                    int __FN_FORSTEP_VAL__6 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__6) && (IDX  <= __FN_FOREND_VAL__6) ) : ( (IDX  <= __FN_FORSTART_VAL__6) && (IDX  >= __FN_FOREND_VAL__6) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__6) 
                                        { 
                                        __context__.SourceCodeLine = 862;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\r"
                                            , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDX, (short)0X0100) ; 
                                        __context__.SourceCodeLine = 860;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 866;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r"
                                    , (ushort)IDQ, (short)51) ; 
                                break ; 
                                } 
                            
                            // Pages one row of CATEGORYMAP, named by the fifth field. That field
                            // runs from after the fourth '|' to the character before the last,
                            // which drops the carriage return. The channel number in each line is
                            // read from CHANNELS[...].NUMBER, not from the map.
                            case 25 : 
                            
                                { 
                                __context__.SourceCodeLine = 870;
                                IDU = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 871;
                                IDV = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDZ + 1),  (int) ( (IDW - IDZ) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 872;
                                // IDW changes from a separator position to the category number.
                                // The Mid arguments still see the old position, because they are
                                // evaluated before the assignment.
                                IDW = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDW + 1),  (int) ( (Functions.Length( RCDATA ) - IDW) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 873;
                                IDS = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 874;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDV <= CATEGORYMAP.TOTAL[ IDW] ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 876;
                                    ushort __FN_FORSTART_VAL__7 = (ushort) ( IDV ) ;
                                    ushort __FN_FOREND_VAL__7 = (ushort)( CATEGORYMAP.TOTAL[ IDW] ); 
                                    int __FN_FORSTEP_VAL__7 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__7) && (IDX  <= __FN_FOREND_VAL__7) ) : ( (IDX  <= __FN_FORSTART_VAL__7) && (IDX  >= __FN_FOREND_VAL__7) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__7) 
                                        { 
                                        __context__.SourceCodeLine = 878;
                                        IDS = (ushort) ( (IDS + 1) ) ; 
                                        __context__.SourceCodeLine = 879;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9}\r"
                                            , (ushort)IDQ, (short)IDT, (ushort) CHANNELS[ CATEGORYMAP.MAP[ IDW, IDX] ] . STATUS, (short)IDS, (short)CHANNELS[ CATEGORYMAP.MAP[ IDW, IDX] ] . NUMBER, GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ CATEGORYMAP.MAP[ IDW, IDX] ] . MAINCATEGORY )) , CHANNELS [ CATEGORYMAP.MAP[ IDW, IDX] ] . TITLE__DOLLAR__, CHANNELS [ CATEGORYMAP.MAP[ IDW, IDX] ] . ARTIST__DOLLAR__, CHANNELS [ CATEGORYMAP.MAP[ IDW, IDX] ] . SONG__DOLLAR__, CHANNELS [ CATEGORYMAP.MAP[ IDW, IDX] ] . COMPOSER__DOLLAR__ ) ; 
                                        __context__.SourceCodeLine = 880;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS >= IDU ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 881;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 876;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 884;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS < IDU ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 886;
                                    ushort __FN_FORSTART_VAL__8 = (ushort) ( (IDS + 1) ) ;
                                    ushort __FN_FOREND_VAL__8 = (ushort)( IDU ); 
                                    int __FN_FORSTEP_VAL__8 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__8) && (IDX  <= __FN_FOREND_VAL__8) ) : ( (IDX  <= __FN_FORSTART_VAL__8) && (IDX  >= __FN_FOREND_VAL__8) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__8) 
                                        { 
                                        __context__.SourceCodeLine = 888;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\r"
                                            , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDX, (short)0X0100) ; 
                                        __context__.SourceCodeLine = 886;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 892;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r"
                                    , (ushort)IDQ, (short)53) ; 
                                break ; 
                                } 
                            
                            // Lists presets 1..20 from start IDV with the same paging. An empty
                            // preset (PRESETIN 0) gives a 'Preset n' line, and a preset whose
                            // channel has no title gives an 'Off Air' line. Any other preset gives
                            // the full channel line.
                            case 22 : 
                            
                                { 
                                __context__.SourceCodeLine = 896;
                                IDU = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 897;
                                IDV = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDZ + 1),  (int) ( (IDW - IDZ) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 898;
                                IDS = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 899;
                                // The preset range is fixed at 20, the number of PRESETIN inputs,
                                // rather than taken from a stored count.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDV <= 20 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 901;
                                    ushort __FN_FORSTART_VAL__9 = (ushort) ( IDV ) ;
                                    ushort __FN_FOREND_VAL__9 = (ushort)( 20 ); 
                                    int __FN_FORSTEP_VAL__9 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__9) && (IDX  <= __FN_FOREND_VAL__9) ) : ( (IDX  <= __FN_FORSTART_VAL__9) && (IDX  >= __FN_FOREND_VAL__9) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__9) 
                                        { 
                                        __context__.SourceCodeLine = 903;
                                        IDS = (ushort) ( (IDS + 1) ) ; 
                                        __context__.SourceCodeLine = 904;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESETIN[ IDX ] .UshortValue == 0 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 905;
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Preset {5:d}|||\r"
                                                , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDS, (short)0X0000, (short)IDX) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 908;
                                            // A channel gets an empty title when a frame with
                                            // status bit 1 or 2 set blanks it, or when no channel
                                            // frame has named it since the last clear. Such a
                                            // preset reports 'Off Air'.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNELS [ PRESETIN[ IDX ] .UshortValue ] . TITLE__DOLLAR__ == "" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 909;
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Off Air|||\r"
                                                    , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDS, (short)CHANNELS[ PRESETIN[ IDX ] .UshortValue ] . NUMBER) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 912;
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9}\r"
                                                    , (ushort)IDQ, (short)IDT, (ushort) CHANNELS[ PRESETIN[ IDX ] .UshortValue ] . STATUS, (short)IDS, (short)CHANNELS[ PRESETIN[ IDX ] .UshortValue ] . NUMBER, GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ PRESETIN[ IDX ] .UshortValue ] . MAINCATEGORY )) , CHANNELS [ PRESETIN[ IDX ] .UshortValue ] . TITLE__DOLLAR__, CHANNELS [ PRESETIN[ IDX ] .UshortValue ] . ARTIST__DOLLAR__, CHANNELS [ PRESETIN[ IDX ] .UshortValue ] . SONG__DOLLAR__, CHANNELS [ PRESETIN[ IDX ] .UshortValue ] . COMPOSER__DOLLAR__ ) ; 
                                                }
                                            
                                            }
                                        
                                        __context__.SourceCodeLine = 915;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS >= IDU ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 916;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 901;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 919;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDS < IDU ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 921;
                                    ushort __FN_FORSTART_VAL__10 = (ushort) ( (IDS + 1) ) ;
                                    ushort __FN_FOREND_VAL__10 = (ushort)( IDU ); 
                                    int __FN_FORSTEP_VAL__10 = (int)( 1 ); 
                                    for ( IDX  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__10) && (IDX  <= __FN_FOREND_VAL__10) ) : ( (IDX  <= __FN_FORSTART_VAL__10) && (IDX  >= __FN_FOREND_VAL__10) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__10) 
                                        { 
                                        __context__.SourceCodeLine = 923;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\r"
                                            , (ushort)IDQ, (short)IDT, (ushort)0X0000, (short)IDX, (short)0X0100) ; 
                                        __context__.SourceCodeLine = 921;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 927;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r"
                                    , (ushort)IDQ, (short)54) ; 
                                break ; 
                                } 
                            
                            case 31 : 
                            
                                { 
                                __context__.SourceCodeLine = 931;
                                // Requests 31 and 32 each return a single count: the number of
                                // stored categories, or the fixed 20 presets. Neither sends a
                                // closing line.
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\r"
                                    , (ushort)IDQ, (short)IDT, (short)TOTALCATEGORIESSTORED) ; 
                                break ; 
                                } 
                            
                            case 32 : 
                            
                                { 
                                __context__.SourceCodeLine = 935;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\r"
                                    , (ushort)IDQ, (short)IDT, (short)20) ; 
                                break ; 
                                } 
                            
                            case 34 : 
                            
                                { 
                                __context__.SourceCodeLine = 939;
                                // Reports the user-list size and the 1-based position of
                                // CURRENTCHANNEL in it. A channel not in the list reports position
                                // 1, so the reply never carries 0, even for an empty list.
                                IDN = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , CURRENTCHANNEL  .UshortValue, USERLISTTOTALCHANNELS, USERLIST) ) ; 
                                __context__.SourceCodeLine = 940;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDN == 0 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 941;
                                    IDN = (ushort) ( 1 ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 942;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\r"
                                    , (ushort)IDQ, (short)IDT, (short)USERLISTTOTALCHANNELS, (short)IDN) ; 
                                break ; 
                                } 
                            
                            case 33 : 
                            
                                { 
                                __context__.SourceCodeLine = 946;
                                // Does the same as request 34, but over FULLLIST.
                                IDN = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , CURRENTCHANNEL  .UshortValue, FULLLISTTOTALCHANNELS, FULLLIST) ) ; 
                                __context__.SourceCodeLine = 947;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDN == 0 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 948;
                                    IDN = (ushort) ( 1 ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 949;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\r"
                                    , (ushort)IDQ, (short)IDT, (short)FULLLISTTOTALCHANNELS, (short)IDN) ; 
                                break ; 
                                } 
                            
                            case 35 : 
                            
                                { 
                                __context__.SourceCodeLine = 953;
                                // Reads a category number from the third field. It replies with
                                // how many channels are filed under that number and its name,
                                // which is empty when the category table has no such number.
                                IDZ = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 954;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}\r"
                                    , (ushort)IDQ, (short)IDT, (short)CATEGORYMAP.TOTAL[ IDZ], GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( IDZ ))) ; 
                                break ; 
                                } 
                            
                            case 41 : 
                            
                                { 
                                __context__.SourceCodeLine = 958;
                                // Sets NEWCHANNEL directly to the number in the third field.
                                // Unlike request 36, it does not look at the channel's status.
                                NEWCHANNEL  .Value = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                break ; 
                                } 
                            
                            case 44 : 
                            
                                { 
                                __context__.SourceCodeLine = 962;
                                IDZ = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 963;
                                // Pulses the PRESETFB output for the preset in the third field,
                                // high and then low within this call. No save state changes.
                                PRESETFB [ IDZ]  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 964;
                                PRESETFB [ IDZ]  .Value = (ushort) ( 0 ) ; 
                                break ; 
                                } 
                            
                            case 42 : 
                            
                                { 
                                __context__.SourceCodeLine = 968;
                                // Arms a save of the preset in the third field with save type 1
                                // and asks for mode 1 on PRESETMODEOUT; the PRESETMODEFB handler
                                // finishes the save when the feedback becomes 1. PRESETSAVETYPE is
                                // set before the range check, so a preset outside 1..20 changes
                                // the type but arms nothing.
                                PRESETSAVETYPE = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 969;
                                IDZ = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 970;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( IDZ > 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( IDZ <= 20 ))  )))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 972;
                                    PRESETTOSAVE = (ushort) ( IDZ ) ; 
                                    __context__.SourceCodeLine = 973;
                                    REQUESTIDSAVINGPRESET = (ushort) ( IDQ ) ; 
                                    __context__.SourceCodeLine = 974;
                                    PRESETMODEOUT  .Value = (ushort) ( 1 ) ; 
                                    } 
                                
                                break ; 
                                } 
                            
                            case 43 : 
                            
                                { 
                                __context__.SourceCodeLine = 979;
                                // Does the same as request 42, with save type and mode 2.
                                PRESETSAVETYPE = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 980;
                                IDZ = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 981;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( IDZ > 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( IDZ <= 20 ))  )))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 983;
                                    PRESETTOSAVE = (ushort) ( IDZ ) ; 
                                    __context__.SourceCodeLine = 984;
                                    REQUESTIDSAVINGPRESET = (ushort) ( IDQ ) ; 
                                    __context__.SourceCodeLine = 985;
                                    PRESETMODEOUT  .Value = (ushort) ( 2 ) ; 
                                    } 
                                
                                break ; 
                                } 
                            
                            case 36 : 
                            
                                { 
                                __context__.SourceCodeLine = 990;
                                // Tunes to the channel in the third field through NEWCHANNEL
                                // unless that channel's status has bit 4 set. In that case it
                                // replies 'id|36|0' and leaves NEWCHANNEL unchanged.
                                IDZ = (ushort) ( Functions.Atoi( Functions.Mid( RCDATA ,  (int) (IDY + 1),  (int) ( (IDZ - IDY) - 1) ) ) ) ; 
                                __context__.SourceCodeLine = 992;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDZ) >= 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( (short)(IDZ) <= 233 ))  )))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 994;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CHANNELS[ IDZ ] . STATUS & 4) == 0 ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 995;
                                        NEWCHANNEL  .Value = (ushort) ( IDZ ) ; 
                                        }
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 997;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|0\r"
                                            , (ushort)IDQ, (short)IDT) ; 
                                        }
                                    
                                    } 
                                
                                break ; 
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 778;
                        } 
                    
                    __context__.SourceCodeLine = 1001;
                    // Cleared only once the buffer holds no complete request, so requests that
                    // arrive during the loop are answered in the same call.
                    SEMAPHORE2 = (ushort) ( 0 ) ; 
                    } 
                
                
                }
            catch ( System.Exception __splus_exception__ )
            {
                Exception __context__ = __splus_exception__;
                ObjectCatchHandler(__context__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
        }
        
    /// <summary>
    /// Completes a preset save armed by request 42 or 43. It acts when PRESETMODEOUT is non-zero, a
    /// preset 1..20 is pending and the feedback value equals the save type. It then pulses that
    /// preset's PRESETFB output, returns PRESETMODEOUT to 0, replies 'id|10' with the id of the
    /// arming request and clears the pending state. Any other feedback value leaves the save armed
    /// until a matching value arrives.
    /// </summary>
    private object PRESETMODEFB_OnChange_1 ( Object __EventInfo__ )
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 1007;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESETMODEOUT  .Value > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1009;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( PRESETTOSAVE > 0 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( PRESETTOSAVE <= 20 ))  )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1011;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( PRESETSAVETYPE == 1 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( PRESETMODEFB  .UshortValue == 1 ))  )))  ) || Functions.TestForTrue ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt( PRESETSAVETYPE == 2 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( PRESETMODEFB  .UshortValue == 2 ))  )))  )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1013;
                        // PRESETTOSAVE is within 1..20 here, so it selects one of the 20 PRESETFB
                        // outputs.
                        PRESETFB [ PRESETTOSAVE]  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1014;
                        PRESETFB [ PRESETTOSAVE]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1015;
                        PRESETMODEOUT  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1016;
                        // PRESETTOSAVE returns to 0 before the reply, so a later feedback change
                        // finds nothing pending and sends nothing.
                        PRESETTOSAVE = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1017;
                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|10\r"
                            , (ushort)REQUESTIDSAVINGPRESET) ; 
                        __context__.SourceCodeLine = 1018;
                        REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1019;
                        PRESETSAVETYPE = (ushort) ( 0 ) ; 
                        } 
                    
                    } 
                
                } 
            
            
        }
        catch ( System.Exception __splus_exception__ )
        {
            Exception __context__ = __splus_exception__;
            ObjectCatchHandler(__context__);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Runs PROCESS on each change of GUIDEINFO$ unless a run is already in progress. While SEMAPHORE
/// is set, the event returns without touching the buffer, and the running loop takes any newly
/// completed frame.
/// </summary>
private object GUIDEINFO__DOLLAR___OnChange_2 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1027;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEMAPHORE == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1029;
            SEMAPHORE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1030;
            PROCESS (  __context__  ) ; 
            __context__.SourceCodeLine = 1031;
            SEMAPHORE = (ushort) ( 0 ) ; 
            } 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Prints the category count, then each stored category number and name, to the console.
/// </summary>
private object SHOWCATLIST_OnPush_3 ( Object __EventInfo__ )
{
    ushort I = 0;
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1039;
        Print( "Category List Total = {0:d}\r\n" , (short)TOTALCATEGORIESSTORED) ; 
        __context__.SourceCodeLine = 1040;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1042;
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORIES[ I ] . CATNUMBER, CATEGORIES [ I ] . CATNAME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1040;
            } 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Prints the FULLLIST count, then each channel's number, status, main category number and title.
/// </summary>
private object SHOWCHANNELLIST_OnPush_4 ( Object __EventInfo__ )
{
    ushort I = 0;
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1052;
        Print( "Channel List Total = {0:d}\r\n" , (short)FULLLISTTOTALCHANNELS) ; 
        __context__.SourceCodeLine = 1053;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( FULLLISTTOTALCHANNELS ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1055;
            Print( "Number = {0:d3}, Status = {1:d3}, Category = {2:d}, Name = {3}\r\n" , (short)FULLLIST[ I ] , (short)CHANNELS[ FULLLIST[ I ] ] . STATUS, (short)CHANNELS[ FULLLIST[ I ] ] . MAINCATEGORY, CHANNELS [ FULLLIST[ I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1053;
            } 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Prints the CATEGORYMAP row chosen by the analog value: its count, then each channel number and
/// title. The analog value indexes CATEGORYMAP directly.
/// </summary>
private object SHOWCATEGORYCHANNELS_OnChange_5 ( Object __EventInfo__ )
{
    ushort I = 0;
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1065;
        Print( "Category {0:d} Total = {1:d}\r\n" , (short)SHOWCATEGORYCHANNELS  .UshortValue, (short)CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ]) ; 
        __context__.SourceCodeLine = 1066;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ] ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1068;
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] , CHANNELS [ CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1066;
            } 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Prints FULLLIST, then USERLIST with each channel's category name, found by a linear scan of
/// CATEGORIES. INDEXVAL 255 marks a category not found, which prints 'Not Found'. Nothing is
/// printed when FULLLIST is empty, including the user-list part.
/// </summary>
private object SHOWFULLLIST_OnPush_6 ( Object __EventInfo__ )
{
    ushort I = 0;
    ushort J = 0;
    ushort INDEXVAL = 0;
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1083;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FULLLISTTOTALCHANNELS > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1085;
            Print( "Full List Total = {0:d}\r\n" , (short)FULLLISTTOTALCHANNELS) ; 
            __context__.SourceCodeLine = 1086;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( FULLLISTTOTALCHANNELS ); 
            int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1088;
                Print( "Number = {0:d3}, Status = {1:d3}, Name = {2}\r\n" , (short)FULLLIST[ I ] , (short)CHANNELS[ FULLLIST[ I ] ] . STATUS, CHANNELS [ FULLLIST[ I ] ] . TITLE__DOLLAR__) ; 
                __context__.SourceCodeLine = 1086;
                } 
            
            __context__.SourceCodeLine = 1090;
            Print( "User List Total = {0:d}\r\n" , (short)USERLISTTOTALCHANNELS) ; 
            __context__.SourceCodeLine = 1091;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)( USERLISTTOTALCHANNELS ); 
            int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 1093;
                INDEXVAL = (ushort) ( 255 ) ; 
                __context__.SourceCodeLine = 1094;
                ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__3 = (ushort)( TOTALCATEGORIESSTORED ); 
                int __FN_FORSTEP_VAL__3 = (int)( 1 ); 
                for ( J  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (J  >= __FN_FORSTART_VAL__3) && (J  <= __FN_FOREND_VAL__3) ) : ( (J  <= __FN_FORSTART_VAL__3) && (J  >= __FN_FOREND_VAL__3) ) ; J  += (ushort)__FN_FORSTEP_VAL__3) 
                    { 
                    __context__.SourceCodeLine = 1096;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CATEGORIES[ J ] . CATNUMBER == CHANNELS[ USERLIST[ I ] ] . MAINCATEGORY ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1098;
                        INDEXVAL = (ushort) ( J ) ; 
                        __context__.SourceCodeLine = 1099;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 1094;
                    } 
                
                __context__.SourceCodeLine = 1102;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEXVAL != 255 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1103;
                    Print( "Number = {0:d}, Name = {1}, Category = {2}\r\n" , (short)USERLIST[ I ] , CHANNELS [ USERLIST[ I ] ] . TITLE__DOLLAR__, CATEGORIES [ INDEXVAL ] . CATNAME__DOLLAR__) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1105;
                    Print( "Number = {0:d}, Name = {1}, Category = Not Found\r\n" , (short)USERLIST[ I ] , CHANNELS [ USERLIST[ I ] ] . TITLE__DOLLAR__) ; 
                    }
                
                __context__.SourceCodeLine = 1091;
                } 
            
            } 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// On a rising edge, empties all stored guide data through CLEARALLDATA. No response line is sent,
/// and the semaphores and outputs are left as they are.
/// </summary>
private object CLEARPDTINFO_OnPush_7 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 1112;
        CLEARALLDATA (  __context__  ) ; 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Clears both semaphores, HARDWAREID$ and all guide tables. Unlike CLEARPDTINFO, it also resets
/// the semaphores.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 1117;
        SEMAPHORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1118;
        SEMAPHORE2 = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1119;
        HARDWAREID__DOLLAR__  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 1120;
        CLEARALLDATA (  __context__  ) ; 
        
        
    }
    catch ( System.Exception __splus_exception__ )
    {
        Exception __context__ = __splus_exception__;
        ObjectCatchHandler(__context__);
    }
    finally
    {
        ObjectFinallyHandler();
        }
    return __obj__;
    }
    
/// <summary>
/// Allocates every table and signal and registers the event handlers. CHANNELS, FULLLIST and
/// USERLIST get 234 entries, so channel numbers 0..233 index them directly. CATEGORIES gets 52
/// entries, so slots 1..51 hold categories. The preset arrays are 1-based: element i+1 is bound to
/// signal number base + i, giving presets 1..20.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    FULLLIST  = new ushort[ 234 ];
    USERLIST  = new ushort[ 234 ];
    HARDWAREID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 24, this );
    CATEGORYMAP  = new CATEGORYSTRUCTURE( this, true );
    CATEGORYMAP .PopulateCustomAttributeList ( false ) ; 
    
    CHANNELS  = new CHANNELDATA[ 234 ];
    for( uint i = 0; i < 234; i++ )
    {
        CHANNELS [i]  = new CHANNELDATA( this, true );
        CHANNELS [i] .PopulateCustomAttributeList ( false ) ; 
        
    }
    
    CATEGORIES  = new CATEGORYDATA[ 52 ];
    for( uint i = 0; i < 52; i++ )
    {
        CATEGORIES [i]  = new CATEGORYDATA( this, true );
        CATEGORIES [i] .PopulateCustomAttributeList ( false ) ; 
        
    }
    
    
    POWERONFB = new Crestron.Logos.SplusObjects.DigitalInput(POWERONFB__DigitalInput__, this);
    m_DigitalInputList.Add( POWERONFB__DigitalInput__, POWERONFB );
    
    POWERINGONFB = new Crestron.Logos.SplusObjects.DigitalInput(POWERINGONFB__DigitalInput__, this);
    m_DigitalInputList.Add( POWERINGONFB__DigitalInput__, POWERINGONFB );
    
    SHOWCATLIST = new Crestron.Logos.SplusObjects.DigitalInput(SHOWCATLIST__DigitalInput__, this);
    m_DigitalInputList.Add( SHOWCATLIST__DigitalInput__, SHOWCATLIST );
    
    SHOWCHANNELLIST = new Crestron.Logos.SplusObjects.DigitalInput(SHOWCHANNELLIST__DigitalInput__, this);
    m_DigitalInputList.Add( SHOWCHANNELLIST__DigitalInput__, SHOWCHANNELLIST );
    
    SHOWFULLLIST = new Crestron.Logos.SplusObjects.DigitalInput(SHOWFULLLIST__DigitalInput__, this);
    m_DigitalInputList.Add( SHOWFULLLIST__DigitalInput__, SHOWFULLLIST );
    
    CLEARPDTINFO = new Crestron.Logos.SplusObjects.DigitalInput(CLEARPDTINFO__DigitalInput__, this);
    m_DigitalInputList.Add( CLEARPDTINFO__DigitalInput__, CLEARPDTINFO );
    
    PRESETFB = new InOutArray<DigitalOutput>( 20, this );
    for( uint i = 0; i < 20; i++ )
    {
        PRESETFB [i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PRESETFB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PRESETFB__DigitalOutput__ + i, PRESETFB [i+1] );
    }
    
    SHOWCATEGORYCHANNELS = new Crestron.Logos.SplusObjects.AnalogInput(SHOWCATEGORYCHANNELS__AnalogSerialInput__, this);
    m_AnalogInputList.Add( SHOWCATEGORYCHANNELS__AnalogSerialInput__, SHOWCATEGORYCHANNELS );
    
    PRESETMODEFB = new Crestron.Logos.SplusObjects.AnalogInput(PRESETMODEFB__AnalogSerialInput__, this);
    m_AnalogInputList.Add( PRESETMODEFB__AnalogSerialInput__, PRESETMODEFB );
    
    
    
    CURRENTCHANNEL = new Crestron.Logos.SplusObjects.AnalogInput(CURRENTCHANNEL__AnalogSerialInput__, this);
    m_AnalogInputList.Add( CURRENTCHANNEL__AnalogSerialInput__, CURRENTCHANNEL );
    
    PRESETIN = new InOutArray<AnalogInput>( 20, this );
    for( uint i = 0; i < 20; i++ )
    {
        PRESETIN [i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRESETIN__AnalogSerialInput__ + i, PRESETIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESETIN__AnalogSerialInput__ + i, PRESETIN [i+1] );
    }
    
    NEWCHANNEL = new Crestron.Logos.SplusObjects.AnalogOutput(NEWCHANNEL__AnalogSerialOutput__, this);
    m_AnalogOutputList.Add( NEWCHANNEL__AnalogSerialOutput__, NEWCHANNEL );
    
    PRESETMODEOUT = new Crestron.Logos.SplusObjects.AnalogOutput(PRESETMODEOUT__AnalogSerialOutput__, this);
    m_AnalogOutputList.Add( PRESETMODEOUT__AnalogSerialOutput__, PRESETMODEOUT );
    
    GUIDERESPONSE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( GUIDERESPONSE__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( GUIDERESPONSE__DOLLAR____AnalogSerialOutput__, GUIDERESPONSE__DOLLAR__ );
    
    ACTIVATIONNUMBER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__, ACTIVATIONNUMBER__DOLLAR__ );
    
    // GUIDEINFO$ holds up to 5000 characters, room for many frames at once. GUIDEREQUEST$ holds
    // 255, the same size as RCDATA in the request handler.
    GUIDEINFO__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEINFO__DOLLAR____AnalogSerialInput__, 5000, this );
    m_StringInputList.Add( GUIDEINFO__DOLLAR____AnalogSerialInput__, GUIDEINFO__DOLLAR__ );
    
    GUIDEREQUEST__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, 255, this );
    m_StringInputList.Add( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, GUIDEREQUEST__DOLLAR__ );
    
    
    // The handlers are attached after every signal and table they touch has been created.
    GUIDEREQUEST__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEREQUEST__DOLLAR___OnChange_0, false ) );
    PRESETMODEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESETMODEFB_OnChange_1, false ) );
    GUIDEINFO__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEINFO__DOLLAR___OnChange_2, false ) );
    SHOWCATLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCATLIST_OnPush_3, false ) );
    SHOWCHANNELLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCHANNELLIST_OnPush_4, false ) );
    SHOWCATEGORYCHANNELS.OnAnalogChange.Add( new InputChangeHandlerWrapper( SHOWCATEGORYCHANNELS_OnChange_5, false ) );
    SHOWFULLLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWFULLLIST_OnPush_6, false ) );
    CLEARPDTINFO.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARPDTINFO_OnPush_7, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding to SplusObject. All further setup
/// happens in LogosSplusInitialize.
/// </summary>
public CrestronModuleClass_SIRIUS_GUIDE_ENGINE_V1_1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

    }
    
}
