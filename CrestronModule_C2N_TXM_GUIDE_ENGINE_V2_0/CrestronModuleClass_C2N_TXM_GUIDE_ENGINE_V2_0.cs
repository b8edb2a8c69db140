/*
 * Turns a serial guide feed into channel and category tables and serves those tables to touch
 * panels as pipe-delimited text. Feed records ending in byte 3 collect in GUIDEINFO$. PROCESS runs
 * from that buffer's change handler under SEMAPHORE and decodes each record by a hex record code.
 * It updates CATEGORIES (sorted by number), CHANNELS (one slot per channel number), the sorted
 * FULLLIST and USERLIST, and the per-category CATEGORYMAP, or it copies text and levels straight
 * to tuned-channel, signal and preset-name outputs. Requests ending in a carriage return collect
 * in GUIDEREQUEST$, and their handler, guarded by SEMAPHORE2 and the power inputs, answers each on
 * GUIDERESPONSE$, tunes through NEWCHANNEL, or arms a preset save that the PRESETMODEFB handler
 * completes. LogosSplusInitialize builds the signals and binds the handlers, and FunctionMain
 * clears the tables and sets the default record framing, which CONCATENATESTRINGS can switch.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.CrestronSockets;
using Crestron.SimplSharpCTCM;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace CrestronModule_C2N_TXM_GUIDE_ENGINE_V2_0
{
    /// <summary>
    /// The module keeps all of its tables, counters and flags in instance fields, so every event
    /// handler below reads and writes the same state. Work begins only in the handlers bound at the
    /// end of LogosSplusInitialize and in FunctionMain. The private methods are helpers those entry
    /// points call: PROCESS holds the feed parser, and the GUIDEREQUEST$ handler holds the reply
    /// builder.
    /// </summary>
    public class CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V2_0 : SplusObject
    {
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of true or false. Each
        /// method hides the base method with new and forwards to it, so the signalling behaviour
        /// stays the base class's and only the result type changes for callers that expect an
        /// integer.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new int Reset() {if (base.Reset()) return 1; else return 0;}
            public new int Set() {if (base.Set()) return 1; else return 0;}
            /// <summary>
            /// Wait blocks for up to timeOutInMs milliseconds and returns 1 when the event was
            /// signalled within that time, or 0 when the wait ran out.
            /// </summary>
            public new int Wait( int timeOutInMs ) {if (base.Wait( timeOutInMs )) return 1; else return 0;}
        }
        
        /// <summary>
        /// Wraps CMutex in the same way. Close and ReleaseMutex forward unchanged, and WaitForMutex
        /// turns the base boolean into 1 when the mutex was acquired and 0 otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() {base.Close();}
            public new void ReleaseMutex() {base.ReleaseMutex();}
            public new int WaitForMutex() {if (base.WaitForMutex()) return 1; else return 0;}
        }
        
        /// <summary>
        /// Digital inputs are numbered 0 to 5 in this order. Each constant is both the index passed
        /// to the input's constructor and its key in m_DigitalInputList, so the values must stay
        /// unique among the digital inputs.
        /// </summary>
        private const uint POWERONFB__DigitalInput__ = 0;
        private const uint POWERINGONFB__DigitalInput__ = 1;
        private const uint SHOWCATLIST__DigitalInput__ = 2;
        private const uint SHOWCHANNELLIST__DigitalInput__ = 3;
        private const uint GENERATEFOCUSLIST__DigitalInput__ = 4;
        private const uint CONCATENATESTRINGS__DigitalInput__ = 5;
        /// <summary>
        /// Analog and serial inputs share one numbering from 0, so SHOWCATEGORYCHANNELS, the two
        /// buffers, CURRENTCHANNEL and PRESETMODEFB take 0 to 4 between them, and the preset array
        /// follows.
        /// </summary>
        private const uint SHOWCATEGORYCHANNELS__AnalogSerialInput__ = 0;
        private const uint GUIDEINFO__DOLLAR____AnalogSerialInput__ = 1;
        private const uint GUIDEREQUEST__DOLLAR____AnalogSerialInput__ = 2;
        private const uint CURRENTCHANNEL__AnalogSerialInput__ = 3;
        private const uint PRESETMODEFB__AnalogSerialInput__ = 4;
        /// <summary>
        /// PRESETIN is the base of a 20-input array. LogosSplusInitialize adds the slot offset, so
        /// preset 1 uses index 5 and preset 20 uses index 24.
        /// </summary>
        private const uint PRESETIN__AnalogSerialInput__ = 5;
        /// <summary>
        /// PRESETFB is the base of 20 digital outputs, so preset 1 uses index 0 and preset 20 uses
        /// index 19.
        /// </summary>
        private const uint PRESETFB__DigitalOutput__ = 0;
        /// <summary>
        /// Analog and string outputs share one numbering from 0. The single outputs take 0 to 13,
        /// and the preset name array starts right after them.
        /// </summary>
        private const uint NEWCHANNEL__AnalogSerialOutput__ = 0;
        private const uint PRESETMODEOUT__AnalogSerialOutput__ = 1;
        private const uint SATSIGNALSTRENGTHOUT__AnalogSerialOutput__ = 2;
        private const uint REPSIGNALSTRENGTHOUT__AnalogSerialOutput__ = 3;
        private const uint GUIDERESPONSE__DOLLAR____AnalogSerialOutput__ = 4;
        private const uint ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__ = 5;
        private const uint GUIDEERRORMESSAGE__AnalogSerialOutput__ = 6;
        private const uint FOCUSLIST__DOLLAR____AnalogSerialOutput__ = 7;
        private const uint TUNEDCHANNELNAMEOUT__DOLLAR____AnalogSerialOutput__ = 8;
        private const uint TUNEDCHANNELCATEGORYOUT__DOLLAR____AnalogSerialOutput__ = 9;
        private const uint TUNEDCHANNELSONGOUT__DOLLAR____AnalogSerialOutput__ = 10;
        private const uint TUNEDCHANNELARTISTOUT__DOLLAR____AnalogSerialOutput__ = 11;
        private const uint TUNEDCHANNELNUMBEROUT__DOLLAR____AnalogSerialOutput__ = 12;
        private const uint DIAGNOSTICSTRINGOUT__DOLLAR____AnalogSerialOutput__ = 13;
        /// <summary>
        /// PRESETNAMEOUT$ is the base of 20 string outputs, so preset name 1 is index 14 and preset
        /// name 20 is index 33.
        /// </summary>
        private const uint PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ = 14;
        
        private Crestron.Logos.SplusObjects.DigitalInput POWERONFB;
        private Crestron.Logos.SplusObjects.DigitalInput POWERINGONFB;
        private Crestron.Logos.SplusObjects.DigitalInput SHOWCATLIST;
        private Crestron.Logos.SplusObjects.DigitalInput SHOWCHANNELLIST;
        private Crestron.Logos.SplusObjects.DigitalInput GENERATEFOCUSLIST;
        private Crestron.Logos.SplusObjects.DigitalInput CONCATENATESTRINGS;
        private Crestron.Logos.SplusObjects.AnalogInput SHOWCATEGORYCHANNELS;
        /// <summary>
        /// GUIDEINFO$ accumulates raw feed text. PROCESS removes only complete records from it, so
        /// anything after the last byte 3 stays here for a later pass.
        /// </summary>
        private Crestron.Logos.SplusObjects.BufferInput GUIDEINFO__DOLLAR__;
        /// <summary>
        /// GUIDEREQUEST$ accumulates panel requests. The request handler removes one line per
        /// carriage return and leaves a trailing partial line in place.
        /// </summary>
        private Crestron.Logos.SplusObjects.BufferInput GUIDEREQUEST__DOLLAR__;
        private Crestron.Logos.SplusObjects.AnalogInput CURRENTCHANNEL;
        private Crestron.Logos.SplusObjects.AnalogInput PRESETMODEFB;
        /// <summary>
        /// Each of PRESETIN[1..20] carries a channel number, which the preset listing and the focus
        /// list use directly as an index into CHANNELS.
        /// </summary>
        private InOutArray<AnalogInput> PRESETIN;
        /// <summary>
        /// PRESETFB[1..20] are pulsed high and then low, either by request 44 or when a preset save
        /// is confirmed.
        /// </summary>
        private InOutArray<DigitalOutput> PRESETFB;
        /// <summary>
        /// NEWCHANNEL receives the channel number sent in requests 41 and 36.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput NEWCHANNEL;
        /// <summary>
        /// PRESETMODEOUT is 0 when no save is armed and otherwise holds the armed save type, 1 or
        /// 2.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput PRESETMODEOUT;
        private Crestron.Logos.SplusObjects.AnalogOutput SATSIGNALSTRENGTHOUT;
        private Crestron.Logos.SplusObjects.AnalogOutput REPSIGNALSTRENGTHOUT;
        /// <summary>
        /// GUIDERESPONSE$ carries every reply and broadcast. Each MakeString call to it produces
        /// one line ending in a carriage return, whose first field is the requesting connection id,
        /// or 0 for a broadcast.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput GUIDERESPONSE__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput ACTIVATIONNUMBER__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput GUIDEERRORMESSAGE;
        private Crestron.Logos.SplusObjects.StringOutput FOCUSLIST__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELNAMEOUT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELCATEGORYOUT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELSONGOUT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELARTISTOUT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELNUMBEROUT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput DIAGNOSTICSTRINGOUT__DOLLAR__;
        /// <summary>
        /// PRESETNAMEOUT$[1..20] are filled by feed records with codes 16 to 35.
        /// </summary>
        private InOutArray<StringOutput> PRESETNAMEOUT__DOLLAR__;
        /// <summary>
        /// CHANNELS is indexed by channel number, so channel 20 always lives in CHANNELS[20] and
        /// the lists only need to store numbers. Storing a channel writes the slot's own index into
        /// NUMBER, and clearing it writes 0 into NUMBER and a status with bit 0 or bit 1 set.
        /// </summary>
        private CHANNELDATA [] CHANNELS;
        /// <summary>
        /// CATEGORIES[1..TOTALCATEGORIESSTORED] holds category number and name pairs in ascending
        /// order by number, as UPDATECATEGORYLIST maintains them. Slots past the count may still
        /// hold stale copies.
        /// </summary>
        private CATEGORYDATA [] CATEGORIES;
        /// <summary>
        /// For each category 1..31, CATEGORYMAP holds TOTAL[c] channel numbers in ascending order
        /// in MAP[c, 1..TOTAL[c]]. UPDATECHANNELLIST and UPDATECHANNELSTATUS keep it in step with
        /// each channel's MAINCATEGORY.
        /// </summary>
        private CATEGORYSTRUCTURE CATEGORYMAP;
        /// <summary>
        /// SEMAPHORE is 1 while PROCESS runs from the GUIDEINFO$ handler and 0 otherwise.
        /// </summary>
        private ushort SEMAPHORE = 0;
        /// <summary>
        /// SEMAPHORE2 is 1 while the request handler is draining GUIDEREQUEST$ and 0 otherwise.
        /// </summary>
        private ushort SEMAPHORE2 = 0;
        private ushort LASTCATEGORY = 0;
        private ushort LASTCHANNEL = 0;
        /// <summary>
        /// TOTALCATEGORIESSTORED counts the valid entries in CATEGORIES, and UPDATECATEGORYLIST
        /// keeps it at most 31.
        /// </summary>
        private ushort TOTALCATEGORIESSTORED = 0;
        /// <summary>
        /// TOTALCHANNELSSTORED is the upper bound of the slot scans in GETCATEGORYFROMCHANNELNUMBER
        /// and LOOKUPCHANNEL.
        /// </summary>
        private ushort TOTALCHANNELSSTORED = 0;
        /// <summary>
        /// PRESETTOSAVE is the preset slot 1..20 of a pending save, or 0 when no save is pending.
        /// </summary>
        private ushort PRESETTOSAVE = 0;
        /// <summary>
        /// REQUESTIDSAVINGPRESET is the connection id of the panel that armed the pending save. It
        /// is echoed in that save's confirmation line.
        /// </summary>
        private ushort REQUESTIDSAVINGPRESET = 0;
        /// <summary>
        /// PRESETSAVETYPE is 1 after request 42 and 2 after request 43. PRESETMODEFB must report
        /// the same value for the save to complete.
        /// </summary>
        private ushort PRESETSAVETYPE = 0;
        /// <summary>
        /// FULLLISTTOTALCHANNELS and USERLISTTOTALCHANNELS are the entry counts of FULLLIST and
        /// USERLIST. They are passed by ref into the list helpers, which update them together with
        /// the arrays.
        /// </summary>
        private ushort FULLLISTTOTALCHANNELS = 0;
        private ushort USERLISTTOTALCHANNELS = 0;
        /// <summary>
        /// FULLLIST holds the numbers of stored channels in ascending order. USERLIST, also
        /// ascending, receives channels whose status has bit 3 clear. Both lists are 1-based, and
        /// entries past their counts are not read.
        /// </summary>
        private ushort [] FULLLIST;
        private ushort [] USERLIST;
        /// <summary>
        /// HEADER is the first byte a feed record must have to be parsed, and OFFSET is the 1-based
        /// position of its two-digit record code. FunctionMain and the two CONCATENATESTRINGS
        /// handlers always set these two values as a pair.
        /// </summary>
        private ushort HEADER = 0;
        private ushort OFFSET = 0;
        /// <summary>
        /// The NVRAM structure declares no members, so none of this module's state is held in
        /// nonvolatile memory.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Maps one ASCII code to its hex digit value: '0' to '9' give 0 to 9, and 'A' to 'F' or
        /// 'a' to 'f' give 10 to 15. For example, 'c' (99) gives 99 - 97 + 10 = 12. HEXTOINT is the
        /// caller and passes one byte at a time.
        /// </summary>
        private ushort CONVERTLETTERTOVALUE (  SplusExecutionContext __context__, ushort J ) 
            { 
            ushort ILVAL = 0;
            
            __context__.SourceCodeLine = 252;
            // The codes 48 to 57 are '0' to '9', so subtracting 48 gives the digit. For example,
            // '7' (55) gives 7.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (J >= 48) )  &&  Functions.TestForTrue ( Functions.BoolToInt (J <= 57) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 253;
                ILVAL = (ushort) ( J - 48 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 254;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (J >= 65) )  &&  Functions.TestForTrue ( Functions.BoolToInt (J <= 70) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 255;
                    // For example, 'B' (66) gives 66 - 65 + 10 = 11.
                    ILVAL = (ushort) ( ( J - 65 ) + 10 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 256;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (J >= 97) )  &&  Functions.TestForTrue ( Functions.BoolToInt (J <= 102) ) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 257;
                        // Lowercase letters start at 97, so 'f' (102) gives 102 - 97 + 10 = 15,
                        // the same value as 'F'.
                        ILVAL = (ushort) ( ( J - 97 ) + 10 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 259;
                        // The -1 marker wraps to 65535 in a ushort. The caller's "CVALUE < 0" test
                        // can never be true, so its "> 15" test is the one that stops the parse.
                        ILVAL = (ushort) ( Functions.ToInteger( -1 ) ) ; 
                        } 
                    
                    }
                
                }
            
            
            __context__.SourceCodeLine = 260;
            return (ushort)( ILVAL ) ; 
            
            }
            
        /// <summary>
        /// Reads a hex string left to right, multiplying the running total by 16 and adding each
        /// digit. For example, "2b" gives 0 * 16 + 2 = 2 and then 2 * 16 + 11 = 43. PROCESS uses it
        /// for record codes, channel and category numbers, status fields and signal levels.
        /// </summary>
        private ushort HEXTOINT (  SplusExecutionContext __context__, CrestronString TEMP__DOLLAR__ ) 
            { 
            ushort ITEMP = 0;
            
            ushort I = 0;
            
            // SBYTE receives one byte, 0 to 255, and is cast back to ushort for the digit lookup.
            short SBYTE = 0;
            
            ushort CVALUE = 0;
            
            
            __context__.SourceCodeLine = 270;
            // ITEMP starts at 0, which is also the result when the first byte is not a hex digit.
            ITEMP = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 271;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            // Byte positions are 1-based, and the length is read once, before the loop starts.
            ushort __FN_FOREND_VAL__1 = (ushort) ( Functions.Length( TEMP__DOLLAR__ ) ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 273;
                SBYTE = (short) ( Byte( TEMP__DOLLAR__ , (int)( I ) ) ) ; 
                __context__.SourceCodeLine = 274;
                CVALUE = (ushort) ( CONVERTLETTERTOVALUE( __context__ , (ushort)( SBYTE ) ) ) ; 
                __context__.SourceCodeLine = 275;
                // Parsing stops at the first byte that is not a hex digit, and the digits before
                // it are kept. For example, "1F" gives 31, "2G7" gives 2, and an empty string
                // gives 0.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (CVALUE < 0) )  ||  Functions.TestForTrue ( Functions.BoolToInt (CVALUE > 15) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 276;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 277;
                // Only the last four hex digits survive, because ITEMP is a ushort and wraps past
                // 0xFFFF. For example, "10000" gives 0.
                ITEMP = (ushort) ( ( ITEMP * 16 ) + CVALUE ) ; 
                __context__.SourceCodeLine = 271;
                } 
            
            __context__.SourceCodeLine = 279;
            // The result is the value of the leading hex digits, within 0..65535.
            return (ushort)( ITEMP) ; 
            
            }
            
        /// <summary>
        /// This keeps CATEGORIES[1..TOTALCATEGORIESSTORED] sorted by category number with no
        /// duplicates, and slot 0 is unused. A non-empty title adds or renames the category, and an
        /// empty title deletes it.
        /// </summary>
        private void UPDATECATEGORYLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            ushort ILOC = 0;
            
            
            __context__.SourceCodeLine = 287;
            // ILOC stays 0 when the category is absent. Positions start at 1, so 0 is free to mean
            // not found.
            ILOC = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 288;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // With no categories stored, the end value is 0, so this scan does nothing and ILOC
            // stays 0.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 290;
                // The first scan looks for an existing entry, so that an existing entry is renamed
                // in place and never inserted twice.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORIES[ I ].CATNUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 292;
                    ILOC = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 293;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 288;
                } 
            
            __context__.SourceCodeLine = 296;
            // The title's length chooses the action: any text adds or renames the category, and an
            // empty title deletes it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( TITLE__DOLLAR__ ) > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 298;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 300;
                    // Renaming keeps the entry's number and position, so the sort order cannot
                    // change.
                    CATEGORIES [ ILOC ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 304;
                    // An empty list takes its first entry straight into slot 1 without searching.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOTALCATEGORIESSTORED == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 306;
                        CATEGORIES [ 1 ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 307;
                        CATEGORIES [ 1 ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 308;
                        TOTALCATEGORIESSTORED = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 310;
                        // At most 31 categories are stored. A new category beyond that is dropped
                        // silently.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOTALCATEGORIESSTORED < 31))  ) ) 
                            { 
                            __context__.SourceCodeLine = 312;
                            // ILOC is reused as the insertion point, which is the first position
                            // whose number is larger than NUMBER. Equal numbers cannot occur here,
                            // because the first scan would have found them.
                            ILOC = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 313;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                            ushort __FN_FOREND_VAL__2 = (ushort)TOTALCATEGORIESSTORED; 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                                { 
                                __context__.SourceCodeLine = 315;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER < CATEGORIES[ I ].CATNUMBER))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 317;
                                    ILOC = (ushort) ( I ) ; 
                                    __context__.SourceCodeLine = 318;
                                    break ; 
                                    } 
                                
                                __context__.SourceCodeLine = 313;
                                } 
                            
                            __context__.SourceCodeLine = 321;
                            // No larger number was found, so the new entry is appended at the end.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 323;
                                // With at most 30 entries stored, TOTAL + 1 is at most 31, which
                                // lies inside the 32-slot array.
                                CATEGORIES [ ( TOTALCATEGORIESSTORED + 1 ) ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                                __context__.SourceCodeLine = 324;
                                CATEGORIES [ ( TOTALCATEGORIESSTORED + 1 ) ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 325;
                                TOTALCATEGORIESSTORED = (ushort) ( (ushort)( TOTALCATEGORIESSTORED ) + 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 329;
                                ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTALCATEGORIESSTORED ) ;
                                ushort __FN_FOREND_VAL__3 = (ushort)ILOC; 
                                int __FN_FORSTEP_VAL__3 = (int)-1; 
                                // Shifting runs from the end downward so that each entry is copied
                                // before its slot is overwritten. For example, inserting at 2 with
                                // 4 stored moves 4 to 5, 3 to 4 and 2 to 3.
                                for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                                    { 
                                    __context__.SourceCodeLine = 331;
                                    // The first pass copies entry TOTAL into TOTAL + 1, which is
                                    // again at most 31.
                                    CATEGORIES[ ( I + 1 ) ].CATNUMBER = (ushort) ( CATEGORIES[ I ].CATNUMBER ) ; 
                                    __context__.SourceCodeLine = 332;
                                    CATEGORIES [ ( I + 1 ) ] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES [ I ] . CATNAME__DOLLAR__  ) ; 
                                    __context__.SourceCodeLine = 329;
                                    } 
                                
                                __context__.SourceCodeLine = 334;
                                // After the shift, slot ILOC still holds a copy of its old entry,
                                // and this overwrites it. For example, inserting 5 into 2, 7, 9
                                // finds ILOC 2, moves 9 and 7 up one place and stores 5 at
                                // position 2, giving 2, 5, 7, 9.
                                CATEGORIES [ ILOC ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                                __context__.SourceCodeLine = 335;
                                CATEGORIES [ ILOC ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 336;
                                TOTALCATEGORIESSTORED = (ushort) ( (ushort)( TOTALCATEGORIESSTORED ) + 1 ) ; 
                                } 
                            
                            } 
                        
                        }
                    
                    }
                
                } 
            
            
            else 
                {
                __context__.SourceCodeLine = 343;
                // Deleting an unknown category does nothing.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 345;
                    // Deleting the last entry blanks its slot. A middle deletion shifts the tail
                    // down instead and leaves the old last slot holding a copy that lies outside
                    // the count.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == TOTALCATEGORIESSTORED))  ) ) 
                        { 
                        __context__.SourceCodeLine = 347;
                        // Both fields are blanked, so the vacated slot reads as empty.
                        CATEGORIES [ TOTALCATEGORIESSTORED ] . CATNUMBER = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 348;
                        CATEGORIES [ TOTALCATEGORIESSTORED ] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 349;
                        TOTALCATEGORIESSTORED = (ushort) ( (ushort)( TOTALCATEGORIESSTORED ) - 1 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 353;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( ILOC ) ;
                        // The tail moves down one place. For example, deleting position 2 of 4
                        // copies entry 3 into 2 and entry 4 into 3, and the count becomes 3.
                        ushort __FN_FOREND_VAL__4 = (ushort) ( (ushort)( TOTALCATEGORIESSTORED ) - 1 ) ;
                        int __FN_FORSTEP_VAL__4 = (int)( 1 ) ;
                        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 355;
                            CATEGORIES[ I ].CATNUMBER = (ushort) ( CATEGORIES[ ( I + 1 ) ].CATNUMBER ) ; 
                            __context__.SourceCodeLine = 356;
                            CATEGORIES [ I ] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES [ ( I + 1 ) ] . CATNAME__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 353;
                            } 
                        
                        __context__.SourceCodeLine = 358;
                        TOTALCATEGORIESSTORED = (ushort) ( (ushort)( TOTALCATEGORIESSTORED ) - 1 ) ; 
                        } 
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// OPERATION 1 adds CHANNELNUMBER to the sorted list for CATEGORYNUMBER, and 0 removes it.
        /// Categories outside 1..31, the rows of CATEGORYMAP, are ignored in both cases, which lets
        /// callers pass an unset category safely.
        /// </summary>
        private void UPDATECATEGORYMAP (  SplusExecutionContext __context__, ushort CHANNELNUMBER , ushort CATEGORYNUMBER , ushort OPERATION ) 
            { 
            ushort I = 0;
            
            ushort ILOC = 0;
            
            
            __context__.SourceCodeLine = 369;
            // ILOC is 0 for not found, because map positions start at 1.
            ILOC = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 370;
            // Adding and removing each check the category range first. An OPERATION other than 0
            // or 1 changes nothing.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (OPERATION == 1) ) && Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER <= 31) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 372;
                // An empty category takes its first channel at position 1 without a search.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 374;
                    CATEGORYMAP . TOTAL [ CATEGORYNUMBER ] = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 375;
                    CATEGORYMAP . MAP [ CATEGORYNUMBER , 1 ] = (ushort) ( CHANNELNUMBER ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 379;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)CATEGORYMAP.TOTAL[ CATEGORYNUMBER ]; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 381;
                        // A channel already in the category is not added again, so repeated
                        // channel records keep the map free of duplicates.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORYMAP.MAP[ CATEGORYNUMBER, I ] == CHANNELNUMBER))  ) ) 
                            { 
                            __context__.SourceCodeLine = 383;
                            ILOC = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 384;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 379;
                        } 
                    
                    __context__.SourceCodeLine = 387;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 389;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)CATEGORYMAP.TOTAL[ CATEGORYNUMBER ]; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 391;
                            // The insertion point is the first position whose channel number is
                            // larger. For example, adding 12 to a map holding 4, 9, 15 gives ILOC
                            // 3, so 15 moves to position 4 and 12 goes to 3.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELNUMBER < CATEGORYMAP.MAP[ CATEGORYNUMBER, I ]))  ) ) 
                                { 
                                __context__.SourceCodeLine = 393;
                                ILOC = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 394;
                                break ; 
                                } 
                            
                            __context__.SourceCodeLine = 389;
                            } 
                        
                        __context__.SourceCodeLine = 397;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 399;
                            // No larger channel exists, so the new one goes after the last entry.
                            // This needs MAP to have a column at TOTAL + 1.
                            CATEGORYMAP . MAP [ CATEGORYNUMBER , ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] + 1 ) ] = (ushort) ( CHANNELNUMBER ) ; 
                            __context__.SourceCodeLine = 400;
                            CATEGORYMAP . TOTAL [ CATEGORYNUMBER ] = (ushort) ( (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) + 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 404;
                            ushort __FN_FORSTART_VAL__3 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) ;
                            ushort __FN_FOREND_VAL__3 = (ushort)ILOC; 
                            int __FN_FORSTEP_VAL__3 = (int)-1; 
                            // The tail is moved up from the end, so no entry is overwritten before
                            // it is copied.
                            for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                                { 
                                __context__.SourceCodeLine = 406;
                                CATEGORYMAP.MAP[ CATEGORYNUMBER, ( I + 1 ) ] = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER, I ] ) ; 
                                __context__.SourceCodeLine = 404;
                                } 
                            
                            __context__.SourceCodeLine = 408;
                            // The slot at ILOC still holds its old channel after the shift, and
                            // this overwrites it with the new one.
                            CATEGORYMAP . MAP [ CATEGORYNUMBER , ILOC ] = (ushort) ( CHANNELNUMBER ) ; 
                            __context__.SourceCodeLine = 409;
                            CATEGORYMAP . TOTAL [ CATEGORYNUMBER ] = (ushort) ( (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) + 1 ) ; 
                            } 
                        
                        } 
                    
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 414;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (OPERATION == 0) ) && Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER <= 31) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 416;
                    // An empty category has nothing to remove, so the search is skipped.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 418;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__4 = (ushort)CATEGORYMAP.TOTAL[ CATEGORYNUMBER ]; 
                        int __FN_FORSTEP_VAL__4 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 420;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORYMAP.MAP[ CATEGORYNUMBER, I ] == CHANNELNUMBER))  ) ) 
                                { 
                                __context__.SourceCodeLine = 422;
                                ILOC = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 423;
                                break ; 
                                } 
                            
                            __context__.SourceCodeLine = 418;
                            } 
                        
                        __context__.SourceCodeLine = 426;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC > 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 428;
                            // Removing the last entry zeroes its slot. Removing from the middle
                            // shifts later entries down by one, and the stale copy left at the old
                            // end lies beyond TOTAL.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == CATEGORYMAP.TOTAL[ CATEGORYNUMBER ]))  ) ) 
                                { 
                                __context__.SourceCodeLine = 430;
                                // The vacated slot is set to 0 before the total drops.
                                CATEGORYMAP . MAP [ CATEGORYNUMBER , CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ] = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 431;
                                CATEGORYMAP . TOTAL [ CATEGORYNUMBER ] = (ushort) ( (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) - 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 435;
                                // For example, removing 9 from 4, 9, 15 finds ILOC 2, copies 15
                                // into position 2 and leaves TOTAL at 2, with the old 15 left
                                // beyond it.
                                ushort __FN_FORSTART_VAL__5 = (ushort) ( ILOC ) ;
                                ushort __FN_FOREND_VAL__5 = (ushort) ( (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) - 1 ) ;
                                int __FN_FORSTEP_VAL__5 = (int)( 1 ) ;
                                for ( I  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (I  >= __FN_FORSTART_VAL__5) && (I  <= __FN_FOREND_VAL__5) ) : ( (I  <= __FN_FORSTART_VAL__5) && (I  >= __FN_FOREND_VAL__5) ) ; I  += (ushort)__FN_FORSTEP_VAL__5) 
                                    { 
                                    __context__.SourceCodeLine = 437;
                                    CATEGORYMAP.MAP[ CATEGORYNUMBER, I ] = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER, ( I + 1 ) ] ) ; 
                                    __context__.SourceCodeLine = 435;
                                    } 
                                
                                __context__.SourceCodeLine = 439;
                                CATEGORYMAP . TOTAL [ CATEGORYNUMBER ] = (ushort) ( (ushort)( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) - 1 ) ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// This inserts NUMBER into LIST[1..TOTAL] in ascending order. A number already present is
        /// left alone, and LIST[0] is never used.
        /// </summary>
        private void ADDCHANNELTOLIST (  SplusExecutionContext __context__, ushort NUMBER , ref ushort[] LIST , ref ushort TOTAL ) 
            { 
            ushort I = 0;
            
            ushort ILOC = 0;
            
            
            __context__.SourceCodeLine = 451;
            // An empty list takes the number at position 1 directly.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOTAL == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 453;
                TOTAL = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 454;
                LIST[ 1 ]  = (ushort) ( NUMBER ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 458;
                // ILOC first records the position of an existing copy and is then reused as the
                // insertion point.
                ILOC = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 459;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 461;
                    // A match means the number is already listed, so neither LIST nor TOTAL
                    // changes.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER == LIST[ I ]))  ) ) 
                        { 
                        __context__.SourceCodeLine = 463;
                        ILOC = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 464;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 459;
                    } 
                
                __context__.SourceCodeLine = 467;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 469;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort)TOTAL; 
                    int __FN_FORSTEP_VAL__2 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 471;
                        // For example, adding 5 to 3, 7, 9 finds 7 at position 2 as the first
                        // larger number.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER < LIST[ I ]))  ) ) 
                            { 
                            __context__.SourceCodeLine = 473;
                            ILOC = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 474;
                            break ; 
                            } 
                        
                        __context__.SourceCodeLine = 469;
                        } 
                    
                    __context__.SourceCodeLine = 477;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 479;
                        // This relies on LIST having room at TOTAL + 1. The 256-element arrays
                        // allow up to 255 entries, one per channel number.
                        LIST [ (TOTAL + 1) ] = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 480;
                        TOTAL = (ushort) ( (ushort)( TOTAL ) + 1 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 484;
                        // The shift runs from TOTAL down to ILOC, so no entry is overwritten
                        // before it moves. Continuing the example, 9 goes to 4 and 7 goes to 3,
                        // then 5 is stored at 2 and TOTAL becomes 4.
                        ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTAL ) ;
                        ushort __FN_FOREND_VAL__3 = (ushort)ILOC; 
                        int __FN_FORSTEP_VAL__3 = (int)-1; 
                        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 485;
                            LIST[ (I + 1) ] = (ushort) ( LIST[ I ] ) ; 
                            __context__.SourceCodeLine = 484;
                            } 
                        
                        __context__.SourceCodeLine = 486;
                        LIST [ ILOC ] = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 487;
                        TOTAL = (ushort) ( (ushort)( TOTAL ) + 1 ) ; 
                        }
                    
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// This removes NUMBER from LIST[1..TOTAL] and closes the gap. An empty list or an absent
        /// number leaves LIST and TOTAL unchanged.
        /// </summary>
        private void REMOVECHANNELFROMLIST (  SplusExecutionContext __context__, ushort NUMBER , ref ushort[] LIST , ref ushort TOTAL ) 
            { 
            ushort I = 0;
            
            ushort ILOC = 0;
            
            
            __context__.SourceCodeLine = 498;
            // An empty list has nothing to search, so both arguments stay as they were.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOTAL > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 500;
                ILOC = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 501;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 503;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LIST[ I ] == NUMBER))  ) ) 
                        { 
                        __context__.SourceCodeLine = 505;
                        ILOC = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 506;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 501;
                    } 
                
                __context__.SourceCodeLine = 509;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 511;
                    // Removing the last entry only zeroes its slot.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ILOC == TOTAL))  ) ) 
                        { 
                        __context__.SourceCodeLine = 512;
                        LIST [ TOTAL ] = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 515;
                        // For example, removing 5 from 3, 5, 7, 9 copies 7 into position 2 and 9
                        // into 3. Position 4 keeps its old 9, which lies outside the count once
                        // TOTAL drops.
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( ILOC ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort) ( (ushort)( TOTAL ) - 1 ) ;
                        int __FN_FORSTEP_VAL__2 = (int)( 1 ) ;
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 516;
                            LIST[ I ] = (ushort) ( LIST[ (I + 1) ] ) ; 
                            __context__.SourceCodeLine = 515;
                            } 
                        
                        }
                    
                    __context__.SourceCodeLine = 518;
                    // The count drops by one in both branches.
                    TOTAL = (ushort) ( (ushort)( TOTAL ) - 1 ) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Channels are stored at CHANNELS[NUMBER], so NUMBER must be 0..255. When status bits 0
        /// and 1 are both clear, the channel is stored and listed. Bit 3 then decides whether it
        /// also joins the user list and category map.
        /// </summary>
        private void UPDATECHANNELLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ , ushort MAINCATEGORY , ushort STATUS ) 
            { 
            
            __context__.SourceCodeLine = 525;
            // A set bit 0 or bit 1 clears the channel and removes it from every list.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((STATUS & 3) == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 527;
                // Storing writes the slot's own index as NUMBER, which the lookups below match
                // against. For channel 0 this value is 0 in both the stored and the cleared state.
                CHANNELS [ NUMBER ] . NUMBER = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 528;
                // The channel first leaves the category it was filed under, so a category change
                // never leaves it in two maps. For example, channel 12 moving from category 3 to 5
                // leaves map 3 here and joins map 5 below when bit 3 is clear.
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 528;
                CHANNELS [ NUMBER ] . MAINCATEGORY = (ushort) ( MAINCATEGORY ) ; 
                __context__.SourceCodeLine = 529;
                CHANNELS [ NUMBER ] . TITLE__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 530;
                CHANNELS [ NUMBER ] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 531;
                // FULLLIST takes every stored channel, whatever bit 3 says.
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 532;
                // With bit 3 clear, the channel joins USERLIST and the map for its new category.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((STATUS & 8) == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 534;
                    ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                    __context__.SourceCodeLine = 535;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 1 )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 539;
                    // With bit 3 set, the channel leaves USERLIST and the new category's map.
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                    __context__.SourceCodeLine = 540;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 0 )) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 545;
                // NUMBER is zeroed, so GETINDEXFROMCHANNELNUMBER and LOOKUPCHANNEL stop matching
                // this slot for a nonzero channel.
                CHANNELS [ NUMBER ] . NUMBER = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 547;
                CHANNELS [ NUMBER ] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 548;
                // The cleared channel is marked with status 1, so later status tests still treat
                // it as inactive.
                CHANNELS [ NUMBER ] . STATUS = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 549;
                // The channel leaves both sorted lists. Each removal changes nothing where the
                // channel was not listed.
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 550;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 551;
                // Removal uses the category the channel was filed under, read before it is
                // zeroed below, as UPDATECHANNELSTATUS does.
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 546;
                CHANNELS [ NUMBER ] . MAINCATEGORY = (ushort) ( 0 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// This updates status without touching the title. Removal from the category map must use
        /// MAINCATEGORY before it is zeroed below.
        /// </summary>
        private void UPDATECHANNELSTATUS (  SplusExecutionContext __context__, ushort NUMBER , ushort STATUS ) 
            { 
            
            __context__.SourceCodeLine = 557;
            // When bits 0 and 1 are clear, the channel stays active. Its title and category remain
            // as the last channel record set them.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((STATUS & 3) == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 559;
                CHANNELS [ NUMBER ] . NUMBER = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 560;
                CHANNELS [ NUMBER ] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 561;
                // The active channel joins FULLLIST, which changes nothing if it is already
                // listed.
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 565;
                // An inactive channel loses its number, title and now-playing text, and it keeps
                // the new status value.
                CHANNELS [ NUMBER ] . NUMBER = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 566;
                CHANNELS [ NUMBER ] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 567;
                CHANNELS [ NUMBER ] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 568;
                CHANNELS [ NUMBER ] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 569;
                CHANNELS [ NUMBER ] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 570;
                // The inactive channel leaves both sorted lists.
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref FULLLIST , ref FULLLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 571;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 572;
                // The map removal runs only when a category is recorded for the channel.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELS[ NUMBER ].MAINCATEGORY > 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 573;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                    }
                
                __context__.SourceCodeLine = 574;
                // After this, the bit-3 branch below passes category 0 for an inactive channel,
                // and UPDATECATEGORYMAP ignores category 0.
                CHANNELS [ NUMBER ] . MAINCATEGORY = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 576;
            // This runs for active and inactive channels alike. With bit 3 clear, an inactive
            // channel is still added to USERLIST even though it was just removed from FULLLIST.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((STATUS & 8) == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 578;
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 579;
                // The map entry uses the channel's stored category, so an active channel rejoins
                // the category from its last channel record.
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 1 )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 583;
                // Channels kept out of the user list also lose their now-playing text.
                CHANNELS [ NUMBER ] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 584;
                CHANNELS [ NUMBER ] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 585;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), ref USERLIST , ref USERLISTTOTALCHANNELS  ) ; 
                __context__.SourceCodeLine = 586;
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Stores song and artist in slot NUMBER, whatever the slot's status, so the caller must
        /// keep NUMBER within 0..255. PROCESS calls it right after each UPDATECHANNELLIST and for
        /// now-playing records.
        /// </summary>
        private void UPDATESONGLIST (  SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 592;
            CHANNELS [ NUMBER ] . ARTIST__DOLLAR__  .UpdateValue ( ARTIST__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 593;
            CHANNELS [ NUMBER ] . SONG__DOLLAR__  .UpdateValue ( SONG__DOLLAR__  ) ; 
            
            }
            
        /// <summary>
        /// Scans CHANNELS[1..TOTALCHANNELSSTORED] for a slot whose NUMBER matches and returns that
        /// slot's MAINCATEGORY, or 0 when nothing matches. Slot 0 is not scanned.
        /// </summary>
        private ushort GETCATEGORYFROMCHANNELNUMBER (  SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            ushort RETVALUE = 0;
            
            
            __context__.SourceCodeLine = 601;
            RETVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 602;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCHANNELSSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 604;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELS[ I ].NUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 606;
                    RETVALUE = (ushort) ( CHANNELS[ I ].MAINCATEGORY ) ; 
                    __context__.SourceCodeLine = 607;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 602;
                } 
            
            __context__.SourceCodeLine = 610;
            return (ushort)( RETVALUE) ; 
            
            }
            
        /// <summary>
        /// This returns the 1-based position in LIST whose CHANNELS entry has NUMBER, or 0 when it
        /// is not found. A cleared channel has NUMBER 0 in CHANNELS, so it is never matched for a
        /// nonzero NUMBER.
        /// </summary>
        private ushort GETINDEXFROMCHANNELNUMBER (  SplusExecutionContext __context__, ushort NUMBER , ushort TOTAL , ushort[] LIST ) 
            { 
            ushort I = 0;
            
            ushort RETVALUE = 0;
            
            
            __context__.SourceCodeLine = 618;
            RETVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 619;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 621;
                // Each list entry is a channel number, so the match goes through CHANNELS. For
                // example, with USERLIST 3, 7, 9 and NUMBER 7, position 2 matches and 2 is
                // returned.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELS[ LIST[ I ] ].NUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 623;
                    RETVALUE = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 624;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 619;
                } 
            
            __context__.SourceCodeLine = 627;
            return (ushort)( RETVALUE) ; 
            
            }
            
        /// <summary>
        /// Returns the CHANNELS slot whose NUMBER equals NUMBER, scanning 1..TOTALCHANNELSSTORED,
        /// or 0 when none does. Channels are stored at their own index, so a match for a nonzero
        /// number lies at that same index.
        /// </summary>
        private ushort LOOKUPCHANNEL (  SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            ushort RETVALUE = 0;
            
            
            __context__.SourceCodeLine = 635;
            RETVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 636;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCHANNELSSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 638;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELS[ I ].NUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 640;
                    RETVALUE = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 641;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 636;
                } 
            
            __context__.SourceCodeLine = 644;
            return (ushort)( RETVALUE) ; 
            
            }
            
        /// <summary>
        /// This returns the name of category NUMBER, or an empty string when the category is not
        /// stored. The result is limited to 32 characters.
        /// </summary>
        private CrestronString GETCATEGORYNAMEFROMNUMBER (  SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            CrestronString RETSTRING;
            // A new 32-character string is created on each call, so the result of one call is not
            // changed by the next call.
            RETSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 652;
            RETSTRING  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 653;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 655;
                // PROCESS stores only category numbers 1..31, so NUMBER 0 never matches and gives
                // an empty name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CATEGORIES[ I ].CATNUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 657;
                    RETSTRING  .UpdateValue ( CATEGORIES [ I ] . CATNAME__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 658;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 653;
                } 
            
            __context__.SourceCodeLine = 661;
            return ( RETSTRING ) ; 
            
            }
            
        /// <summary>
        /// This broadcast is sent to connection 0 with type 1. The artist comes before the song and
        /// the title field is left empty, so panels can update a single row.
        /// </summary>
        private void SENDGLOBALUPDATE (  SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ , ushort STATUS ) 
            { 
            
            __context__.SourceCodeLine = 666;
            // For example, channel 20 with artist "A", song "S" and status 8 sends "0|1|20|A|S||8"
            // followed by a carriage return.
            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}|{4}||{5:d}\u000D", (ushort)0, (short)1, (short)NUMBER, ARTIST__DOLLAR__ , SONG__DOLLAR__ , STATUS) ; 
            
            }
            
        /// <summary>
        /// Decodes every complete record in GUIDEINFO$. Each record is removed through its byte 3,
        /// checked against HEADER, and dispatched on the two-digit hex code read at OFFSET. The
        /// fields that follow are separated by carriage returns and are sliced out with Find and
        /// Mid. Category, channel and status records update the tables through the helpers above,
        /// now-playing records are also broadcast, and the remaining codes copy text or levels
        /// straight to outputs.
        /// </summary>
        private void PROCESS (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            // STARTPOSITION to STARTPOSITION8 are the positions of successive carriage returns in
            // TEMP. Each case uses as many of them as its record has fields.
            ushort STARTPOSITION = 0;
            ushort STARTPOSITION1 = 0;
            ushort STARTPOSITION2 = 0;
            ushort STARTPOSITION3 = 0;
            ushort STARTPOSITION4 = 0;
            ushort STARTPOSITION5 = 0;
            ushort STARTPOSITION6 = 0;
            ushort STARTPOSITION7 = 0;
            ushort STARTPOSITION8 = 0;
            ushort CATEGORYNUMBER = 0;
            ushort STATUS = 0;
            // RECORDCODE first holds the record code. Several cases then reuse it for the channel
            // number.
            ushort RECORDCODE = 0;
            ushort MAINCATEGORY = 0;
            
            CrestronString TEMP;
            // TEMP holds one removed record of up to 255 bytes.
            TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            CrestronString TTITLE;
            // The title, song and artist holders each take up to 32 characters.
            TTITLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString TPLAYINGSONG;
            TPLAYINGSONG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString TSONG;
            TSONG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString TARTIST;
            TARTIST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 692;
            __context__.SourceCodeLine = 695;
            // Records end with byte 3 and are removed from the buffer whole. A trailing partial
            // record stays in GUIDEINFO$ until a later change completes it.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "\u0003" ,  GUIDEINFO__DOLLAR__ ) > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 697;
                // Remove returns the text up to and including the delimiter, so TEMP ends in byte
                // 3. This is why each slice of a last field subtracts one byte from its length.
                TEMP  .UpdateValue ( Functions.Remove ( "\u0003" ,  GUIDEINFO__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 698;
                
                __context__.SourceCodeLine = 701;
                // A record is parsed only when its first byte equals HEADER. The two-digit hex
                // record code is read at OFFSET. CONCATENATESTRINGS switches both values, so
                // records framed the other way are dropped.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Byte( TEMP , (int)( 1 ) ) == HEADER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 703;
                    // With the default framing of HEADER 2 and OFFSET 2, a record that begins with
                    // byte 2 followed by "01" gives code 1.
                    RECORDCODE = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( OFFSET ) ,  (int) ( 2 ) ) ) ) ; 
                    __context__.SourceCodeLine = 704;
                    // STARTPOSITION is the first carriage return at or after OFFSET. Every field
                    // in the record is located relative to it, and fields are separated by
                    // carriage returns.
                    STARTPOSITION = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( OFFSET ) ) ) ; 
                    __context__.SourceCodeLine = 705;
                    // Codes 16..35 carry preset names for slots 1..20 (code minus 15). For
                    // example, code 16 fills PRESETNAMEOUT$[1]. This test must run before the
                    // switch, because none of its cases cover this range.
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE >= 16) ) && Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE <= 35) ) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 707;
                        // The name is everything after the first field separator up to the end of
                        // the record, minus its final byte.
                        PRESETNAMEOUT__DOLLAR__[ (RECORDCODE - 15) ] . UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 711;
                        // Codes with no case here, such as 3 or 5 to 9, pass through the switch
                        // and the record is dropped.
                        switch ( RECORDCODE )
                            {
                            
                            // Code 0 is a category record with two fields after STARTPOSITION: the
                            // number and the title.
                            case  (0) :
                            
                                {
                                __context__.SourceCodeLine = 715;
                                // For example, with the bytes 2, "00", CR, "1A", CR, "Rock" and 3,
                                // STARTPOSITION is 4 and STARTPOSITION1 is 7. The number is Mid(5,
                                // 2) = "1A" = 26, and the title is Mid(8, 12 - 7 - 1) = "Rock".
                                STARTPOSITION1 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 716;
                                // For category records, the first field is the category number in
                                // hex, and the remainder of the record, minus the last byte, is
                                // its title. Numbers outside 1..31 are ignored, because CATEGORIES
                                // holds 31 usable slots.
                                CATEGORYNUMBER = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((STARTPOSITION1 - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 717;
                                // The title runs from after the second separator to the end of the
                                // record, minus byte 3.
                                TTITLE  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION1 + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION1) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 718;
                                // Category numbers of 0 or above 31 are skipped here, so
                                // UPDATECATEGORYLIST only receives 1..31.
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (CATEGORYNUMBER <= 31) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 719;
                                    // An empty title field deletes the category, and any text adds
                                    // or renames it.
                                    UPDATECATEGORYLIST (  __context__ , (ushort)( CATEGORYNUMBER ), (CrestronString)( TTITLE )) ; 
                                    }
                                
                                __context__.SourceCodeLine = 720;
                                
                                __context__.SourceCodeLine = 723;
                                break ; 
                                }
                            
                            // Code 1 is a channel record with nine fields after the code.
                            case  (1) :
                            
                                {
                                __context__.SourceCodeLine = 727;
                                // A channel record has eight more carriage-return separators after
                                // STARTPOSITION. Each Find starts one byte past the previous one, so a
                                // missing separator returns 0 and shifts every later field.
                                STARTPOSITION1 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 728;
                                STARTPOSITION2 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION1 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 729;
                                STARTPOSITION3 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION2 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 730;
                                STARTPOSITION4 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION3 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 731;
                                STARTPOSITION5 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION4 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 732;
                                STARTPOSITION6 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION5 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 733;
                                STARTPOSITION7 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION6 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 734;
                                STARTPOSITION8 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION7 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 735;
                                // The channel number reuses RECORDCODE. After this line, RECORDCODE
                                // no longer holds the record code. The "RECORDCODE == 0" check
                                // below therefore tests channel 0, not record code 0.
                                RECORDCODE = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((STARTPOSITION1 - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 736;
                                // STATUS first holds field eight, the gate tested below. It is
                                // replaced by the real status only when the gate passes.
                                STATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION7 + 1) ) ,  (int) ( ((STARTPOSITION8 - STARTPOSITION7) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 737;
                                // The channel record is applied only when field eight, read as
                                // hex, is exactly 256 or 1038 and the channel number fits the
                                // 0..255 slots of CHANNELS. Any other value with an in-range
                                // channel falls to the reduced path below.
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (STATUS == 256) ) || Functions.TestForTrue ( Functions.BoolToInt (STATUS == 1038) ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( RECORDCODE <=  ( 255 ) ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 739;
                                    // Field three is the channel title and field four is its
                                    // category number in hex. Field five is skipped, and fields
                                    // six and seven are song and artist.
                                    TTITLE  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION2 + 1) ) ,  (int) ( ((STARTPOSITION3 - STARTPOSITION2) - 1) ) )  ) ; 
                                    __context__.SourceCodeLine = 740;
                                    // For example, a category field of "1A" files the channel
                                    // under category 26. Field two, between STARTPOSITION1 and
                                    // STARTPOSITION2, is not read.
                                    MAINCATEGORY = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION3 + 1) ) ,  (int) ( ((STARTPOSITION4 - STARTPOSITION3) - 1) ) ) ) ) ; 
                                    __context__.SourceCodeLine = 741;
                                    TSONG  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION5 + 1) ) ,  (int) ( ((STARTPOSITION6 - STARTPOSITION5) - 1) ) )  ) ; 
                                    __context__.SourceCodeLine = 742;
                                    TARTIST  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION6 + 1) ) ,  (int) ( ((STARTPOSITION7 - STARTPOSITION6) - 1) ) )  ) ; 
                                    __context__.SourceCodeLine = 743;
                                    // The last field is shifted left three bits before it becomes
                                    // STATUS. For example, a hex value of 1 becomes 8, which sets
                                    // the bit that UPDATECHANNELLIST tests to keep a channel out
                                    // of the user list and category map. Bits 0 and 1 therefore
                                    // always arrive clear on this path.
                                    STATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION8 + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION8) - 1) ) ) ) << 3 ) ; 
                                    // The shifted value is stored in a ushort, so a last field of
                                    // 0x2000 or more loses its top bits, and 0x2000 itself gives
                                    // 0. A last field of "2" gives 16, which leaves bit 3 clear,
                                    // so that channel joins the user list.
                                    __context__.SourceCodeLine = 744;
                                    UPDATECHANNELLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TTITLE ), (ushort)( MAINCATEGORY ), (ushort)STATUS) ;
                                    __context__.SourceCodeLine = 745;
                                    // Song and artist from fields six and seven are stored after
                                    // the list update.
                                    UPDATESONGLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TSONG ), (CrestronString)( TARTIST )) ; 
                                    __context__.SourceCodeLine = 746;
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 750;
                                    // A channel number above 255 has no slot, so the whole record
                                    // is dropped.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RECORDCODE <= 255))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 752;
                                        // The reduced path ignores the record's text fields and
                                        // passes empty values on.
                                        MAINCATEGORY = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 753;
                                        TTITLE  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 754;
                                        TSONG  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 755;
                                        TARTIST  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 756;
                                        // This collapses STATUS to a flag: 1 when the field was
                                        // nonzero and 0 when it was zero. A status of 1 has bit 0
                                        // set, so UPDATECHANNELLIST takes its clearing branch. A
                                        // status of 0 takes its storing branch with an empty title
                                        // and category 0.
                                        STATUS = (ushort) ( Functions.BoolToInt( Functions.TestForTrue ( STATUS ) && Functions.TestForTrue ( 255 ) ) ) ; 
                                        __context__.SourceCodeLine = 757;
                                        // A status of 1 clears the slot and removes it from every
                                        // list. A status of 0 stores the channel with an empty
                                        // title and category 0, which adds it to FULLLIST and
                                        // USERLIST, while UPDATECATEGORYMAP ignores category 0.
                                        UPDATECHANNELLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TTITLE ), (ushort)( MAINCATEGORY ), (ushort)STATUS) ;
                                        __context__.SourceCodeLine = 758;
                                        // With empty song and artist values, the slot's
                                        // now-playing text is blanked too.
                                        UPDATESONGLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TSONG ), (CrestronString)( TARTIST )) ; 
                                        } 
                                    
                                    }
                                
                                __context__.SourceCodeLine = 760;
                                // Channel 0 is stored and listed like any other channel, and its
                                // title text is also searched for "RADIO ID:". Everything after that
                                // nine-character label is published as the activation number.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RECORDCODE == 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 762;
                                    // On the reduced path, TTITLE has just been emptied, so Find
                                    // returns 0 and the activation number keeps its previous
                                    // value.
                                    STARTPOSITION1 = (ushort) ( Functions.Find( "RADIO ID:" ,  TTITLE ) ) ; 
                                    __context__.SourceCodeLine = 763;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STARTPOSITION1 > 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 764;
                                        // The label is nine characters, so the value starts at
                                        // position + 9. For example, with the label at 1 and a
                                        // 20-byte title, Mid(10, 11) returns bytes 10..20.
                                        ACTIVATIONNUMBER__DOLLAR__  .UpdateValue ( Functions.Mid ( TTITLE ,  (int) ( (STARTPOSITION1 + 9) ) ,  (int) ( ((Functions.Length( TTITLE ) - STARTPOSITION1) - 8) ) )  ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 765;
                                    }
                                
                                __context__.SourceCodeLine = 769;
                                break ; 
                                }
                            
                            // Code 2 is a now-playing record. It needs four separators after
                            // STARTPOSITION.
                            case  (2) :
                            
                                {
                                __context__.SourceCodeLine = 773;
                                STARTPOSITION1 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 774;
                                STARTPOSITION2 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION1 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 775;
                                STARTPOSITION3 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION2 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 776;
                                STARTPOSITION4 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION3 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 777;
                                // A now-playing record carries a channel number, then a skipped
                                // field, then song and artist. These are stored and immediately
                                // rebroadcast to every panel with the channel's current status.
                                RECORDCODE = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((STARTPOSITION1 - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 778;
                                // A ushort is never negative, so only the 255 bound filters the
                                // channel here.
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE >= 0) ) && Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE <= 255) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 780;
                                    // Field three is the song and field four is the artist. Field
                                    // two is not read.
                                    TPLAYINGSONG  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION2 + 1) ) ,  (int) ( ((STARTPOSITION3 - STARTPOSITION2) - 1) ) )  ) ; 
                                    __context__.SourceCodeLine = 781;
                                    TARTIST  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION3 + 1) ) ,  (int) ( ((STARTPOSITION4 - STARTPOSITION3) - 1) ) )  ) ; 
                                    __context__.SourceCodeLine = 782;
                                    // The text is stored whether or not the channel is active.
                                    UPDATESONGLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TPLAYINGSONG ), (CrestronString)( TARTIST )) ; 
                                    __context__.SourceCodeLine = 783;
                                    // STATUS is read from CHANNELS after UPDATESONGLIST, which
                                    // never changes it. The broadcast status is the one last set
                                    // by a channel or status record.
                                    SENDGLOBALUPDATE (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TPLAYINGSONG ), (CrestronString)( TARTIST ), (ushort)( CHANNELS[ RECORDCODE ].STATUS )) ; 
                                    }
                                
                                __context__.SourceCodeLine = 785;
                                
                                __context__.SourceCodeLine = 788;
                                break ; 
                                }
                            
                            // Code 4 is a status record for one channel.
                            case  (4) :
                            
                                {
                                __context__.SourceCodeLine = 792;
                                // A status record carries the channel number, the gate field and
                                // the status value, separated by two more carriage returns.
                                STARTPOSITION1 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 793;
                                STARTPOSITION2 = (ushort) ( Functions.Find( "\u000D" ,  TEMP , (int)( (STARTPOSITION1 + 1) ) ) ) ; 
                                __context__.SourceCodeLine = 794;
                                // The channel number comes from the first field after
                                // STARTPOSITION.
                                RECORDCODE = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((STARTPOSITION1 - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 795;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE >= 0) ) && Functions.TestForTrue ( Functions.BoolToInt (RECORDCODE <= 255) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 797;
                                    // A status record uses the same 256/1038 gate as a channel
                                    // record. When the gate passes, the shifted status updates the
                                    // lists but keeps the stored title and category.
                                    STATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION1 + 1) ) ,  (int) ( ((STARTPOSITION2 - STARTPOSITION1) - 1) ) ) ) ) ; 
                                    __context__.SourceCodeLine = 798;
                                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (STATUS == 256) ) || Functions.TestForTrue ( Functions.BoolToInt (STATUS == 1038) ) ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 800;
                                        // For example, a status field of "1" becomes 8. That keeps
                                        // the channel active and in FULLLIST, but
                                        // UPDATECHANNELSTATUS takes it out of the user list and
                                        // its category map and blanks its now-playing text.
                                        STATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION2 + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION2) - 1) ) ) ) << 3 ) ; 
                                        __context__.SourceCodeLine = 801;
                                        // Unlike the channel-record path, this path calls
                                        // UPDATECHANNELSTATUS, so the stored title and category
                                        // are kept.
                                        UPDATECHANNELSTATUS (  __context__ , (ushort)( RECORDCODE ), (ushort)STATUS) ;
                                        __context__.SourceCodeLine = 802;
                                        // Song and artist are re-sent from CHANNELS after
                                        // UPDATECHANNELSTATUS has run. If the new status made the
                                        // channel inactive or kept it out of the user list, they
                                        // are sent empty.
                                        SENDGLOBALUPDATE (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( CHANNELS[ RECORDCODE ].SONG__DOLLAR__ ), (CrestronString)( CHANNELS[ RECORDCODE ].ARTIST__DOLLAR__ ), (ushort)STATUS) ;
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 804;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATUS == 0))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 808;
                                            // A zero gate field leaves the switch without touching
                                            // the channel.
                                            break ; 
                                            }
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 812;
                                            // A nonzero gate other than the two accepted values
                                            // clears the channel in the same way as the reduced
                                            // path of a channel record.
                                            MAINCATEGORY = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 813;
                                            TTITLE  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 814;
                                            TSONG  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 815;
                                            TARTIST  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 816;
                                            // This uses the same collapse to 0 or 1 as the
                                            // channel-record path. Because this branch is reached
                                            // only when STATUS is nonzero, the status here is
                                            // always 1, which clears the channel.
                                            STATUS = (ushort) ( Functions.BoolToInt( Functions.TestForTrue ( STATUS ) && Functions.TestForTrue ( 255 ) ) ) ; 
                                            __context__.SourceCodeLine = 817;
                                            // With STATUS 1, the channel is cleared and removed
                                            // from both lists and from its map.
                                            UPDATECHANNELLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TTITLE ), (ushort)( MAINCATEGORY ), (ushort)STATUS) ;
                                            __context__.SourceCodeLine = 818;
                                            // Blanking song and artist keeps the cleared slot free
                                            // of now-playing text.
                                            UPDATESONGLIST (  __context__ , (ushort)( RECORDCODE ), (CrestronString)( TSONG ), (CrestronString)( TARTIST )) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                __context__.SourceCodeLine = 821;
                                break ; 
                                }
                            
                            case  (10) :
                            
                                {
                                __context__.SourceCodeLine = 825;
                                // Codes 10 to 15 pass the rest of the record, minus its last byte,
                                // straight to the tuned-channel and diagnostic outputs.
                                TUNEDCHANNELNAMEOUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 826;
                                break ; 
                                }
                            
                            case  (11) :
                            
                                {
                                __context__.SourceCodeLine = 830;
                                // Code 11 carries the tuned channel's category text.
                                TUNEDCHANNELCATEGORYOUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 831;
                                break ; 
                                }
                            
                            // Code 13 goes to the artist output, and code 12 below goes to the
                            // song output. The switch matches by value, so the order of the cases
                            // does not matter.
                            case  (13) :
                            
                                {
                                __context__.SourceCodeLine = 835;
                                TUNEDCHANNELARTISTOUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 836;
                                break ; 
                                }
                            
                            case  (12) :
                            
                                {
                                __context__.SourceCodeLine = 840;
                                // Code 12 carries the tuned channel's song text.
                                TUNEDCHANNELSONGOUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 841;
                                break ; 
                                }
                            
                            case  (14) :
                            
                                {
                                __context__.SourceCodeLine = 845;
                                // Code 14 carries the tuned channel number as text. It is passed
                                // on as it stands and is not read as hex.
                                TUNEDCHANNELNUMBEROUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 846;
                                break ; 
                                }
                            
                            case  (15) :
                            
                                {
                                __context__.SourceCodeLine = 850;
                                // Code 15 passes a diagnostic string through unchanged.
                                DIAGNOSTICSTRINGOUT__DOLLAR__  .UpdateValue ( Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 851;
                                break ; 
                                }
                            
                            case  (50) :
                            
                                {
                                __context__.SourceCodeLine = 855;
                                // Signal strength arrives as hex. For example, "4B" drives the
                                // analog output to 75.
                                SATSIGNALSTRENGTHOUT  .Value = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 856;
                                break ; 
                                }
                            case  (51) :
                            
                                {
                                __context__.SourceCodeLine = 860;
                                // Code 51 drives the second signal level, using the same hex
                                // decoding as code 50.
                                REPSIGNALSTRENGTHOUT  .Value = (ushort) ( HEXTOINT( __context__ , Functions.Mid ( TEMP ,  (int) ( (STARTPOSITION + 1) ) ,  (int) ( ((Functions.Length( TEMP ) - STARTPOSITION) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 861;
                                break ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 695;
                } 
            
            
            }
            
        /// <summary>
        /// Completes an armed preset save. It runs on each change of PRESETMODEFB and acts only
        /// when the feedback mode matches PRESETSAVETYPE. It then pulses the slot's feedback
        /// output, disarms the save and confirms to the panel that requested it.
        /// </summary>
        object PRESETMODEFB_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Each handler gets its execution context here. Any exception in the body goes to
                // ObjectCatchHandler, and ObjectFinallyHandler runs on every exit.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 872;
                // This handler acts only while a save is armed, meaning PRESETMODEOUT is nonzero
                // and a slot 1..20 is pending.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETMODEOUT  .Value > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 874;
                    // Slots outside 1..20 have no PRESETFB output, so the range is checked before
                    // indexing.
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (PRESETTOSAVE > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (PRESETTOSAVE <= 20) ) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 876;
                        // The feedback mode must match the armed type (1 or 2). A mismatched
                        // feedback leaves the save pending.
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (PRESETSAVETYPE == 1) ) && Functions.TestForTrue ( Functions.BoolToInt (PRESETMODEFB  .UshortValue == 1) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (PRESETSAVETYPE == 2) ) && Functions.TestForTrue ( Functions.BoolToInt (PRESETMODEFB  .UshortValue == 2) ) ) ) ) ) ) 
                            { 
                            __context__.SourceCodeLine = 878;
                            // Setting the output high then low in one pass pulses the slot's
                            // feedback output.
                            PRESETFB [ PRESETTOSAVE ]  .Value = (ushort) ( 1 ) ; 
                            // The slot is pulsed before the pending state is cleared, because
                            // PRESETTOSAVE still names the slot at this point.
                            __context__.SourceCodeLine = 879;
                            PRESETFB [ PRESETTOSAVE ]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 880;
                            // PRESETMODEOUT returns to 0 in the same pass, so later PRESETMODEFB
                            // changes fail the first test until another save is armed.
                            PRESETMODEOUT  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 881;
                            // PRESETTOSAVE returns to 0, so a further feedback change cannot pulse
                            // the slot again.
                            PRESETTOSAVE = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 882;
                            // The confirmation line goes to the connection that asked for the
                            // save. The stored id is cleared only after it has been sent.
                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|10\u000D", (ushort)REQUESTIDSAVINGPRESET) ; 
                            __context__.SourceCodeLine = 883;
                            REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 884;
                            // Clearing the type, together with PRESETTOSAVE and PRESETMODEOUT
                            // above, returns the handshake to idle.
                            PRESETSAVETYPE = (ushort) ( 0 ) ; 
                            } 
                        
                        } 
                    
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Answers panel requests. Each line carries a connection id and a request type. Paged types
    /// return rows from categories, the user list, the full list, a category's channels or the
    /// presets, followed by a closing line. Other types return counts, report a list position, tune
    /// NEWCHANNEL, pulse preset feedback or arm a preset save. Unknown types are consumed without a
    /// reply.
    /// </summary>
    object GUIDEREQUEST__DOLLAR___OnChange_1 ( Object __EventInfo__ )
    
        { 
        ushort LPOS = 0;
        ushort LRECNUM = 0;
        ushort LPIPE4 = 0;
        ushort LPIPE1 = 0;
        ushort LPIPE2 = 0;
        ushort LPIPE3 = 0;
        ushort LCONNECTNUMBER = 0;
        ushort LROWCOUNT = 0;
        ushort LFIRSTINDEX = 0;
        ushort LRESPONSETYPE = 0;
        ushort LCATEGORYNUMBER = 0;
        ushort LLISTINDEX = 0;
        
        CrestronString LMSGREQUEST;
        // LMSGREQUEST holds one request line of up to 255 bytes.
        LMSGREQUEST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        
        
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 911;
            // Requests are served only while power feedback is on and the tuner is not still
            // powering on. Requests arriving otherwise stay in GUIDEREQUEST$ until a later change
            // finds the module ready.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (SEMAPHORE2 == 0) ) && Functions.TestForTrue ( Functions.BoolToInt (POWERONFB  .Value == 1) ) ) ) && Functions.TestForTrue ( Functions.BoolToInt (POWERINGONFB  .Value == 0) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 913;
                // SEMAPHORE2 keeps a second change event from running this loop concurrently. An
                // event that arrives while the flag is set returns at once, and its text stays
                // buffered for the running loop to drain.
                SEMAPHORE2 = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 914;
                // Each pass of the loop handles one complete line, so a burst of requests is
                // drained in arrival order.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "\u000D" ,  GUIDEREQUEST__DOLLAR__ ) > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 916;
                    // A request is one line ending in a carriage return. Its fields are separated
                    // by '|' as: connection id | request type | count | first position | category.
                    // Missing separators make Find return 0, and the Mid lengths then misalign.
                    LMSGREQUEST  .UpdateValue ( Functions.Remove ( "\u000D" ,  GUIDEREQUEST__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 917;
                    // LPIPE1 to LPIPE4 are the positions of the first four separators. For
                    // example, "7|24|5|1|" followed by a carriage return gives 2, 5, 7 and 9.
                    LPIPE1 = (ushort) ( Functions.Find( "|" ,  LMSGREQUEST ) ) ; 
                    __context__.SourceCodeLine = 918;
                    LPIPE2 = (ushort) ( Functions.Find( "|" ,  LMSGREQUEST , (int)( (LPIPE1 + 1) ) ) ) ; 
                    __context__.SourceCodeLine = 919;
                    LPIPE3 = (ushort) ( Functions.Find( "|" ,  LMSGREQUEST , (int)( (LPIPE2 + 1) ) ) ) ; 
                    __context__.SourceCodeLine = 920;
                    LPIPE4 = (ushort) ( Functions.Find( "|" ,  LMSGREQUEST , (int)( (LPIPE3 + 1) ) ) ) ; 
                    __context__.SourceCodeLine = 921;
                    // Atoi reads the leading digits of the whole line, which gives the first
                    // field, the panel connection id. That id is echoed at the start of every
                    // reply line.
                    LCONNECTNUMBER = (ushort) ( Functions.Atoi( LMSGREQUEST ) ) ; 
                    __context__.SourceCodeLine = 922;
                    // The type lies between the first two separators. In the example, Mid(3, 2) is
                    // "24".
                    LRESPONSETYPE = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE1 + 1) ) ,  (int) ( ((LPIPE2 - LPIPE1) - 1) ) ) ) ) ; 
                    __context__.SourceCodeLine = 923;
                    // Type 21 pages through CATEGORIES in stored order, which is ascending
                    // category number.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 21))  ) ) 
                        { 
                        __context__.SourceCodeLine = 925;
                        // In the paged requests, the third field (LROWCOUNT) is the
                        // number of rows to return, and the fourth field (LFIRSTINDEX) is the
                        // 1-based list position to start from.
                        LROWCOUNT = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                        __context__.SourceCodeLine = 926;
                        // In the example, the count is Mid(6, 1) = "5" and the first position is
                        // Mid(8, 1) = "1".
                        LFIRSTINDEX = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE3 + 1) ) ,  (int) ( ((LPIPE4 - LPIPE3) - 1) ) ) ) ) ; 
                        __context__.SourceCodeLine = 927;
                        // LRECNUM counts the rows sent, real and placeholder alike, and numbers
                        // them from 1.
                        LRECNUM = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 928;
                        // If the start position is past the end of the list, no real rows are
                        // sent, and every requested row is padded below.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LFIRSTINDEX <= TOTALCATEGORIESSTORED))  ) ) 
                            { 
                            __context__.SourceCodeLine = 930;
                            ushort __FN_FORSTART_VAL__1 = (ushort) ( LFIRSTINDEX ) ;
                            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
                            int __FN_FORSTEP_VAL__1 = (int)1; 
                            // Rows are sent from the first position toward the end of the stored
                            // list.
                            for ( LPOS  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__1) && (LPOS  <= __FN_FOREND_VAL__1) ) : ( (LPOS  <= __FN_FORSTART_VAL__1) && (LPOS  >= __FN_FOREND_VAL__1) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__1) 
                                { 
                                __context__.SourceCodeLine = 932;
                                LRECNUM = (ushort) ( (LRECNUM + 1) ) ; 
                                __context__.SourceCodeLine = 933;
                                // A category row holds the connection, the type, an empty field,
                                // the row number, the category number and the name, followed by
                                // four empty fields. For example, "7|21||1|3|Rock||||".
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}|{4}||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)LRECNUM, (short)CATEGORIES[ LPOS ].CATNUMBER, CATEGORIES [ LPOS ] . CATNAME__DOLLAR__ ) ; 
                                __context__.SourceCodeLine = 934;
                                // The loop stops once the requested number of rows has been sent.
                                // For example, start 5 and count 3 on a 10-entry list sends
                                // entries 5, 6 and 7 as rows 1..3.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM >= LROWCOUNT))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 935;
                                    break ; 
                                    }
                                
                                __context__.SourceCodeLine = 930;
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 938;
                        // When the list runs out early, the remaining rows are filled with
                        // placeholders carrying 256, so the panel always receives exactly the
                        // count it asked for. For example, start 9 and count 3 on a 10-entry list
                        // sends two real rows and one placeholder.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM < LROWCOUNT))  ) ) 
                            { 
                            __context__.SourceCodeLine = 940;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( (LRECNUM + 1) ) ;
                            ushort __FN_FOREND_VAL__2 = (ushort)LROWCOUNT; 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            for ( LPOS  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__2) && (LPOS  <= __FN_FOREND_VAL__2) ) : ( (LPOS  <= __FN_FORSTART_VAL__2) && (LPOS  >= __FN_FOREND_VAL__2) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__2) 
                                { 
                                __context__.SourceCodeLine = 942;
                                // Placeholder rows continue the numbering from LRECNUM + 1 and
                                // carry 256 in the category-number field. For example,
                                // "7|21||3|256|||||".
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}|||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)LPOS, (short)256) ; 
                                __context__.SourceCodeLine = 940;
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 946;
                        // Each paged reply ends with a closing line whose code depends on the
                        // list: 52 for categories, 50 for the user list, 51 for the full list, 53
                        // for a category's channels, and 54 for presets.
                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\u000D", (ushort)LCONNECTNUMBER, (short)52) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 948;
                        // Type 24 pages through USERLIST, with the same count and start fields as
                        // type 21.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 24))  ) ) 
                            { 
                            __context__.SourceCodeLine = 950;
                            LROWCOUNT = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                            __context__.SourceCodeLine = 951;
                            LFIRSTINDEX = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE3 + 1) ) ,  (int) ( ((LPIPE4 - LPIPE3) - 1) ) ) ) ) ; 
                            __context__.SourceCodeLine = 953;
                            LRECNUM = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 954;
                            // A start beyond USERLISTTOTALCHANNELS goes straight to the
                            // placeholders.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LFIRSTINDEX <= USERLISTTOTALCHANNELS))  ) ) 
                                { 
                                __context__.SourceCodeLine = 956;
                                ushort __FN_FORSTART_VAL__3 = (ushort) ( LFIRSTINDEX ) ;
                                ushort __FN_FOREND_VAL__3 = (ushort)USERLISTTOTALCHANNELS; 
                                int __FN_FORSTEP_VAL__3 = (int)1; 
                                for ( LPOS  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__3) && (LPOS  <= __FN_FOREND_VAL__3) ) : ( (LPOS  <= __FN_FORSTART_VAL__3) && (LPOS  >= __FN_FOREND_VAL__3) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__3) 
                                    { 
                                    __context__.SourceCodeLine = 958;
                                    LRECNUM = (ushort) ( (LRECNUM + 1) ) ; 
                                    // For example, a user-list row could read
                                    // "7|24|8|1|20|Rock|Title|Artist|Song|" for channel 20, with
                                    // status 8, as row 1.
                                    __context__.SourceCodeLine = 959;
                                    // Channel rows carry status, row number, channel number,
                                    // category name, title, artist and song. The category name is
                                    // looked up by number on every row.
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)CHANNELS[USERLIST[ LPOS ] ].STATUS, (short)LRECNUM, (short)USERLIST[ LPOS ]
                                        , GETCATEGORYNAMEFROMNUMBER (  __context__ , (ushort)( CHANNELS[USERLIST[ LPOS ] ].MAINCATEGORY ))
                                        , CHANNELS [ USERLIST[ LPOS ] ] . TITLE__DOLLAR__ , CHANNELS [ USERLIST[ LPOS ] ] . ARTIST__DOLLAR__ , CHANNELS [ USERLIST[ LPOS ] ] . SONG__DOLLAR__ ) ; 
                                    __context__.SourceCodeLine = 961;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM >= LROWCOUNT))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 962;
                                        break ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 956;
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 966;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM < LROWCOUNT))  ) ) 
                                { 
                                __context__.SourceCodeLine = 968;
                                ushort __FN_FORSTART_VAL__4 = (ushort) ( (LRECNUM + 1) ) ;
                                ushort __FN_FOREND_VAL__4 = (ushort)LROWCOUNT; 
                                int __FN_FORSTEP_VAL__4 = (int)1; 
                                for ( LPOS  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__4) && (LPOS  <= __FN_FOREND_VAL__4) ) : ( (LPOS  <= __FN_FORSTART_VAL__4) && (LPOS  >= __FN_FOREND_VAL__4) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__4) 
                                    { 
                                    __context__.SourceCodeLine = 970;
                                    // Channel placeholders put 0 in the status field, then the row
                                    // number, and then 256 as the channel number, for example
                                    // "7|24|0|3|256|||||".
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LPOS, (short)256) ; 
                                    __context__.SourceCodeLine = 968;
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 974;
                            // The closing line for the user list holds the connection id and 50,
                            // for example "7|50".
                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\u000D", (ushort)LCONNECTNUMBER, (short)50) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 976;
                            // Type 23 works like type 24 but reads FULLLIST, so it includes
                            // channels that are kept out of the user list.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 23))  ) ) 
                                { 
                                __context__.SourceCodeLine = 978;
                                LROWCOUNT = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 979;
                                LFIRSTINDEX = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE3 + 1) ) ,  (int) ( ((LPIPE4 - LPIPE3) - 1) ) ) ) ) ; 
                                __context__.SourceCodeLine = 981;
                                LRECNUM = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 982;
                                // The start position is checked against the full-list count.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LFIRSTINDEX <= FULLLISTTOTALCHANNELS))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 984;
                                    ushort __FN_FORSTART_VAL__5 = (ushort) ( LFIRSTINDEX ) ;
                                    ushort __FN_FOREND_VAL__5 = (ushort)FULLLISTTOTALCHANNELS; 
                                    int __FN_FORSTEP_VAL__5 = (int)1; 
                                    for ( LPOS  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__5) && (LPOS  <= __FN_FOREND_VAL__5) ) : ( (LPOS  <= __FN_FORSTART_VAL__5) && (LPOS  >= __FN_FOREND_VAL__5) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__5) 
                                        { 
                                        __context__.SourceCodeLine = 986;
                                        LRECNUM = (ushort) ( (LRECNUM + 1) ) ; 
                                        __context__.SourceCodeLine = 987;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)CHANNELS[FULLLIST[ LPOS ] ].STATUS, (short)LRECNUM, (short)FULLLIST[ LPOS ]
                                            , GETCATEGORYNAMEFROMNUMBER (  __context__ , (ushort)( CHANNELS[FULLLIST[ LPOS ] ].MAINCATEGORY ))
                                            , CHANNELS [ FULLLIST[ LPOS ] ] . TITLE__DOLLAR__ , CHANNELS [ FULLLIST[ LPOS ] ] . ARTIST__DOLLAR__ , CHANNELS [ FULLLIST[ LPOS ] ] . SONG__DOLLAR__ ) ; 
                                        __context__.SourceCodeLine = 989;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM >= LROWCOUNT))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 990;
                                            break ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 984;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 994;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM < LROWCOUNT))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 996;
                                    ushort __FN_FORSTART_VAL__6 = (ushort) ( (LRECNUM + 1) ) ;
                                    ushort __FN_FOREND_VAL__6 = (ushort)LROWCOUNT; 
                                    int __FN_FORSTEP_VAL__6 = (int)1; 
                                    for ( LPOS  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__6) && (LPOS  <= __FN_FOREND_VAL__6) ) : ( (LPOS  <= __FN_FORSTART_VAL__6) && (LPOS  >= __FN_FOREND_VAL__6) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__6) 
                                        { 
                                        __context__.SourceCodeLine = 998;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LPOS, (short)256) ; 
                                        __context__.SourceCodeLine = 996;
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1002;
                                // Closing code 51 marks the end of a full-list page.
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\u000D", (ushort)LCONNECTNUMBER, (short)51) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1004;
                                // Type 25 adds a fifth field, the category number, which runs from
                                // the last separator to the end of the line.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 25))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1006;
                                    LROWCOUNT = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1007;
                                    LFIRSTINDEX = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE3 + 1) ) ,  (int) ( ((LPIPE4 - LPIPE3) - 1) ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1008;
                                    // The length leaves out the trailing carriage return. For
                                    // example, "7|25|10|1|3" followed by a carriage return gives
                                    // Mid(11, 12 - 10 - 1) = "3".
                                    LCATEGORYNUMBER = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE4 + 1) ) ,  (int) ( ((Functions.Length( LMSGREQUEST ) - LPIPE4) - 1) ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1009;
                                    LRECNUM = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 1010;
                                    // The category bound is checked before CATEGORYMAP.TOTAL is
                                    // indexed. Category 0 passes this test but its map is never
                                    // filled, so it yields placeholders only.
                                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER <= 31) ) && Functions.TestForTrue ( Functions.BoolToInt (LFIRSTINDEX <= CATEGORYMAP.TOTAL[ LCATEGORYNUMBER ]) ) ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1012;
                                        ushort __FN_FORSTART_VAL__7 = (ushort) ( LFIRSTINDEX ) ;
                                        ushort __FN_FOREND_VAL__7 = (ushort)CATEGORYMAP.TOTAL[ LCATEGORYNUMBER ]; 
                                        int __FN_FORSTEP_VAL__7 = (int)1; 
                                        // Rows come from MAP[category, start..TOTAL[category]].
                                        for ( LPOS  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__7) && (LPOS  <= __FN_FOREND_VAL__7) ) : ( (LPOS  <= __FN_FORSTART_VAL__7) && (LPOS  >= __FN_FOREND_VAL__7) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__7) 
                                            { 
                                            __context__.SourceCodeLine = 1014;
                                            LRECNUM = (ushort) ( (LRECNUM + 1) ) ; 
                                            // The channel number in each row is read from CHANNELS
                                            // through the map entry, instead of being taken from
                                            // the map directly.
                                            __context__.SourceCodeLine = 1015;
                                            // Rows here are read through the per-category map,
                                            // which holds channel numbers in ascending order.
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)CHANNELS[CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ].STATUS, (short)LRECNUM, (short)CHANNELS[CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ].NUMBER
                                                , GETCATEGORYNAMEFROMNUMBER (  __context__ , (ushort)( CHANNELS[CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ].MAINCATEGORY ))
                                                , CHANNELS [ CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ] . TITLE__DOLLAR__ , CHANNELS [ CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ] . ARTIST__DOLLAR__ , CHANNELS [ CATEGORYMAP.MAP[ LCATEGORYNUMBER, LPOS ] ] . SONG__DOLLAR__ ) ; 
                                            __context__.SourceCodeLine = 1016;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM >= LROWCOUNT))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 1017;
                                                break ; 
                                                }
                                            
                                            __context__.SourceCodeLine = 1012;
                                            } 
                                        
                                        } 
                                    
                                    __context__.SourceCodeLine = 1020;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM < LROWCOUNT))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1022;
                                        ushort __FN_FORSTART_VAL__8 = (ushort) ( (LRECNUM + 1) ) ;
                                        ushort __FN_FOREND_VAL__8 = (ushort)LROWCOUNT; 
                                        int __FN_FORSTEP_VAL__8 = (int)1; 
                                        for ( LPOS  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__8) && (LPOS  <= __FN_FOREND_VAL__8) ) : ( (LPOS  <= __FN_FORSTART_VAL__8) && (LPOS  >= __FN_FOREND_VAL__8) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__8) 
                                            { 
                                            __context__.SourceCodeLine = 1024;
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LPOS, (short)256) ; 
                                            __context__.SourceCodeLine = 1022;
                                            } 
                                        
                                        } 
                                    
                                    __context__.SourceCodeLine = 1028;
                                    // Closing code 53 ends a category page.
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\u000D", (ushort)LCONNECTNUMBER, (short)53) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1030;
                                    // Type 22 pages through the 20 preset slots and reads each
                                    // slot's channel number from PRESETIN.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 22))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1032;
                                        LROWCOUNT = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1033;
                                        LFIRSTINDEX = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE3 + 1) ) ,  (int) ( ((LPIPE4 - LPIPE3) - 1) ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1034;
                                        LRECNUM = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 1035;
                                        // The preset list always has 20 slots, so paging is
                                        // bounded by 20 rather than by a stored total.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LFIRSTINDEX <= 20))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1037;
                                            ushort __FN_FORSTART_VAL__9 = (ushort) ( LFIRSTINDEX ) ;
                                            ushort __FN_FOREND_VAL__9 = (ushort) ( 20 ) ;
                                            int __FN_FORSTEP_VAL__9 = (int)1; 
                                            // The loop stops at slot 20 or at the requested count,
                                            // whichever comes first.
                                            for ( LPOS  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__9) && (LPOS  <= __FN_FOREND_VAL__9) ) : ( (LPOS  <= __FN_FORSTART_VAL__9) && (LPOS  >= __FN_FOREND_VAL__9) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__9) 
                                                { 
                                                __context__.SourceCodeLine = 1039;
                                                LRECNUM = (ushort) ( (LRECNUM + 1) ) ; 
                                                __context__.SourceCodeLine = 1040;
                                                // A preset holding channel 0 is reported as "Preset
                                                // n" with channel 0, so an unset slot still shows a
                                                // label.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETIN[ LPOS ].UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1041;
                                                    // The row number is LRECNUM, but the label uses the
                                                    // slot. For example, a page starting at slot 5 sends
                                                    // "7|22|0|1|0||Preset 5|||" as its first row when
                                                    // that slot is unset.
                                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Preset {5:d}|||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LRECNUM, (short)0, (short)LPOS) ; 
                                                    }
                                                    
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1044;
                                                    // A preset whose channel has no stored title is
                                                    // reported as "Off Air". The channel number is taken
                                                    // from CHANNELS, so it is 0 for a cleared channel.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHANNELS[ PRESETIN[ LPOS ].UshortValue ].TITLE__DOLLAR__ == ""))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1045;
                                                        // The Off Air row sends status 0 and puts the label
                                                        // where a title would go.
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Off Air|||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LRECNUM, (short)CHANNELS[ PRESETIN[ LPOS ].UshortValue ].NUMBER) ; 
                                                        }
                                                        
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1048;
                                                        // A preset channel with a title gets the same row
                                                        // layout as the channel lists.
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)CHANNELS[PRESETIN[ LPOS ].UshortValue ].STATUS, (short)LRECNUM, (short)CHANNELS[PRESETIN[ LPOS ].UshortValue ].NUMBER
                                                            , GETCATEGORYNAMEFROMNUMBER (  __context__ , (ushort)( CHANNELS[PRESETIN[ LPOS ].UshortValue ].MAINCATEGORY ))
                                                            , CHANNELS [ PRESETIN[ LPOS ].UshortValue ] . TITLE__DOLLAR__ , CHANNELS [ PRESETIN[ LPOS ].UshortValue ] . ARTIST__DOLLAR__ , CHANNELS [ PRESETIN[ LPOS ].UshortValue ] . SONG__DOLLAR__ ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                __context__.SourceCodeLine = 1051;
                                                // The count test runs after each row, including the
                                                // label rows for unset presets.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM >= LROWCOUNT))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1052;
                                                    break ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1037;
                                                } 
                                            
                                            } 
                                        
                                        __context__.SourceCodeLine = 1055;
                                        // Padding uses the same channel placeholder as the other
                                        // channel lists.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRECNUM < LROWCOUNT))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1057;
                                            ushort __FN_FORSTART_VAL__10 = (ushort) ( (LRECNUM + 1) ) ;
                                            ushort __FN_FOREND_VAL__10 = (ushort)LROWCOUNT; 
                                            int __FN_FORSTEP_VAL__10 = (int)1; 
                                            for ( LPOS  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (LPOS  >= __FN_FORSTART_VAL__10) && (LPOS  <= __FN_FOREND_VAL__10) ) : ( (LPOS  <= __FN_FORSTART_VAL__10) && (LPOS  >= __FN_FOREND_VAL__10) ) ; LPOS  += (ushort)__FN_FORSTEP_VAL__10) 
                                                { 
                                                __context__.SourceCodeLine = 1059;
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|||||\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (ushort)0, (short)LPOS, (short)256) ; 
                                                __context__.SourceCodeLine = 1057;
                                                } 
                                            
                                            } 
                                        
                                        __context__.SourceCodeLine = 1063;
                                        // Closing code 54 ends a preset page.
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\u000D", (ushort)LCONNECTNUMBER, (short)54) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1065;
                                        // Types 31 and 32 reply with a single count line and no
                                        // closing line, for example "7|31|12".
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 31))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1067;
                                            // Count replies: 31 returns the number of stored
                                            // categories, and 32 returns the fixed preset count of
                                            // 20.
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)TOTALCATEGORIESSTORED) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1069;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 32))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1071;
                                                // The preset count is fixed, so this reply is the
                                                // connection id, 32 and 20.
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)20) ; 
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1073;
                                                // Type 34 reports the user-list count and where
                                                // CURRENTCHANNEL sits in USERLIST.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 34))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1075;
                                                    // The reply gives the list size and the 1-based
                                                    // position of CURRENTCHANNEL in that list. An
                                                    // unlisted channel reports position 1, so the panel
                                                    // always has a valid row to scroll to.
                                                    LLISTINDEX = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , (ushort)( CURRENTCHANNEL.UshortValue ), (ushort)( USERLISTTOTALCHANNELS ), USERLIST ) ) ; 
                                                    __context__.SourceCodeLine = 1076;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LLISTINDEX == 0))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1077;
                                                        LLISTINDEX = (ushort) ( 1 ) ; 
                                                        }
                                                    
                                                    __context__.SourceCodeLine = 1078;
                                                    // For example, 12 user channels with the current
                                                    // channel third gives "7|34|12|3".
                                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)USERLISTTOTALCHANNELS, (short)LLISTINDEX) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1080;
                                                    // Type 33 does the same against FULLLIST.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 33))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1082;
                                                        // The full-list position uses the same fallback to 1
                                                        // when the current channel is not listed.
                                                        LLISTINDEX = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , (ushort)( CURRENTCHANNEL.UshortValue ), (ushort)( FULLLISTTOTALCHANNELS ), FULLLIST ) ) ; 
                                                        __context__.SourceCodeLine = 1083;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LLISTINDEX == 0))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1084;
                                                            LLISTINDEX = (ushort) ( 1 ) ; 
                                                            }
                                                        
                                                        __context__.SourceCodeLine = 1085;
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)FULLLISTTOTALCHANNELS, (short)LLISTINDEX) ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1087;
                                                        // Type 35 takes a category number from the third
                                                        // field and replies with that category's channel
                                                        // count and name.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 35))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1089;
                                                            // The category number here is read as decimal by
                                                            // Atoi, unlike the hex category numbers in the feed.
                                                            LCATEGORYNUMBER = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1090;
                                                            // Categories above 31 get no reply at all, not even
                                                            // an error line.
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LCATEGORYNUMBER <= 31))  ) ) 
                                                                {
                                                                // For example, category 3 holding four channels and
                                                                // named Rock gives "7|35|4|Rock".
                                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}\u000D", (ushort)LCONNECTNUMBER, (short)LRESPONSETYPE, (short)CATEGORYMAP.TOTAL[ LCATEGORYNUMBER ], GETCATEGORYNAMEFROMNUMBER (  __context__ , (ushort)( LCATEGORYNUMBER ))
                                                                    ) ; 
                                                                }
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1092;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 41))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 1094;
                                                                // Requests 41 and 36 both drive NEWCHANNEL directly
                                                                // from the third field. The value is not checked
                                                                // against the channel lists.
                                                                NEWCHANNEL  .Value = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1096;
                                                                // Type 44 reuses LCATEGORYNUMBER to hold a preset
                                                                // slot taken from the third field.
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 44))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 1098;
                                                                    LCATEGORYNUMBER = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                                    __context__.SourceCodeLine = 1099;
                                                                    // Request 44 pulses the preset feedback for slots
                                                                    // 1..20. Other values are ignored.
                                                                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER <= 20) ) ) ) ) 
                                                                        { 
                                                                        // The output is raised and lowered in one pass,
                                                                        // which pulses that slot.
                                                                        PRESETFB [ LCATEGORYNUMBER ]  .Value = (ushort) ( 1 ) ; 
                                                                        __context__.SourceCodeLine = 1100;
                                                                        PRESETFB [ LCATEGORYNUMBER ]  .Value = (ushort) ( 0 ) ; 
                                                                        } 
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 1102;
                                                                    // Type 42 arms a save of type 1.
                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 42))  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 1104;
                                                                        // PRESETSAVETYPE is set before the slot is
                                                                        // validated, so an out-of-range slot still changes
                                                                        // the save type while leaving any pending save slot
                                                                        // in place.
                                                                        PRESETSAVETYPE = (ushort) ( 1 ) ; 
                                                                        __context__.SourceCodeLine = 1105;
                                                                        // The slot number comes from the third field.
                                                                        LCATEGORYNUMBER = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                                        __context__.SourceCodeLine = 1106;
                                                                        // Only a slot of 1..20 arms the save. Any other
                                                                        // value leaves PRESETTOSAVE and PRESETMODEOUT as
                                                                        // they were.
                                                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER <= 20) ) ) ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 1108;
                                                                            PRESETTOSAVE = (ushort) ( LCATEGORYNUMBER ) ; 
                                                                            __context__.SourceCodeLine = 1109;
                                                                            // The requesting connection is stored, so the
                                                                            // confirmation in the PRESETMODEFB handler goes back
                                                                            // to this panel.
                                                                            REQUESTIDSAVINGPRESET = (ushort) ( LCONNECTNUMBER ) ; 
                                                                            __context__.SourceCodeLine = 1110;
                                                                            // Arming a save raises PRESETMODEOUT to the save
                                                                            // type. The save completes only when PRESETMODEFB
                                                                            // reports the same mode back.
                                                                            PRESETMODEOUT  .Value = (ushort) ( 1 ) ; 
                                                                            } 
                                                                        
                                                                        } 
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 1113;
                                                                        // Type 43 arms a save in the same way as type 42,
                                                                        // using type and mode 2.
                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 43))  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 1115;
                                                                            PRESETSAVETYPE = (ushort) ( 2 ) ; 
                                                                            __context__.SourceCodeLine = 1116;
                                                                            LCATEGORYNUMBER = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                                            __context__.SourceCodeLine = 1117;
                                                                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER > 0) ) && Functions.TestForTrue ( Functions.BoolToInt (LCATEGORYNUMBER <= 20) ) ) ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 1119;
                                                                                PRESETTOSAVE = (ushort) ( LCATEGORYNUMBER ) ; 
                                                                                __context__.SourceCodeLine = 1120;
                                                                                REQUESTIDSAVINGPRESET = (ushort) ( LCONNECTNUMBER ) ; 
                                                                                __context__.SourceCodeLine = 1121;
                                                                                // The save now waits for PRESETMODEFB to report 2.
                                                                                PRESETMODEOUT  .Value = (ushort) ( 2 ) ; 
                                                                                } 
                                                                            
                                                                            } 
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 1124;
                                                                            // Type 36 tunes in the same way as type 41.
                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LRESPONSETYPE == 36))  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 1126;
                                                                                NEWCHANNEL  .Value = (ushort) ( Functions.Atoi( Functions.Mid ( LMSGREQUEST ,  (int) ( (LPIPE2 + 1) ) ,  (int) ( ((LPIPE3 - LPIPE2) - 1) ) ) ) ) ; 
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 914;
                    } 
                
                __context__.SourceCodeLine = 1129;
                // SEMAPHORE2 is cleared once the buffer holds no complete line.
                SEMAPHORE2 = (ushort) ( 0 ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Selects the push framing: a record must start with byte 1, and its code is read from bytes 5 and
/// 6. Records already in GUIDEINFO$ are parsed with whichever framing is set when PROCESS reaches
/// them.
/// </summary>
object CONCATENATESTRINGS_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1135;
        // Push and release select one of two record framings for PROCESS: which first byte marks a
        // record, and where its two-digit code starts. FunctionMain starts with the release
        // setting.
        HEADER = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1136;
        OFFSET = (ushort) ( 5 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Restores the release framing, where the first byte is 2 and the code sits at bytes 2 and 3.
/// These are the same values FunctionMain sets.
/// </summary>
object CONCATENATESTRINGS_OnRelease_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1141;
        HEADER = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 1142;
        OFFSET = (ushort) ( 2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Handles each change of GUIDEINFO$ by running PROCESS under SEMAPHORE.
/// </summary>
object GUIDEINFO__DOLLAR___OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1147;
        // SEMAPHORE keeps PROCESS from running twice at once. A change event that arrives while it
        // is set does nothing, and its data waits in GUIDEINFO$ for the running loop or the next
        // event.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 1149;
            // The flag is set before PROCESS starts, so any change event during the run finds it
            // set.
            SEMAPHORE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1150;
            PROCESS (  __context__  ) ; 
            __context__.SourceCodeLine = 1151;
            SEMAPHORE = (ushort) ( 0 ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints the stored category list to the console, one number and name per line, so the data
/// delivered by the feed can be checked.
/// </summary>
object SHOWCATLIST_OnPush_5 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1159;
        // The header line gives TOTALCATEGORIESSTORED before the entries.
        Print( "Category List Total = {0:d}\r\n" , (short)TOTALCATEGORIESSTORED) ; 
        __context__.SourceCodeLine = 1160;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1162;
            // Only positions 1..TOTALCATEGORIESSTORED are printed, so stale copies beyond the
            // count do not appear.
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORIES[ I ] . CATNUMBER, CATEGORIES [ I ] . CATNAME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1160;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints FULLLIST with each channel's status, category and title. The d3 format pads number and
/// status to at least three digits.
/// </summary>
object SHOWCHANNELLIST_OnPush_6 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1172;
        Print( "Channel List Total = {0:d}\r\n" , (short)FULLLISTTOTALCHANNELS) ; 
        __context__.SourceCodeLine = 1173;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( FULLLISTTOTALCHANNELS ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1175;
            // Each line reads the channel number from FULLLIST and the other fields from the
            // CHANNELS slot it indexes.
            Print( "Number = {0:d3}, Status = {1:d3}, Category = {2:d}, Name = {3}\r\n" , (short)FULLLIST[ I ] , (short)CHANNELS[ FULLLIST[ I ] ] . STATUS, (short)CHANNELS[ FULLLIST[ I ] ] . MAINCATEGORY, CHANNELS [ FULLLIST[ I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1173;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints the map for the category given by the analog input's value: first the count, then each
/// channel number with its title.
/// </summary>
object SHOWCATEGORYCHANNELS_OnChange_7 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1186;
        // The analog value indexes CATEGORYMAP.TOTAL directly.
        Print( "Category {0:d} Total = {1:d}\r\n" , (short)SHOWCATEGORYCHANNELS  .UshortValue, (short)CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ]) ; 
        __context__.SourceCodeLine = 1187;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ] ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1189;
            // Titles come from CHANNELS at the mapped channel number.
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] , CHANNELS [ CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1187;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Builds FOCUSLIST$ from the preset inputs each time GENERATEFOCUSLIST is pushed.
/// </summary>
object GENERATEFOCUSLIST_OnPush_8 ( Object __EventInfo__ )

    { 
    
    CrestronString TSTRING;
    // TSTRING holds up to 50 characters. The two leading bytes plus 20 preset bytes need at most
    // 22.
    TSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
    
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1204;
        // The focus list is framed as byte 2, then byte 160, then one byte per nonzero preset
        // channel in preset order, then byte 3. Empty presets are skipped, so positions in the
        // string do not match preset slots.
        MakeString ( TSTRING , "{0}{1}", Functions.Chr( 2 ), Functions.Chr( 160 )) ; 
        __context__.SourceCodeLine = 1205;
        
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 20 ) ;
        int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1207;
            // A preset value of 0 adds nothing, so unset slots leave no byte in the string.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETIN[ I ].UshortValue != 0))  ) ) 
                { 
                __context__.SourceCodeLine = 1208;
                // Each pass rebuilds TSTRING with one more byte, the preset's channel number as a
                // character.
                MakeString ( TSTRING , "{0}{1}", TSTRING , Functions.Chr( (int)( PRESETIN[ I ].UshortValue ) )) ; 
                } 
            
            __context__.SourceCodeLine = 1205;
            } 
        
        __context__.SourceCodeLine = 1210;
        // Byte 3 closes the frame as the frame is written to the output.
        MakeString ( FOCUSLIST__DOLLAR__ , "{0}{1}", TSTRING , Functions.Chr( 3 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Resets the module's tables and flags. The list counts FULLLISTTOTALCHANNELS and
/// USERLISTTOTALCHANNELS are not set here and rely on their field initializers of 0.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort I = 0;
    ushort J = 0;
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 1218;
        // HEADER and OFFSET start in the same state as a CONCATENATESTRINGS release.
        HEADER = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 1219;
        OFFSET = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 1220;
        // Both semaphores start clear, so the first feed and request events can run.
        SEMAPHORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1221;
        SEMAPHORE2 = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1222;
        // The category count returns to 0, so the sorted list starts empty.
        TOTALCATEGORIESSTORED = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1223;
        // Any armed preset save is dropped.
        PRESETTOSAVE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1224;
        REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1225;
        // These reset the 1-based ranges the rest of the module reads. Index 0 of each array is
        // allocated but not reset here.
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 31 ) ;
        int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1227;
            // Category slots 1..31 are blanked.
            CATEGORIES [ I ] . CATNUMBER = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1228;
            CATEGORIES [ I ] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1225;
            } 
        
        __context__.SourceCodeLine = 1230;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort) ( 255 ) ;
        int __FN_FORSTEP_VAL__2 = (int)( 1 ) ;
        // Slots 1 to 255 lose their text, category and status. NUMBER is not written here.
        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 1232;
            CHANNELS [ I ] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1233;
            CHANNELS [ I ] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1234;
            CHANNELS [ I ] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1235;
            CHANNELS [ I ] . MAINCATEGORY = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1236;
            CHANNELS [ I ] . STATUS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1230;
            } 
        
        __context__.SourceCodeLine = 1238;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__3 = (ushort) ( 31 ) ;
        int __FN_FORSTEP_VAL__3 = (int)( 1 ) ;
        // The nested loops zero 31 totals and 31 * 255 = 7905 map entries.
        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 1240;
            // Each category's total starts at 0.
            CATEGORYMAP . TOTAL [ I ] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1241;
            ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__4 = (ushort) ( 255 ) ;
            int __FN_FORSTEP_VAL__4 = (int)( 1 ) ;
            for ( J  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (J  >= __FN_FORSTART_VAL__4) && (J  <= __FN_FOREND_VAL__4) ) : ( (J  <= __FN_FORSTART_VAL__4) && (J  >= __FN_FOREND_VAL__4) ) ; J  += (ushort)__FN_FORSTEP_VAL__4) 
                { 
                __context__.SourceCodeLine = 1243;
                CATEGORYMAP . MAP [ I, J ] = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1241;
                } 
            
            __context__.SourceCodeLine = 1238;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__; 
    }
    
/// <summary>
/// Creates the arrays, structures and signals, registers each signal under its index, and binds the
/// event handlers. Everything a handler touches is allocated above the handler bindings at the end.
/// </summary>
public override void LogosSplusInitialize()
{
    // The NVRAM structure is created first and is assigned to NVRAM at the end.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Both lists are indexed 1..255 by position and hold channel numbers, so 256 elements give one
    // spare slot for index 0.
    FULLLIST  = new ushort[ 256 ];
    USERLIST  = new ushort[ 256 ];
    // CATEGORYMAP is a single structure, not an array, and it holds all 31 per-category lists.
    CATEGORYMAP  = new CATEGORYSTRUCTURE( this, true );
    CATEGORYMAP .PopulateCustomAttributeList( false );
    
    // CHANNELS has 256 slots, so each channel number from 0 to 255 indexes its own slot, which
    // matches the <= 255 checks in PROCESS.
    CHANNELS  = new CHANNELDATA[ 256 ];
    for( uint i = 0; i < 256; i++ )
    {
        CHANNELS [i] = new CHANNELDATA( this, true );
        CHANNELS [i].PopulateCustomAttributeList( false );
    }
    
    // There are 32 slots so that the sorted list can use positions 1..31. Index 0 stays unused.
    CATEGORIES  = new CATEGORYDATA[ 32 ];
    for( uint i = 0; i < 32; i++ )
    {
        CATEGORIES [i] = new CATEGORYDATA( this, true );
        CATEGORIES [i].PopulateCustomAttributeList( false );
    }
    
    // Each signal is created with its index and added, under that same index, to the list for its
    // kind.
    POWERONFB = new Crestron.Logos.SplusObjects.DigitalInput( POWERONFB__DigitalInput__, this );
    m_DigitalInputList.Add( POWERONFB__DigitalInput__, POWERONFB );
    
    POWERINGONFB = new Crestron.Logos.SplusObjects.DigitalInput( POWERINGONFB__DigitalInput__, this );
    m_DigitalInputList.Add( POWERINGONFB__DigitalInput__, POWERINGONFB );
    
    SHOWCATLIST = new Crestron.Logos.SplusObjects.DigitalInput( SHOWCATLIST__DigitalInput__, this );
    m_DigitalInputList.Add( SHOWCATLIST__DigitalInput__, SHOWCATLIST );
    
    SHOWCHANNELLIST = new Crestron.Logos.SplusObjects.DigitalInput( SHOWCHANNELLIST__DigitalInput__, this );
    m_DigitalInputList.Add( SHOWCHANNELLIST__DigitalInput__, SHOWCHANNELLIST );
    
    GENERATEFOCUSLIST = new Crestron.Logos.SplusObjects.DigitalInput( GENERATEFOCUSLIST__DigitalInput__, this );
    m_DigitalInputList.Add( GENERATEFOCUSLIST__DigitalInput__, GENERATEFOCUSLIST );
    
    CONCATENATESTRINGS = new Crestron.Logos.SplusObjects.DigitalInput( CONCATENATESTRINGS__DigitalInput__, this );
    m_DigitalInputList.Add( CONCATENATESTRINGS__DigitalInput__, CONCATENATESTRINGS );
    
    // PRESETFB is created with 20 elements, addressed 1..20.
    PRESETFB = new InOutArray<DigitalOutput>( 20, this );
    for( uint i = 0; i < 20; i++ )
    {
        // Array elements are 1-based while indexes count from 0, so element i + 1 takes base + i.
        // For example, PRESETFB[1] is index 0 and PRESETFB[20] is index 19.
        PRESETFB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PRESETFB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PRESETFB__DigitalOutput__ + i, PRESETFB[i+1] );
    }
    
    SHOWCATEGORYCHANNELS = new Crestron.Logos.SplusObjects.AnalogInput( SHOWCATEGORYCHANNELS__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SHOWCATEGORYCHANNELS__AnalogSerialInput__, SHOWCATEGORYCHANNELS );
    
    CURRENTCHANNEL = new Crestron.Logos.SplusObjects.AnalogInput( CURRENTCHANNEL__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CURRENTCHANNEL__AnalogSerialInput__, CURRENTCHANNEL );
    
    PRESETMODEFB = new Crestron.Logos.SplusObjects.AnalogInput( PRESETMODEFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PRESETMODEFB__AnalogSerialInput__, PRESETMODEFB );
    
    // PRESETIN holds 20 analog inputs, addressed 1..20.
    PRESETIN = new InOutArray<AnalogInput>( 20, this );
    for( uint i = 0; i < 20; i++ )
    {
        // Each preset input gets its own index, base + i, and is also given the base index of its
        // array.
        PRESETIN[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRESETIN__AnalogSerialInput__ + i, PRESETIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESETIN__AnalogSerialInput__ + i, PRESETIN[i+1] );
    }
    
    NEWCHANNEL = new Crestron.Logos.SplusObjects.AnalogOutput( NEWCHANNEL__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( NEWCHANNEL__AnalogSerialOutput__, NEWCHANNEL );
    
    PRESETMODEOUT = new Crestron.Logos.SplusObjects.AnalogOutput( PRESETMODEOUT__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( PRESETMODEOUT__AnalogSerialOutput__, PRESETMODEOUT );
    
    SATSIGNALSTRENGTHOUT = new Crestron.Logos.SplusObjects.AnalogOutput( SATSIGNALSTRENGTHOUT__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SATSIGNALSTRENGTHOUT__AnalogSerialOutput__, SATSIGNALSTRENGTHOUT );
    
    REPSIGNALSTRENGTHOUT = new Crestron.Logos.SplusObjects.AnalogOutput( REPSIGNALSTRENGTHOUT__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( REPSIGNALSTRENGTHOUT__AnalogSerialOutput__, REPSIGNALSTRENGTHOUT );
    
    // The single string outputs use the numbering shared by analog and string outputs.
    GUIDERESPONSE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( GUIDERESPONSE__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( GUIDERESPONSE__DOLLAR____AnalogSerialOutput__, GUIDERESPONSE__DOLLAR__ );
    
    ACTIVATIONNUMBER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__, ACTIVATIONNUMBER__DOLLAR__ );
    
    GUIDEERRORMESSAGE = new Crestron.Logos.SplusObjects.StringOutput( GUIDEERRORMESSAGE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( GUIDEERRORMESSAGE__AnalogSerialOutput__, GUIDEERRORMESSAGE );
    
    FOCUSLIST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( FOCUSLIST__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( FOCUSLIST__DOLLAR____AnalogSerialOutput__, FOCUSLIST__DOLLAR__ );
    
    TUNEDCHANNELNAMEOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TUNEDCHANNELNAMEOUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TUNEDCHANNELNAMEOUT__DOLLAR____AnalogSerialOutput__, TUNEDCHANNELNAMEOUT__DOLLAR__ );
    
    TUNEDCHANNELCATEGORYOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TUNEDCHANNELCATEGORYOUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TUNEDCHANNELCATEGORYOUT__DOLLAR____AnalogSerialOutput__, TUNEDCHANNELCATEGORYOUT__DOLLAR__ );
    
    TUNEDCHANNELSONGOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TUNEDCHANNELSONGOUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TUNEDCHANNELSONGOUT__DOLLAR____AnalogSerialOutput__, TUNEDCHANNELSONGOUT__DOLLAR__ );
    
    TUNEDCHANNELARTISTOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TUNEDCHANNELARTISTOUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TUNEDCHANNELARTISTOUT__DOLLAR____AnalogSerialOutput__, TUNEDCHANNELARTISTOUT__DOLLAR__ );
    
    TUNEDCHANNELNUMBEROUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TUNEDCHANNELNUMBEROUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TUNEDCHANNELNUMBEROUT__DOLLAR____AnalogSerialOutput__, TUNEDCHANNELNUMBEROUT__DOLLAR__ );
    
    DIAGNOSTICSTRINGOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DIAGNOSTICSTRINGOUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIAGNOSTICSTRINGOUT__DOLLAR____AnalogSerialOutput__, DIAGNOSTICSTRINGOUT__DOLLAR__ );
    
    PRESETNAMEOUT__DOLLAR__ = new InOutArray<StringOutput>( 20, this );
    for( uint i = 0; i < 20; i++ )
    {
        // PRESETNAMEOUT$[1] is index 14, and PRESETNAMEOUT$[20] is index 33.
        PRESETNAMEOUT__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ + i, PRESETNAMEOUT__DOLLAR__[i+1] );
    }
    
    // GUIDEINFO$ buffers up to 5000 bytes of feed, which allows several records to queue while
    // PROCESS is busy. GUIDEREQUEST$ holds 255 bytes, the same size as one request line.
    GUIDEINFO__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEINFO__DOLLAR____AnalogSerialInput__, 5000, this );
    m_StringInputList.Add( GUIDEINFO__DOLLAR____AnalogSerialInput__, GUIDEINFO__DOLLAR__ );
    
    GUIDEREQUEST__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, 255, this );
    m_StringInputList.Add( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, GUIDEREQUEST__DOLLAR__ );
    
    // Each binding routes one input event to its handler. CONCATENATESTRINGS gets separate push
    // and release handlers.
    PRESETMODEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESETMODEFB_OnChange_0, false ) );
    GUIDEREQUEST__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEREQUEST__DOLLAR___OnChange_1, false ) );
    CONCATENATESTRINGS.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONCATENATESTRINGS_OnPush_2, false ) );
    CONCATENATESTRINGS.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONCATENATESTRINGS_OnRelease_3, false ) );
    GUIDEINFO__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEINFO__DOLLAR___OnChange_4, false ) );
    SHOWCATLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCATLIST_OnPush_5, false ) );
    SHOWCHANNELLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCHANNELLIST_OnPush_6, false ) );
    SHOWCATEGORYCHANNELS.OnAnalogChange.Add( new InputChangeHandlerWrapper( SHOWCATEGORYCHANNELS_OnChange_7, false ) );
    GENERATEFOCUSLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( GENERATEFOCUSLIST_OnPush_8, false ) );
    
    // The empty NVRAM structure is registered and then assigned to NVRAM.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
}

/// <summary>
/// The constructor passes the instance name, reference id and string encoding to SplusObject and
/// does nothing else. Setup happens in LogosSplusInitialize.
/// </summary>
public CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// The attribute marks SplusNVRAM as a structure for the S+ runtime. It declares no fields.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
    
}


}

}
