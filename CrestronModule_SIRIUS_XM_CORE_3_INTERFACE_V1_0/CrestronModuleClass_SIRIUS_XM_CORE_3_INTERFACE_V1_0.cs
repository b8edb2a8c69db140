/*
 * Connects a satellite-radio tuner's channel guide to a media-player menu object. Guide records
 * arrive as carriage-return-terminated, pipe-separated text in the GUIDEINFO$ buffer, are parsed
 * into 1-based per-row arrays, and are copied into 0-based MYSIRIUSMENU slots. Requests go back
 * out on SCROLLINFOREQUEST$ as 'moduleid|code|...' lines. SCROLLMODE is the shared state that ties
 * the steps together: a menu callback sets it and sends a count request, the matching count reply
 * sends a row request, row replies fill the arrays, and a code between 50 and 54 that matches the
 * mode calls UPDATELIST. FunctionMain has to register the library callbacks before it sets up
 * INITSIRIUS and the menu.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_SIRIUS_XM_CORE_3_INTERFACE_V1_0
{
    /// <summary>
    /// Every entry point reads and writes the same instance fields: FunctionMain, the five input
    /// handlers and the library delegates registered in REGDELEGATES. SEMAPHORE is the only guard
    /// shown, and it covers only the loop that drains the guide buffer.
    /// </summary>
    public class CrestronModuleClass_SIRIUS_XM_CORE_3_INTERFACE_V1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        
        #pragma warning disable 219
        /// <summary>
        /// Startup runs in this order: wait for initialization, register callbacks, set up the
        /// library objects, describe the player, then build the first menu from TUNERREADY and
        /// raise READY last. Any exception goes to ObjectCatchHandler, so a failure before the last
        /// step skips the READY assignment.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            // NUMACTIONS and NUMPROPERTIES must match what INITIALIZESUPPORTEDPROPERTIES writes: 8
            // action names at indexes 0 to 7 and 11 property names at 0 to 10. Adding an action or
            // property means raising the count here and adding the matching slot there.
            ushort NUMACTIONS = 0;
            ushort NUMPROPERTIES = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 1364;
                // Inputs such as TUNERREADY, TUNER_IS_SIRIUS and TUNER_IS_XM are read only after
                // this wait, so every branch below sees their values after initialization.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 1366;
                NUMACTIONS = (ushort) (8);
                __context__.SourceCodeLine = 1367;
                NUMPROPERTIES = (ushort) (11);
                __context__.SourceCodeLine = 1369;
                // Delegates are assigned before the INITSIRIUS calls below. By the time those
                // calls run, MessageOut already points at SENDSTREAM and every player and menu
                // callback has a handler in this class.
                REGDELEGATES (  __context__  ) ; 
                __context__.SourceCodeLine = 1371;
                // The library objects are set up in a fixed order: main setup with the service
                // name, then the transport, then the player, then the menu. RegisterMenuObject
                // receives the already-registered player as its second argument.
                INITSIRIUS . InitializeSiriusXMMain ( "CRPC Service" ) ; 
                __context__.SourceCodeLine = 1372;
                INITSIRIUS . AddTransport ( ) ; 
                __context__.SourceCodeLine = 1373;
                INITSIRIUS . RegisterPlayerObject ( MYSIRIUS ) ; 
                __context__.SourceCodeLine = 1374;
                INITSIRIUS . RegisterMenuObject ( MYSIRIUSMENU , MYSIRIUS ) ; 
                __context__.SourceCodeLine = 1376;
                // initialize receives the two counts set above. It runs before
                // INITIALIZESUPPORTEDPROPERTIES writes into ActionsSupported and
                // PropertiesSupported.
                MYSIRIUS . initialize ( NUMACTIONS , NUMPROPERTIES ) ; 
                __context__.SourceCodeLine = 1377;
                // The menu is initialized with 3, which equals the number of fixed main-menu rows
                // that UPDATELIST writes in mode 20.
                MYSIRIUSMENU . initialize ( (int)( 3 ) ) ; 
                __context__.SourceCodeLine = 1379;
                INITIALIZESUPPORTEDPROPERTIES (  __context__  ) ; 
                __context__.SourceCodeLine = 1381;
                // These two branches build the same start states as TUNERREADY_OnPush_2 and
                // TUNERREADY_OnRelease_3. A ready tuner gives the three-row main menu in
                // SCROLLMODE 20. A tuner that is not ready gives one placeholder row in SCROLLMODE
                // 29 plus a status message. Change the branches and those handlers together so
                // that startup and later edges agree.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNERREADY  .Value == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1383;
                    MYSIRIUSMENU . Level = (int)( 1 ) ; 
                    __context__.SourceCodeLine = 1384;
                    // SCROLLMODE chooses the UPDATELIST branch. With 20 it writes the three labels
                    // Presets, Categories and Channels into slots 0 to 2.
                    SCROLLMODE = (ushort)( 20 ) ; 
                    __context__.SourceCodeLine = 1385;
                    MYSIRIUSMENU . MaxReqItems = (int)( 255 ) ; 
                    __context__.SourceCodeLine = 1386;
                    // ItemCnt bounds UPDATELIST. A value of 3 makes its W equal 3, which passes
                    // the W <= 3 test there, so all three labels are written.
                    MYSIRIUSMENU . ItemCnt = (int)( 3 ) ; 
                    __context__.SourceCodeLine = 1387;
                    MYSIRIUSMENU . Title = ("Main Menu") . ToString() ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1392;
                    MYSIRIUSMENU . Level = (int)( 1 ) ; 
                    __context__.SourceCodeLine = 1393;
                    // Mode 29 makes UPDATELIST write a single placeholder row, and makes
                    // MENULINESELECTED show the downloading message again instead of opening a
                    // list.
                    SCROLLMODE = (ushort)( 29 ) ; 
                    __context__.SourceCodeLine = 1394;
                    MYSIRIUSMENU . MaxReqItems = (int)( 255 ) ; 
                    __context__.SourceCodeLine = 1395;
                    // One item is enough for the single placeholder line. Any ItemCnt above 0
                    // makes UPDATELIST write that one row.
                    MYSIRIUSMENU . ItemCnt = (int)( 1 ) ; 
                    __context__.SourceCodeLine = 1396;
                    MYSIRIUSMENU . Title = ("") . ToString() ; 
                    __context__.SourceCodeLine = 1397;
                    // All five button labels are empty, so the message that follows is shown
                    // without buttons. The PIN prompts later assign Enter and Cancel through the
                    // same call.
                    MYSIRIUS . AssignStatusMsgButtons ( "" , "" , "" , "" , "" ) ; 
                    __context__.SourceCodeLine = 1398;
                    // The tuner-ready handler, CHECKPIN, PINENTRYCANCELED and RESETMEDIAPLAYER
                    // take this message down by calling the same method with empty text and a
                    // final 0.
                    MYSIRIUS . TriggerStatusMsgEvent ( "Downloading Channel Guide..." , 0 , "confirmation" , 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 1401;
                // UPDATELIST fills the menu for whichever start state was chosen. After that the
                // player and the menu each announce their new state, and READY is raised last.
                UPDATELIST (  __context__  ) ; 
                __context__.SourceCodeLine = 1403;
                MYSIRIUS . TriggerMediaReady ( (int)( 1 ) ) ; 
                __context__.SourceCodeLine = 1404;
                MYSIRIUS . TriggerStateChangedEvent ( ) ; 
                __context__.SourceCodeLine = 1405;
                MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                __context__.SourceCodeLine = 1407;
                // READY goes high only after delegates, properties and the first menu are in
                // place, so logic waiting on READY sees a fully built module.
                READY  .Value = (ushort) (1) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Copies the current list from the 1-based row arrays into 0-based menu slots, choosing
        /// columns by SCROLLMODE. Mode 29 writes one placeholder row and 20 writes the three fixed
        /// labels. Modes 23, 24, 25 and 22 write the channel name with an 'artist - song' subtitle,
        /// and 21 writes the category text. Array index U + 1 goes to slot V, so slot 0 shows row
        /// 1. Any other mode writes nothing. When the row count is above the allowed size a user
        /// error is raised and no row is written.
        /// </summary>
        private void UPDATELIST (  SplusExecutionContext __context__ ) 
            { 
            ushort U = 0;
            ushort V = 0;
            ushort W = 0;
            
            // Holds the fixed main-menu labels. Each entry takes up to 20 ASCII characters, and
            // only indexes 0 to 2 are filled.
            CrestronString[] TEMPLIST;
            TEMPLIST  = new CrestronString[ 4 ];
            for( uint i = 0; i < 4; i++ )
                TEMPLIST [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            
            // Scratch text for the joined artist and song, up to 255 characters, rebuilt for each
            // row.
            CrestronString TEMPNAME;
            TEMPNAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            __context__.SourceCodeLine = 147;
            // At most 255 rows, as the one-based arrays hold slots 1 to 255.
            W = (ushort) ( Math.Min( Functions.LowWord( (uint)( MYSIRIUSMENU .ItemCnt ) ) , SCROLLLISTCHANNELNAME__DOLLAR__.Length - 1 ) ) ; 
            __context__.SourceCodeLine = 148;
            // V is the next 0-based menu slot. It starts at 0 and advances once per written row,
            // alongside U, so inside every loop V equals U.
            V = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 150;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (W > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 152;
                // Mode 29 writes slot 0 only, whatever W is, provided W is above 0. An ItemCnt of
                // 0 leaves even the placeholder unwritten.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 29))  ) ) 
                    { 
                    __context__.SourceCodeLine = 154;
                    MYSIRIUSMENU . SetMenuListItem( 0 ,  "Downloading Channel Guide" ,  ""  ,  ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 157;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 20))  ) ) 
                        { 
                        __context__.SourceCodeLine = 159;
                        TEMPLIST [ 0] . UpdateValue ( "Presets"  ) ; 
                        __context__.SourceCodeLine = 160;
                        TEMPLIST [ 1] . UpdateValue ( "Categories"  ) ; 
                        __context__.SourceCodeLine = 161;
                        TEMPLIST [ 2] . UpdateValue ( "Channels"  ) ; 
                        __context__.SourceCodeLine = 164;
                        // W comes from ItemCnt. In mode 20 an ItemCnt above 3 raises error 11 and
                        // writes no labels, while W = 2 writes only Presets and Categories.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (W <= 3))  ) ) 
                            { 
                            __context__.SourceCodeLine = 166;
                            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                            // W - 1 cannot wrap around to 65535 here, because the outer test
                            // requires W > 0. For W = 3, U runs 0, 1, 2.
                            ushort __FN_FOREND_VAL__1 = (ushort)( (W - 1) );
                            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
                            // The loop runs from start to end inclusive. The step is fixed at 1,
                            // so only the first half of the conditional test is ever evaluated.
                            for ( U  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (U  >= __FN_FORSTART_VAL__1) && (U  <= __FN_FOREND_VAL__1) ) : ( (U  <= __FN_FORSTART_VAL__1) && (U  >= __FN_FOREND_VAL__1) ) ; U  += (ushort)__FN_FORSTEP_VAL__1)
                                { 
                                __context__.SourceCodeLine = 168;
                                // U indexes the 0-based label array here, unlike the list branches
                                // below, which read U + 1 from the 1-based row arrays.
                                MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  TEMPLIST[ U ] .ToString()  ,  ""  ,  ""  ) ; 
                                __context__.SourceCodeLine = 169;
                                V = (ushort) ( (V + 1) ) ; 
                                __context__.SourceCodeLine = 166;
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 174;
                            GenerateUserError ( "Menu items requested go beyond the total size of the list. Code: 11") ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 178;
                        // The three channel-list modes share one layout: the channel name as the
                        // main text and the joined artist and song as the second text when there
                        // is any.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 23))  ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 24)) )  )) ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 25)) )  ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 181;
                            // W comes from ItemCnt and SCROLLMAX from the last count reply.
                            // PARSENUMBEROFCHANNELS sets both to the same value, so the test fails
                            // only when ItemCnt has been left above SCROLLMAX. In that case error
                            // 12 is raised and no rows are written.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (W <= SCROLLMAX))  ) ) 
                                { 
                                __context__.SourceCodeLine = 183;
                                ushort __FN_FORSTART_VAL__2 = (ushort) ( 0 ) ;
                                ushort __FN_FOREND_VAL__2 = (ushort)( (W - 1) );
                                int __FN_FORSTEP_VAL__2 = (int)( 1 ) ;
                                for ( U  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (U  >= __FN_FORSTART_VAL__2) && (U  <= __FN_FOREND_VAL__2) ) : ( (U  <= __FN_FORSTART_VAL__2) && (U  >= __FN_FOREND_VAL__2) ) ; U  += (ushort)__FN_FORSTEP_VAL__2)
                                    { 
                                    __context__.SourceCodeLine = 185;
                                    // Joins artist and song with ' - '. When both are empty the
                                    // result is exactly ' - ', which the next test treats as no
                                    // subtitle. Artist 'A' with an empty song gives 'A - ', which
                                    // is shown.
                                    TEMPNAME  .UpdateValue ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ (U + 1) ] + " - " + SCROLLLISTCHANNELSONG__DOLLAR__ [ (U + 1) ] + ""  ) ; 
                                    __context__.SourceCodeLine = 187;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPNAME == " - "))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 188;
                                        // With no artist or song, the row shows only the name, for
                                        // example '15. N'. The second text is passed as empty.
                                        MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ (U + 1) ] .ToString()  ,  ""  ,  ""  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 190;
                                        MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ (U + 1) ] .ToString()  ,  TEMPNAME .ToString()  ,  ""  ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 192;
                                    V = (ushort) ( (V + 1) ) ; 
                                    __context__.SourceCodeLine = 183;
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 197;
                                GenerateUserError ( "Menu items requested go beyond the total size of the list. Code: 12") ; 
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 200;
                            // The preset list uses the same layout as the channel lists. Its names
                            // were written by PARSECHANNELDATA as 'position. name' rather than
                            // 'index. name'.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                                { 
                                __context__.SourceCodeLine = 203;
                                // In mode 22 a pending preset save stops PARSENUMBEROFRECORDS from
                                // updating ItemCnt, so W can stay at an earlier count while
                                // SCROLLMAX changes. A W above the new SCROLLMAX then gives error
                                // 12.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (W <= SCROLLMAX))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 205;
                                    ushort __FN_FORSTART_VAL__3 = (ushort) ( 0 ) ;
                                    ushort __FN_FOREND_VAL__3 = (ushort)( (W - 1) );
                                    int __FN_FORSTEP_VAL__3 = (int)( 1 ) ;
                                    for ( U  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (U  >= __FN_FORSTART_VAL__3) && (U  <= __FN_FOREND_VAL__3) ) : ( (U  <= __FN_FORSTART_VAL__3) && (U  >= __FN_FOREND_VAL__3) ) ; U  += (ushort)__FN_FORSTEP_VAL__3)
                                        { 
                                        __context__.SourceCodeLine = 207;
                                        TEMPNAME  .UpdateValue ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ (U + 1) ] + " - " + SCROLLLISTCHANNELSONG__DOLLAR__ [ (U + 1) ] + ""  ) ; 
                                        __context__.SourceCodeLine = 209;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPNAME == " - "))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 210;
                                            MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ (U + 1) ] .ToString()  ,  ""  ,  ""  ) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 212;
                                            MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ (U + 1) ] .ToString()  ,  TEMPNAME .ToString()  ,  ""  ) ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 214;
                                        V = (ushort) ( (V + 1) ) ; 
                                        __context__.SourceCodeLine = 205;
                                        } 
                                    
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 219;
                                    GenerateUserError ( "Menu items requested go beyond the total size of the list. Code: 12") ; 
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 222;
                                // Categories show only the category column. PARSECHANNELDATA fills
                                // that column in mode 21 only.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 21))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 225;
                                    // Error 13 is kept separate from the channel and preset error
                                    // 12, so a log line shows which list hit the size check.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (W <= SCROLLMAX))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 227;
                                        ushort __FN_FORSTART_VAL__4 = (ushort) ( 0 ) ;
                                        ushort __FN_FOREND_VAL__4 = (ushort)( (W - 1) );
                                        int __FN_FORSTEP_VAL__4 = (int)( 1 ) ;
                                        for ( U  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (U  >= __FN_FORSTART_VAL__4) && (U  <= __FN_FOREND_VAL__4) ) : ( (U  <= __FN_FORSTART_VAL__4) && (U  >= __FN_FOREND_VAL__4) ) ; U  += (ushort)__FN_FORSTEP_VAL__4)
                                            { 
                                            __context__.SourceCodeLine = 229;
                                            MYSIRIUSMENU . SetMenuListItem( (int)( V ) ,  SCROLLLISTCHANNELCATEGORY__DOLLAR__[ (U + 1) ] .ToString()  ,  ""  ,  ""  ) ; 
                                            __context__.SourceCodeLine = 230;
                                            V = (ushort) ( (V + 1) ) ; 
                                            __context__.SourceCodeLine = 227;
                                            } 
                                        
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 235;
                                        GenerateUserError ( "Menu items requested go beyond the total size of the list. Code: 13") ; 
                                        } 
                                    
                                    } 
                                
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                } 
            
            }
            
        /// <summary>
        /// Starts a new list. Any held PIN request is dropped, SCROLLMODE is set, SCROLLMAX is
        /// zeroed until a count reply arrives, and a count request goes out. With MODULEID 3 and
        /// function 31 the request is '3|31|||' followed by a carriage return. The guide handler
        /// later sends the reply carrying code 31 to PARSENUMBEROFRECORDS, provided SCROLLMODE is
        /// still 21.
        /// </summary>
        private void INITSCROLLLIST (  SplusExecutionContext __context__, ushort SCROLLTYPE , ushort SCROLLFUNCTION ) 
            { 
            __context__.SourceCodeLine = 245;
            // Clearing both PIN fields means a prompt left open from the previous list can no
            // longer tune anything through PINCORRECT.
            WAITINGFORPIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 246;
            PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 247;
            SCROLLMODE = (ushort) ( SCROLLTYPE ) ; 
            __context__.SourceCodeLine = 248;
            // With SCROLLMAX at 0 the update loop in the guide handler runs no iterations, so
            // broadcast updates are ignored until the new count is parsed.
            SCROLLMAX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 250;
            // The empty third and fourth fields make this request differ from the row request,
            // which PARSENUMBEROFRECORDS and PARSENUMBEROFCHANNELS send later with count and start
            // filled in.
            MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|||\x0D" , MODULEID .UshortValue , (short)SCROLLFUNCTION ) ; 
            
            }
            
        /// <summary>
        /// Reads the row count from a count reply for the category and preset lists, then asks for
        /// the rows. MARKER1 is the 1-based position of the first '|', and the count is read from
        /// the three characters after the second '|'. For '3|32|040' plus a carriage return,
        /// MARKER1 is 2, MARKER2 is 5, the count is 40, and the request sent is '3|22|40|1|'.
        /// </summary>
        private void PARSENUMBEROFRECORDS (  SplusExecutionContext __context__, CrestronString RX__DOLLAR__, ushort MARKER1 ) 
            { 
            ushort MARKER2 = 0;
            
            
            __context__.SourceCodeLine = 260;
            MARKER2 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , (MARKER1 + 1) ) ) ; 
            __context__.SourceCodeLine = 261;
            // Exactly three characters after the second '|' are read, so the count field is taken
            // at a fixed width rather than up to the next '|'.
            SCROLLMAX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , (MARKER2 + 1) , 3 ) ) ) ; 
            __context__.SourceCodeLine = 262;
            // The list always restarts at row 1. Any starting index that SCROLLPRESETS or
            // SCROLLCATEGORIES copied into SCROLLINDEX is replaced here.
            SCROLLINDEX = (ushort) ( 1 ) ; 
            
            __context__.SourceCodeLine = 280;
            // This clamp changes anything only when the count is 0. SCROLLINDEX then becomes 0,
            // and the row request carries index 0.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLINDEX > SCROLLMAX))  ) ) 
                { 
                __context__.SourceCodeLine = 281;
                SCROLLINDEX = (ushort) ( SCROLLMAX ) ; 
                } 
            
            __context__.SourceCodeLine = 282;
            // HIGHLIGHT is brought down to the new count, so a highlight restored from an earlier,
            // longer list does not point past the end.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HIGHLIGHT > SCROLLMAX))  ) ) 
                { 
                __context__.SourceCodeLine = 283;
                HIGHLIGHT = (ushort) ( SCROLLMAX ) ; 
                } 
            
            __context__.SourceCodeLine = 286;
            // The row request repeats the mode, count and start row. With MODULEID 3, mode 21, 12
            // rows and start 1 it reads '3|21|12|1|'.
            MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\x0D" , MODULEID .UshortValue , (short)SCROLLMODE , (short)SCROLLMAX , (short)SCROLLINDEX ) ; 
            __context__.SourceCodeLine = 288;
            // While a preset save is pending, set by ITEMHELD, the menu keeps its current row
            // count. Case 54 in the guide handler then refreshes only the saved preset's row
            // instead of the whole menu.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( MYSIRIUS.SavePresetPending == 1 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 290;
                MYSIRIUSMENU . ItemCnt = (int)( SCROLLMAX ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Reads the row count from a count reply for the channel lists, then asks for the rows. In
        /// mode 25 the count is a three-character field, and the text after the third '|', minus
        /// the trailing carriage return, is kept as the category name. In the other modes the count
        /// is the whole field between the second and third '|'. For '3|34|120|' the markers are 5
        /// and 9, the count is Mid(6, 3) = 120, and the request is '3|24|120|1|'.
        /// </summary>
        private void PARSENUMBEROFCHANNELS (  SplusExecutionContext __context__, CrestronString RX__DOLLAR__, ushort MARKER1 ) 
            { 
            ushort MARKER2 = 0;
            ushort MARKER3 = 0;
            
            
            __context__.SourceCodeLine = 301;
            MARKER2 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , (MARKER1 + 1) ) ) ; 
            __context__.SourceCodeLine = 302;
            MARKER3 = (ushort) ( Functions.Find( "|" , RX__DOLLAR__ , (MARKER2 + 1) ) ) ; 
            __context__.SourceCodeLine = 305;
            // Only mode 25 replies carry the category text after the count, which is why its count
            // is read at a fixed width.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 25))  ) ) 
                { 
                __context__.SourceCodeLine = 307;
                SCROLLMAX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , (MARKER2 + 1) , 3 ) ) ) ; 
                __context__.SourceCodeLine = 308;
                // TEMPLISTSIZE gets the real count here, replacing the 999 that the scroll helpers
                // set.
                TEMPLISTSIZE = (ushort) ( SCROLLMAX ) ; 
                __context__.SourceCodeLine = 309;
                // Length - (MARKER3 + 1) leaves out the last character, the carriage return that
                // Remove kept. For '3|35|007|Name' plus a carriage return the length is 14 and
                // MARKER3 is 9, so Mid(10, 4) gives 'Name' and the count is 7.
                LASTCATEGORYSELECTED__DOLLAR__  .UpdateValue ( Functions.Mid( RX__DOLLAR__ , (MARKER3 + 1) , (Functions.Length( RX__DOLLAR__ ) - (MARKER3 + 1))) + ""  ) ; 
                __context__.SourceCodeLine = 310;
                SCROLLINDEX = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 314;
                // Here the count ends at the third '|' instead of having a fixed width. For
                // '3|34|5|' the length is 7 - 6 = 1, giving 5.
                SCROLLMAX = (ushort) ( Functions.Atoi( Functions.Mid( RX__DOLLAR__ , (MARKER2 + 1) , (MARKER3 - (MARKER2 + 1)) ) ) ) ; 
                __context__.SourceCodeLine = 315;
                SCROLLINDEX = (ushort) ( 1 ) ; 
                } 
            
            
            __context__.SourceCodeLine = 376;
            // Mode 25 adds a fifth field holding the numeric category index saved by LINESELECTED,
            // not the category name parsed above.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 25))  ) ) 
                { 
                __context__.SourceCodeLine = 377;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}\x0D" , MODULEID .UshortValue , (short)SCROLLMODE , (short)SCROLLMAX , (short)SCROLLINDEX , (short)LASTCATEGORYSELECTED ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 379;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\x0D" , MODULEID .UshortValue , (short)SCROLLMODE , (short)SCROLLMAX , (short)SCROLLINDEX ) ; 
                } 
            
            __context__.SourceCodeLine = 381;
            // Unlike PARSENUMBEROFRECORDS, this method sets ItemCnt whether or not a preset save
            // is pending.
            MYSIRIUSMENU . ItemCnt = (int)( SCROLLMAX ) ; 
            
            }
            
        /// <summary>
        /// Parses one row reply into the per-row arrays. After the id come these fields: code,
        /// status, row, index, category, name, artist, song and composer. MARKER1 to MARKER9 are
        /// the 1-based positions of the '|' after each field, from the id through the song. The row
        /// number picks the array slot, so rows may arrive in any order. INDEX and STATUS are the
        /// SCROLLLISTINDEX and SCROLLLISTSTATUS arrays passed in by the guide handler.
        /// </summary>
        private void PARSECHANNELDATA (  SplusExecutionContext __context__, CrestronString TEMP__DOLLAR__ , ushort MARKER1 , ref ushort[] INDEX , ref ushort[] STATUS ) 
            { 
            ushort MARKER2 = 0;
            ushort MARKER3 = 0;
            ushort MARKER4 = 0;
            ushort MARKER5 = 0;
            ushort MARKER6 = 0;
            ushort MARKER7 = 0;
            ushort MARKER8 = 0;
            ushort MARKER9 = 0;
            
            ushort tempindex = 0;
            
            
            __context__.SourceCodeLine = 400;
            MARKER2 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER1 + 1) ) ) ; 
            __context__.SourceCodeLine = 401;
            MARKER3 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER2 + 1) ) ) ; 
            __context__.SourceCodeLine = 402;
            MARKER4 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER3 + 1) ) ) ; 
            __context__.SourceCodeLine = 403;
            MARKER5 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER4 + 1) ) ) ; 
            __context__.SourceCodeLine = 404;
            MARKER6 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER5 + 1) ) ) ; 
            __context__.SourceCodeLine = 405;
            MARKER7 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER6 + 1) ) ) ; 
            __context__.SourceCodeLine = 406;
            MARKER8 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER7 + 1) ) ) ; 
            __context__.SourceCodeLine = 407;
            MARKER9 = (ushort) ( Functions.Find( "|" , TEMP__DOLLAR__ , (MARKER8 + 1) ) ) ; 
            __context__.SourceCodeLine = 408;
            // Example: '7|22|0|3|15|C|N|A|S|M' plus a carriage return has MARKER1 2, MARKER2 5,
            // MARKER3 7, MARKER4 9 and MARKER5 12. The row is Mid(8, 1) = 3, the status Mid(6, 1)
            // = 0, and the index Mid(10, 2) = 15.
            tempindex = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , (MARKER3 + 1) , (MARKER4 - (MARKER3 + 1)) ) ) ) ; 
            // Row numbers of 256 or more are dropped before any array is written, because the row
            // arrays hold 256 entries. Row 0 passes and fills slot 0, which neither UPDATELIST nor
            // the update loop ever reads.
            if ( tempindex >= INDEX.Length || tempindex >= STATUS.Length || tempindex >= SCROLLLISTINDEXOUT.Length )
                {
                return;
                }
            __context__.SourceCodeLine = 409;
            STATUS [ tempindex] = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , (MARKER2 + 1) , (MARKER3 - (MARKER2 + 1)) ) ) ) ; 
            __context__.SourceCodeLine = 410;
            INDEX [ tempindex] = (ushort) ( Functions.Atoi( Functions.Mid( TEMP__DOLLAR__ , (MARKER4 + 1) , (MARKER5 - (MARKER4 + 1)) ) ) ) ; 
            __context__.SourceCodeLine = 414;
            // An index of 256 still stores STATUS and INDEX above, but leaves the display arrays
            // as they were, so that row keeps its earlier text.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( INDEX [ tempindex ] == 256 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 418;
                // The output position is the start row minus one plus the row number. With
                // SCROLLINDEX 1, row 3 gives 3. With SCROLLINDEX 0, after a zero count, row 3
                // gives 2.
                SCROLLLISTINDEXOUT [ tempindex] = (ushort) ( ((SCROLLINDEX - 1) + tempindex) ) ; 
                __context__.SourceCodeLine = 419;
                SCROLLLISTCHANNELNUMBER [ tempindex] = (ushort) ( INDEX[ tempindex ] ) ; 
                __context__.SourceCodeLine = 420;
                MakeString ( SCROLLLISTINDEX__DOLLAR__ [ tempindex] , "{0:d}" , (short)((SCROLLINDEX - 1) + tempindex) ) ; 
                __context__.SourceCodeLine = 421;
                MakeString ( SCROLLLISTCHANNELNUMBER__DOLLAR__ [ tempindex] , "{0:d}" , (short)INDEX[ tempindex ] ) ; 
                __context__.SourceCodeLine = 430;
                SCROLLLISTCHANNELSTATUS [ tempindex] = (ushort) ( STATUS[ tempindex ] ) ; 
                __context__.SourceCodeLine = 433;
                // Presets are labelled by list position, categories by plain name with a separate
                // category column, and every other mode by the channel index. Row 3 with index 15
                // and name N reads '3. N' in mode 22 and '15. N' in modes 23 to 25.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                    { 
                    __context__.SourceCodeLine = 436;
                    MakeString ( SCROLLLISTCHANNELNAME__DOLLAR__ [ tempindex] , "{0:d}. {1}" , (short)((SCROLLINDEX - 1) + tempindex) , Functions.Mid( TEMP__DOLLAR__ , (MARKER6 + 1) , (MARKER7 - (MARKER6 + 1)) ) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 439;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 21))  ) ) 
                        { 
                        __context__.SourceCodeLine = 442;
                        MakeString ( SCROLLLISTCHANNELNAME__DOLLAR__ [ tempindex] , "{0}" , Functions.Mid( TEMP__DOLLAR__ , (MARKER6 + 1) , (MARKER7 - (MARKER6 + 1)) ) ) ; 
                        __context__.SourceCodeLine = 443;
                        MakeString ( SCROLLLISTCHANNELCATEGORY__DOLLAR__ [ tempindex] , "{0}" , Functions.Mid( TEMP__DOLLAR__ , (MARKER5 + 1) , (MARKER6 - (MARKER5 + 1)) ) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 450;
                        MakeString ( SCROLLLISTCHANNELNAME__DOLLAR__ [ tempindex] , "{0:d}. {1}" , (short)INDEX[ tempindex ] , Functions.Mid( TEMP__DOLLAR__ , (MARKER6 + 1) , (MARKER7 - (MARKER6 + 1)) ) ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 454;
                // Artist, song and composer are stored in every mode, including categories.
                // UPDATELIST reads artist and song only in the channel and preset modes.
                MakeString ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ tempindex] , "{0}" , Functions.Mid( TEMP__DOLLAR__ , (MARKER7 + 1) , (MARKER8 - (MARKER7 + 1)) ) ) ; 
                __context__.SourceCodeLine = 455;
                MakeString ( SCROLLLISTCHANNELSONG__DOLLAR__ [ tempindex] , "{0}" , Functions.Mid( TEMP__DOLLAR__ , (MARKER8 + 1) , (MARKER9 - (MARKER8 + 1)) ) ) ; 
                __context__.SourceCodeLine = 456;
                // As with the category name, the length leaves out the trailing carriage return.
                // In the example above MARKER9 is 20, so the composer is Mid(21, 1) = 'M'.
                MakeString ( SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ tempindex] , "{0}" , Functions.Mid( TEMP__DOLLAR__ , (MARKER9 + 1) , (Functions.Length( TEMP__DOLLAR__ ) - (MARKER9 + 1)) ) ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Opens the category list at menu level 2 and sends a count request with function 31,
        /// switching to mode 21. The restored SCROLLINDEX is replaced with 1, and HIGHLIGHT is
        /// clamped, once PARSENUMBEROFRECORDS handles the reply. TEMPLISTSIZE is set to 999 here
        /// and receives a real count only from PARSENUMBEROFCHANNELS in mode 25.
        /// </summary>
        private void SCROLLCATEGORIES (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 467;
            TEMPLISTSIZE = (ushort) ( 999 ) ; 
            __context__.SourceCodeLine = 468;
            SCROLLINDEX = (ushort) ( LASTCATEGORYINDEX ) ; 
            __context__.SourceCodeLine = 469;
            HIGHLIGHT = (ushort) ( LASTCATEGORYHIGHLIGHT ) ; 
            __context__.SourceCodeLine = 470;
            MYSIRIUSMENU . Level = (int)( 2 ) ; 
            __context__.SourceCodeLine = 471;
            MYSIRIUSMENU . Title = ("Categories") . ToString() ; 
            __context__.SourceCodeLine = 472;
            INITSCROLLLIST (  __context__ ,(ushort)( 21 ), (ushort)( 31 )) ; 
            
            }
            
        /// <summary>
        /// Opens the user channel list at level 2 in mode 24 with function 34. The reply carrying
        /// code 34 goes to PARSENUMBEROFCHANNELS, and code 50 later copies the rows into the menu.
        /// </summary>
        private void SCROLLUSERCHANNELS (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 478;
            TEMPLISTSIZE = (ushort) ( 999 ) ; 
            __context__.SourceCodeLine = 479;
            MYSIRIUSMENU . Level = (int)( 2 ) ; 
            __context__.SourceCodeLine = 480;
            MYSIRIUSMENU . Title = ("Channels") . ToString() ; 
            __context__.SourceCodeLine = 481;
            INITSCROLLLIST (  __context__ ,(ushort)( 24 ), (ushort)( 34 )) ; 
            
            }
            
        /// <summary>
        /// Opens the full channel list at level 2 in mode 23 with function 33. The reply carrying
        /// code 33 goes to PARSENUMBEROFCHANNELS, and code 51 later copies the rows into the menu.
        /// </summary>
        private void SCROLLALLCHANNELS (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 487;
            TEMPLISTSIZE = (ushort) ( 999 ) ; 
            __context__.SourceCodeLine = 488;
            MYSIRIUSMENU . Level = (int)( 2 ) ; 
            __context__.SourceCodeLine = 489;
            MYSIRIUSMENU . Title = ("Channels") . ToString() ; 
            __context__.SourceCodeLine = 490;
            INITSCROLLLIST (  __context__ ,(ushort)( 23 ), (ushort)( 33 )) ; 
            
            }
            
        /// <summary>
        /// Opens the preset list at level 2 in mode 22 with function 32. The reply carrying code 32
        /// goes to PARSENUMBEROFRECORDS, and code 54 later copies the rows. Code 10 also restarts
        /// this list through the same request.
        /// </summary>
        private void SCROLLPRESETS (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 496;
            TEMPLISTSIZE = (ushort) ( 999 ) ; 
            __context__.SourceCodeLine = 497;
            SCROLLINDEX = (ushort) ( LASTPRESETINDEX ) ; 
            __context__.SourceCodeLine = 498;
            HIGHLIGHT = (ushort) ( LASTPRESETHIGHLIGHT ) ; 
            __context__.SourceCodeLine = 499;
            MYSIRIUSMENU . Level = (int)( 2 ) ; 
            __context__.SourceCodeLine = 500;
            MYSIRIUSMENU . Title = ("Presets") . ToString() ; 
            __context__.SourceCodeLine = 501;
            INITSCROLLLIST (  __context__ ,(ushort)( 22 ), (ushort)( 32 )) ; 
            
            }
            
        /// <summary>
        /// Blanks the five text arrays for rows 1 to 255. Slot 0, the index strings and every
        /// numeric array are left unchanged.
        /// </summary>
        private void CLEAROUTPUTFIELDS (  SplusExecutionContext __context__ ) 
            { 
            ushort X = 0;
            
            
            __context__.SourceCodeLine = 509;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( 255 );
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            // X is a ushort and the end is 255, so the loop cannot wrap. It runs exactly 255
            // times.
            for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)__FN_FORSTEP_VAL__1)
                { 
                __context__.SourceCodeLine = 511;
                SCROLLLISTCHANNELCATEGORY__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 512;
                SCROLLLISTCHANNELNAME__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 513;
                SCROLLLISTCHANNELARTIST__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 514;
                SCROLLLISTCHANNELSONG__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 515;
                SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 509;
                } 
            
            
            }
            
        /// <summary>
        /// Asks again for preset rows with a fixed count of 255, starting from the current
        /// SCROLLINDEX. It does nothing outside mode 22. MODULEID 3 with SCROLLINDEX 1 sends
        /// '3|22|255|1|'.
        /// </summary>
        private void REFRESHPRESETLISTIN (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 521;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                {
                __context__.SourceCodeLine = 522;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|\x0D" , MODULEID .UshortValue , (short)SCROLLMODE , (short)255 , (short)SCROLLINDEX ) ; 
                }
            
            
            }
            
        private void LINESELECTED (  SplusExecutionContext __context__ ) 
            { 
            ushort L = 0;
            
            
            __context__.SourceCodeLine = 529;
            L = (ushort) ( SELECTEDLINE ) ; 
            __context__.SourceCodeLine = 530;
            // WAITINGFORPIN must be 0, so a second selection made while a prompt is open is
            // ignored and the held line is not replaced.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt(WAITINGFORPIN == 0)) ) && Functions.TestForTrue ( ( Functions.BoolToInt(SELECTEDLINE > 0)) )  ))  ) ) 
                { 
                __context__.SourceCodeLine = 532;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLMODE == 24))  ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 25)) )  ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 534;
                    // SCROLLLISTINDEX is indexed by the line number directly, so line L reads the
                    // row that UPDATELIST showed in slot L - 1.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLLISTINDEX[ L] >= 0))  ) && Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLLISTINDEX[ L] <= 255)) )  ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 536;
                        // Status 5 has bit 4 set and asks for the PIN. Status 3 does not, and the
                        // channel is tuned at once.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((SCROLLLISTSTATUS[ L ] & 4) == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 538;
                            // MODULEID 3 with a stored index of 15 sends '3|41|15||'. The tune
                            // request carries the index, not the displayed row number.
                            MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(41) , (short)(SCROLLLISTINDEX[ L ]) ) ; 
                            __context__.SourceCodeLine = 539;
                            CHANNELSELECTED = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 540;
                            CHANNELSELECTED = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 544;
                            SHOWPIN = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 545;
                            SHOWPIN = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 546;
                            // PinEntryPending is set before the prompt appears. CHECKPIN on a
                            // match, PINENTRYCANCELED and RESETMEDIAPLAYER clear it again.
                            MYSIRIUS.PinEntryPending = 1; 
                            __context__.SourceCodeLine = 547;
                            MYSIRIUS . AssignStatusMsgButtons ( "Enter" , "Cancel" , "" , "" , "" ) ; 
                            __context__.SourceCodeLine = 548;
                            MYSIRIUS . TriggerStatusMsgEvent ( "Enter PIN." , 60 , "numeric" , 1 ) ; 
                            __context__.SourceCodeLine = 549;
                            // WAITINGFORPIN keeps the line rather than the channel.
                            // PAGEREQUESTINGPIN 1 tells PINCORRECT to look up the index in
                            // SCROLLLISTINDEX when the PIN is accepted.
                            WAITINGFORPIN = (ushort) ( L ) ; 
                            __context__.SourceCodeLine = 550;
                            PAGEREQUESTINGPIN = (ushort) ( 1 ) ; 
                            } 
                        
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 554;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                        { 
                        __context__.SourceCodeLine = 556;
                        // Presets require a stored index above 0, so a preset row whose index is 0
                        // is neither tuned nor prompted for.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLLISTINDEX[ L] > 0))  ) && Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLLISTINDEX[ L] <= 255)) )  ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 558;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((SCROLLLISTSTATUS[ L ] & 4) == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 560;
                                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(41) , (short)(SCROLLLISTINDEX[ L ]) ) ; 
                                __context__.SourceCodeLine = 561;
                                CHANNELSELECTED = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 562;
                                CHANNELSELECTED = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 566;
                                SHOWPIN = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 567;
                                SHOWPIN = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 568;
                                // In this branch WAITINGFORPIN is set before PinEntryPending,
                                // unlike the branch above. The outcome is the same because nothing
                                // in between reads either field.
                                WAITINGFORPIN = (ushort) ( L ) ; 
                                __context__.SourceCodeLine = 569;
                                MYSIRIUS.PinEntryPending = 1; 
                                __context__.SourceCodeLine = 570;
                                MYSIRIUS . AssignStatusMsgButtons ( "Enter" , "Cancel" , "" , "" , "" ) ; 
                                __context__.SourceCodeLine = 571;
                                MYSIRIUS . TriggerStatusMsgEvent ( "Enter PIN." , 60 , "numeric" , 1 ) ; 
                                __context__.SourceCodeLine = 572;
                                PAGEREQUESTINGPIN = (ushort) ( 1 ) ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 576;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 23))  ) ) 
                            { 
                            __context__.SourceCodeLine = 578;
                            // The all-channels list asks for the PIN on a locked channel, as the
                            // other lists do.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLLISTINDEX[ L] >= 0))  ) && Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLLISTINDEX[ L] <= 255)) )  ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 579;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((SCROLLLISTSTATUS[ L ] & 4) == 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 580;
                                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(41) , (short)(SCROLLLISTINDEX[ L ]) ) ; 
                                    __context__.SourceCodeLine = 581;
                                    CHANNELSELECTED = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 582;
                                    CHANNELSELECTED = (ushort) ( 0 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 583;
                                    SHOWPIN = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 583;
                                    SHOWPIN = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 583;
                                    WAITINGFORPIN = (ushort) ( L ) ; 
                                    __context__.SourceCodeLine = 583;
                                    MYSIRIUS.PinEntryPending = 1; 
                                    __context__.SourceCodeLine = 583;
                                    MYSIRIUS . AssignStatusMsgButtons ( "Enter" , "Cancel" , "" , "" , "" ) ; 
                                    __context__.SourceCodeLine = 583;
                                    MYSIRIUS . TriggerStatusMsgEvent ( "Enter PIN." , 60 , "numeric" , 1 ) ; 
                                    __context__.SourceCodeLine = 583;
                                    PAGEREQUESTINGPIN = (ushort) ( 1 ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 585;
                            // Selecting a category does not tune anything. It replaces the list
                            // with that category's channels.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 21))  ) ) 
                                { 
                                __context__.SourceCodeLine = 587;
                                // Categories accept stored indexes up to 30 only. A higher index
                                // leaves the list and mode unchanged and raises no busy state.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLLISTINDEX[ L] >= 0))  ) && Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLLISTINDEX[ L] <= 30)) )  ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 589;
                                    // Busy is raised here and cleared by case 53 in the guide
                                    // handler once the category's rows have arrived and been
                                    // shown.
                                    MYSIRIUSMENU . TriggerBusyEvent ( (int)( 1 ) , (int)( 5 ) ) ; 
                                    __context__.SourceCodeLine = 591;
                                    // Switching to mode 25 before the request is sent lets the
                                    // reply carrying code 35 pass its SCROLLMODE == 25 test, so
                                    // PARSENUMBEROFCHANNELS reads it.
                                    SCROLLMODE = (ushort) ( 25 ) ; 
                                    __context__.SourceCodeLine = 592;
                                    // The category list's start row is saved in LASTSCROLLINDEX
                                    // before SCROLLINDEX is reset to 1 for the new list.
                                    LASTSCROLLINDEX = (ushort) ( SCROLLINDEX ) ; 
                                    __context__.SourceCodeLine = 593;
                                    SCROLLINDEX = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 594;
                                    SCROLLMAX = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 595;
                                    HIGHLIGHT = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 596;
                                    // LASTCATEGORYSELECTED holds the numeric category index.
                                    // PARSENUMBEROFCHANNELS sends it back as the fifth field of
                                    // the row request.
                                    LASTCATEGORYSELECTED = (ushort) ( SCROLLLISTINDEX[ L ] ) ; 
                                    __context__.SourceCodeLine = 597;
                                    MYSIRIUSMENU . Level = (int)( 3 ) ; 
                                    __context__.SourceCodeLine = 598;
                                    // MODULEID 3 with category index 12 sends '3|35|12||'.
                                    // BACKSELECTED later returns from mode 25 to the category
                                    // list.
                                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(35) , (short)(LASTCATEGORYSELECTED) ) ; 
                                    __context__.SourceCodeLine = 599;
                                    SELECTEDCATEGORYOUT = (ushort) ( LASTCATEGORYSELECTED ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Completes a PIN-gated tune after CHECKPIN accepts the PIN. PAGEREQUESTINGPIN tells what
        /// WAITINGFORPIN holds: with 1 it is a list line, and the row's stored index is sent. With
        /// 2 it is a channel number from TUNE, sent as is. Both send code 41. PAGEREQUESTINGPIN is
        /// cleared even when nothing was waiting.
        /// </summary>
        private void PINCORRECT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 617;
            // WAITINGFORPIN 0 means no request is held. That includes a keypad channel 0 prompted
            // by case 36, in which case only PAGEREQUESTINGPIN is cleared and nothing is tuned.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (WAITINGFORPIN > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 619;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PAGEREQUESTINGPIN == 1))  ) ) 
                    {
                    __context__.SourceCodeLine = 620;
                    // WAITINGFORPIN 4 with SCROLLLISTINDEX[4] = 87 sends '3|41|87||' for MODULEID
                    // 3.
                    MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(41) , (short)(SCROLLLISTINDEX[ WAITINGFORPIN ]) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 621;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PAGEREQUESTINGPIN == 2))  ) ) 
                        {
                        __context__.SourceCodeLine = 622;
                        // A keypad request for channel 120 held here sends '3|41|120||' for
                        // MODULEID 3.
                        MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(41) , (short)(WAITINGFORPIN) ) ; 
                        }
                    
                    }
                
                __context__.SourceCodeLine = 623;
                // WAITINGFORPIN is cleared before the final reset, so the guard in LINESELECTED
                // allows new selections again.
                WAITINGFORPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 624;
                CHANNELSELECTED = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 625;
                CHANNELSELECTED = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 627;
            PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Drains the GUIDEINFO$ buffer one carriage-return-terminated record at a time. The
        /// leading number picks the path. A 0 means an update for rows already listed, matched by
        /// stored index. This module's MODULEID means a reply to one of its requests, dispatched on
        /// the two-character code after the first '|'. Records with any other leading number are
        /// removed and ignored.
        /// </summary>
        object GUIDEINFO__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                // U to Z hold '|' positions, AA is the 1-based row counter and BB the matching
                // 0-based menu slot. All start at 0 on every run.
                ushort U = 0;
                ushort V = 0;
                ushort W = 0;
                ushort X = 0;
                
                ushort Y = 0;
                ushort Z = 0;
                ushort AA = 0;
                ushort BB = 0;
                
                ushort targetid = 0;
                ushort listindex = 0;
                ushort tempstatus = 0;
                
                CrestronString TEMP;
                TEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
                
                CrestronString TEMPNAME;
                TEMPNAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
                
                
                __context__.SourceCodeLine = 651;
                // SEMAPHORE keeps a second run of this handler out of the buffer loop. A run that
                // finds it set does nothing, and its data stays in the buffer for the running
                // loop, which keeps going while any carriage return is present.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 654;
                    SEMAPHORE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 655;
                    // The loop ends only when no complete record is left, so several records that
                    // arrived together are all handled in one run.
                    while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "\x0D" , GUIDEINFO__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 657;
                        // Remove takes everything up to and including the first carriage return
                        // out of the buffer, so TEMP ends with that character and each pass
                        // consumes one record. A partial record without a carriage return stays in
                        // the buffer until more data arrives.
                        TEMP  .UpdateValue ( Functions.Remove ( "\x0D" , GUIDEINFO__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 658;
                        // Atoi reads the leading id from the whole record. '0|22|015|...' gives 0,
                        // and '3|31|040' gives 3.
                        targetid = (ushort) ( Functions.Atoi( TEMP ) ) ; 
                        __context__.SourceCodeLine = 662;
                        // Id 0 is tested first, so a module whose MODULEID is 0 handles every
                        // record on this path and none on the reply path.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (targetid == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 664;
                            // Updates are applied only while a channel or preset list is showing.
                            // In modes 20, 21 and 29 they are removed from the buffer and
                            // discarded.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLMODE == 23))  ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 24)) )  )) ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 22)) )  )) ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 25)) )  ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 666;
                                // U to Z are the positions of the first six '|'. The list index is
                                // read from the three characters after the second '|'. Artist lies
                                // between the third and fourth, song between the fourth and fifth,
                                // composer between the fifth and sixth, and the status follows the
                                // sixth.
                                U = (ushort) ( Functions.Find( "|" , TEMP ) ) ; 
                                __context__.SourceCodeLine = 667;
                                V = (ushort) ( Functions.Find( "|" , TEMP , (U + 1) ) ) ; 
                                __context__.SourceCodeLine = 668;
                                W = (ushort) ( Functions.Find( "|" , TEMP , (V + 1) ) ) ; 
                                __context__.SourceCodeLine = 669;
                                X = (ushort) ( Functions.Find( "|" , TEMP , (W + 1) ) ) ; 
                                __context__.SourceCodeLine = 670;
                                Y = (ushort) ( Functions.Find( "|" , TEMP , (X + 1) ) ) ; 
                                __context__.SourceCodeLine = 671;
                                Z = (ushort) ( Functions.Find( "|" , TEMP , (Y + 1) ) ) ; 
                                __context__.SourceCodeLine = 672;
                                // Example: '0|22|015|Art|Song|Comp|2' plus a carriage return gives
                                // U 2, V 5, W 9, X 13, Y 18 and Z 23. The list index is Mid(6, 3)
                                // = 15.
                                listindex = (ushort) ( Functions.Atoi( Functions.Mid( TEMP , (V + 1) , 3 ) ) ) ; 
                                __context__.SourceCodeLine = 673;
                                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                                // Rows 1 to SCROLLMAX are searched, capped at 255 to stay within
                                // the 256-entry arrays. With SCROLLMAX 0 the loop does not run at
                                // all.
                                ushort __FN_FOREND_VAL__1 = (ushort)( Math.Min( (int)SCROLLMAX , SCROLLLISTINDEX.Length - 1 ) );
                                int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
                                for ( AA  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (AA  >= __FN_FORSTART_VAL__1) && (AA  <= __FN_FOREND_VAL__1) ) : ( (AA  <= __FN_FORSTART_VAL__1) && (AA  >= __FN_FOREND_VAL__1) ) ; AA  += (ushort)__FN_FORSTEP_VAL__1)
                                    { 
                                    __context__.SourceCodeLine = 675;
                                    BB = (ushort) ( (AA - 1) ) ; 
                                    __context__.SourceCodeLine = 677;
                                    // Every row whose stored index matches is updated, so a
                                    // channel listed twice is refreshed in both rows.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLLISTINDEX[ AA ] == listindex))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 679;
                                        // The status runs from just after the sixth '|' to just
                                        // before the carriage return. In the example that is
                                        // Mid(24, 1) = 2.
                                        tempstatus = (ushort) ( Functions.Atoi( Functions.Mid( TEMP , (Z + 1) , (Functions.Length( TEMP ) - (Z + 1))) ) ) ; 
                                        __context__.SourceCodeLine = 680;
                                        SCROLLLISTSTATUS [ AA] = (ushort) ( tempstatus ) ; 
                                        __context__.SourceCodeLine = 681;
                                        // In modes 24 and 25, a status with any of bits 1, 2 or 8
                                        // set blanks the artist, song and composer. Status 2 gives
                                        // 2 & 11 = 2 and blanks them. Status 4 gives 0 and shows
                                        // the new text.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt (SCROLLMODE == 24))  ) || Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 25)) )  ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 683;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((tempstatus & 11) > 0))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 685;
                                                SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                __context__.SourceCodeLine = 686;
                                                SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                __context__.SourceCodeLine = 687;
                                                SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 691;
                                                SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (W + 1) , (X - (W + 1)) ) + ""  ) ; 
                                                __context__.SourceCodeLine = 692;
                                                SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (X + 1) , (Y - (X + 1)) ) + ""  ) ; 
                                                __context__.SourceCodeLine = 694;
                                                // The composer is taken only when TUNER_IS_SIRIUS is
                                                // 1. Otherwise the row keeps its earlier composer
                                                // text.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_SIRIUS  .Value == 1))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 696;
                                                    SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (Y + 1) , (Z - (Y + 1)) ) + ""  ) ; 
                                                    } 
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 701;
                                            TEMPNAME  .UpdateValue ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA ] + " - " + SCROLLLISTCHANNELSONG__DOLLAR__ [ AA ] + ""  ) ; 
                                            __context__.SourceCodeLine = 702;
                                            // This branch passes the joined text even when it is
                                            // only ' - ', whereas the preset and full-channel
                                            // branches below send an empty second text in that
                                            // case.
                                            MYSIRIUSMENU . SetMenuListItem( (int)( BB ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ AA ] .ToString()  ,  TEMPNAME .ToString()  ,  ""  ) ; 
                                            __context__.SourceCodeLine = 703;
                                            // TriggerUpdateEvent receives the 1-based row AA,
                                            // while SetMenuListItem above received the 0-based
                                            // slot BB.
                                            MYSIRIUSMENU . TriggerUpdateEvent ( (int)( AA ) , (int)( 1 ) ) ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 705;
                                        // This is a separate if rather than an else-if, but the
                                        // modes exclude each other, so at most one of the three
                                        // blocks runs for a matching row.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 707;
                                            // Presets also blank the text when the incoming list
                                            // index is 0, so an update for index 0 never shows an
                                            // artist or song in a preset row.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue(  ( Functions.BoolToInt ((tempstatus & 11) > 0))  ) || Functions.TestForTrue ( ( Functions.BoolToInt(listindex == 0)) )  ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 709;
                                                SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                __context__.SourceCodeLine = 710;
                                                SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                __context__.SourceCodeLine = 711;
                                                SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 715;
                                                SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (W + 1) , (X - (W + 1)) ) + ""  ) ; 
                                                __context__.SourceCodeLine = 716;
                                                SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (X + 1) , (Y - (X + 1)) ) + ""  ) ; 
                                                __context__.SourceCodeLine = 718;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_SIRIUS  .Value == 1))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 720;
                                                    SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (Y + 1) , (Z - (Y + 1)) ) + ""  ) ; 
                                                    } 
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 725;
                                            TEMPNAME  .UpdateValue ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA ] + " - " + SCROLLLISTCHANNELSONG__DOLLAR__ [ AA ] + ""  ) ; 
                                            __context__.SourceCodeLine = 727;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPNAME == " - "))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 728;
                                                MYSIRIUSMENU . SetMenuListItem( (int)( BB ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ AA ] .ToString()  ,  ""  ,  ""  ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 730;
                                                MYSIRIUSMENU . SetMenuListItem( (int)( BB ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ AA ] .ToString()  ,  TEMPNAME .ToString()  ,  ""  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 732;
                                            MYSIRIUSMENU . TriggerUpdateEvent ( (int)( AA ) , (int)( 1 ) ) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 735;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 23))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 737;
                                                // The full channel list masks with 3, so only bits 1
                                                // and 2 blank the text. A status of 8 blanks the
                                                // text in modes 24 and 25 but still shows it here.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((tempstatus & 3) > 0))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 739;
                                                    SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                    __context__.SourceCodeLine = 740;
                                                    SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                    __context__.SourceCodeLine = 741;
                                                    SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( ""  ) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 745;
                                                    SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (W + 1) , (X - (W + 1)) ) + ""  ) ; 
                                                    __context__.SourceCodeLine = 746;
                                                    SCROLLLISTCHANNELSONG__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (X + 1) , (Y - (X + 1)) ) + ""  ) ; 
                                                    __context__.SourceCodeLine = 748;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_SIRIUS  .Value == 1))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 750;
                                                        SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [ AA]  .UpdateValue ( Functions.Mid( TEMP , (Y + 1) , (Z - (Y + 1)) ) + ""  ) ; 
                                                        } 
                                                    
                                                    } 
                                                
                                                __context__.SourceCodeLine = 754;
                                                TEMPNAME  .UpdateValue ( SCROLLLISTCHANNELARTIST__DOLLAR__ [ AA ] + " - " + SCROLLLISTCHANNELSONG__DOLLAR__ [ AA ] + ""  ) ; 
                                                __context__.SourceCodeLine = 756;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPNAME == " - "))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 757;
                                                    MYSIRIUSMENU . SetMenuListItem( (int)( BB ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ AA ] .ToString()  ,  ""  ,  ""  ) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 759;
                                                    MYSIRIUSMENU . SetMenuListItem( (int)( BB ) ,  SCROLLLISTCHANNELNAME__DOLLAR__[ AA ] .ToString()  ,  TEMPNAME .ToString()  ,  ""  ) ; 
                                                    } 
                                                
                                                __context__.SourceCodeLine = 761;
                                                MYSIRIUSMENU . TriggerUpdateEvent ( (int)( AA ) , (int)( 1 ) ) ; 
                                                } 
                                            
                                            } 
                                        
                                        } 
                                    
                                    __context__.SourceCodeLine = 673;
                                    }
                                
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 767;
                            // A reply meant for this module. The two characters after the first
                            // '|' are the code, so '3|31|040' gives code 31.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (targetid == MODULEID  .UshortValue))  ) ) 
                                { 
                                __context__.SourceCodeLine = 769;
                                U = (ushort) ( Functions.Find( "|" , TEMP ) ) ; 
                                __context__.SourceCodeLine = 770;
                                tempstatus = (ushort) ( Functions.Atoi( Functions.Mid( TEMP , (U + 1) , 2 ) ) ) ; 
                                __context__.SourceCodeLine = 771;
                                // Codes 21 to 25 carry rows and are parsed whatever SCROLLMODE is.
                                // Count codes 31 to 35, and codes 50 to 54, act only in their
                                // matching mode, so a late reply for a list the user has left
                                // changes nothing.
                                switch ( tempstatus )
                                    {
                                    
                                    // Codes 26 to 30 are removed from the buffer with no action.
                                    // Any code with no case at all is likewise consumed and
                                    // ignored.
                                    case (int)( 26 ) : 
                                    
                                    case (int)( 27 ) : 
                                    
                                    case (int)( 28 ) : 
                                    
                                    case (int)( 29 ) : 
                                    
                                    case (int)( 30 ) : 
                                    
                                        break ; 
                                    
                                    case (int)( 21 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 775;
                                        // U, the position of the first '|', is passed in as
                                        // MARKER1. The row goes into SCROLLLISTINDEX,
                                        // SCROLLLISTSTATUS and the text arrays, but is not shown
                                        // until UPDATELIST runs for the mode's copy code.
                                        PARSECHANNELDATA (  __context__ , TEMP, (ushort)( U ), ref SCROLLLISTINDEX , ref SCROLLLISTSTATUS ) ; 
                                        __context__.SourceCodeLine = 776;
                                        break ; 
                                        }
                                        
                                    case (int)( 24 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 780;
                                        PARSECHANNELDATA (  __context__ , TEMP, (ushort)( U ), ref SCROLLLISTINDEX , ref SCROLLLISTSTATUS ) ; 
                                        __context__.SourceCodeLine = 781;
                                        break ; 
                                        }
                                        
                                    case (int)( 23 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 785;
                                        PARSECHANNELDATA (  __context__ , TEMP, (ushort)( U ), ref SCROLLLISTINDEX , ref SCROLLLISTSTATUS ) ; 
                                        __context__.SourceCodeLine = 786;
                                        break ; 
                                        }
                                        
                                    case (int)( 25 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 790;
                                        PARSECHANNELDATA (  __context__ , TEMP, (ushort)( U ), ref SCROLLLISTINDEX , ref SCROLLLISTSTATUS ) ; 
                                        __context__.SourceCodeLine = 791;
                                        break ; 
                                        }
                                        
                                    case (int)( 22 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 795;
                                        PARSECHANNELDATA (  __context__ , TEMP, (ushort)( U ), ref SCROLLLISTINDEX , ref SCROLLLISTSTATUS ) ; 
                                        __context__.SourceCodeLine = 796;
                                        break ; 
                                        }
                                        
                                    // Count replies match the request codes sent through
                                    // INITSCROLLLIST: 31 from SCROLLCATEGORIES, 32 from
                                    // SCROLLPRESETS, 33 from SCROLLALLCHANNELS and 34 from
                                    // SCROLLUSERCHANNELS. Code 35 matches the category request
                                    // sent by LINESELECTED.
                                    case (int)( 31 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 800;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 21))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 801;
                                            PARSENUMBEROFRECORDS (  __context__ , TEMP, (ushort)( U )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 802;
                                        break ; 
                                        }
                                        
                                    case (int)( 34 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 806;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 24))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 807;
                                            PARSENUMBEROFCHANNELS (  __context__ , TEMP, (ushort)( U )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 808;
                                        break ; 
                                        }
                                        
                                    case (int)( 33 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 812;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 23))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 813;
                                            PARSENUMBEROFCHANNELS (  __context__ , TEMP, (ushort)( U )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 814;
                                        break ; 
                                        }
                                        
                                    case (int)( 32 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 818;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 819;
                                            PARSENUMBEROFRECORDS (  __context__ , TEMP, (ushort)( U )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 820;
                                        break ; 
                                        }
                                        
                                    case (int)( 35 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 824;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 25))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 826;
                                            PARSENUMBEROFCHANNELS (  __context__ , TEMP, (ushort)( U )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 837;
                                        break ; 
                                        }
                                        
                                    // Code 10 restarts the preset list while it is showing. Busy
                                    // is raised, the handler pauses, and the count request with 32
                                    // is sent again, which zeroes SCROLLMAX until the new count
                                    // arrives.
                                    case (int)( 10 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 841;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 846;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 1 ) , (int)( 5 ) ) ; 
                                            __context__.SourceCodeLine = 848;
                                            // The pause runs inside the loop with SEMAPHORE still
                                            // 1, so records that arrive meanwhile wait in the
                                            // buffer until the loop reaches them.
                                            Functions.Delay (  (int) ( 100 ) ) ; 
                                            __context__.SourceCodeLine = 850;
                                            INITSCROLLLIST (  __context__ ,(ushort)( 22 ), (ushort)( 32 )) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 857;
                                        break ; 
                                        }
                                        
                                    // Rows are copied to the menu only for the code that matches
                                    // SCROLLMODE: 51 for mode 23, 50 for 24, 52 for 21, 54 for 22
                                    // and 53 for 25. Busy is then cleared, and the menu announces
                                    // its new state.
                                    case (int)( 51 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 861;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 23))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 863;
                                            UPDATELIST (  __context__  ) ; 
                                            __context__.SourceCodeLine = 864;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                            __context__.SourceCodeLine = 865;
                                            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 867;
                                        break ; 
                                        }
                                        
                                    case (int)( 50 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 871;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 24))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 873;
                                            UPDATELIST (  __context__  ) ; 
                                            __context__.SourceCodeLine = 874;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                            __context__.SourceCodeLine = 875;
                                            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 877;
                                        break ; 
                                        }
                                        
                                    case (int)( 52 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 881;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 21))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 883;
                                            UPDATELIST (  __context__  ) ; 
                                            __context__.SourceCodeLine = 884;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                            __context__.SourceCodeLine = 885;
                                            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 887;
                                        break ; 
                                        }
                                        
                                    // With no save pending, the whole menu is announced as
                                    // changed. With a save pending, only the row numbered
                                    // PRESETMODIFIED is flagged, and then the pending flag and
                                    // PresetToSave are reset for the next hold.
                                    case (int)( 54 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 891;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 22)) ) && Functions.TestForTrue ( ( Functions.BoolToInt(MYSIRIUS.SavePresetPending == 0)) )  ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 893;
                                            UPDATELIST (  __context__  ) ; 
                                            __context__.SourceCodeLine = 894;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                            __context__.SourceCodeLine = 895;
                                            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 897;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt(SCROLLMODE == 22)) ) && Functions.TestForTrue ( ( Functions.BoolToInt(MYSIRIUS.SavePresetPending == 1)) )  ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 899;
                                                UPDATELIST (  __context__  ) ; 
                                                __context__.SourceCodeLine = 900;
                                                MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                                __context__.SourceCodeLine = 901;
                                                // PRESETMODIFIED comes from the last STOREPRESET,
                                                // SELECTPRESET or CLEARPRESET call, so the flagged
                                                // row is the preset number that call acted on.
                                                MYSIRIUSMENU . TriggerUpdateEvent ( (int)( PRESETMODIFIED ) , (int)( 1 ) ) ; 
                                                __context__.SourceCodeLine = 903;
                                                MYSIRIUS.SavePresetPending = 0; 
                                                __context__.SourceCodeLine = 904;
                                                MYSIRIUS.PresetToSave = 0; 
                                                } 
                                            
                                            }
                                        
                                        __context__.SourceCodeLine = 906;
                                        break ; 
                                        }
                                        
                                    case (int)( 53 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 910;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 25))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 912;
                                            UPDATELIST (  __context__  ) ; 
                                            __context__.SourceCodeLine = 913;
                                            MYSIRIUSMENU . TriggerBusyEvent ( (int)( 0 ) , (int)( 0 ) ) ; 
                                            __context__.SourceCodeLine = 914;
                                            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                                            }
                                        
                                        __context__.SourceCodeLine = 916;
                                        break ; 
                                        }
                                        
                                    // Code 36 answers a TUNE request. The three characters after
                                    // the second '|' are read, and a 0 there opens a PIN prompt
                                    // for KEYPADCHANNELREQUESTED. '3|36|000' prompts, while
                                    // '3|36|001' does nothing further.
                                    case (int)( 36 ) : 
                                    
                                        {
                                        __context__.SourceCodeLine = 920;
                                        // U moves from the first '|' to the second, so the value
                                        // read is the third field.
                                        U = (ushort) ( Functions.Find( "|" , TEMP , (U + 1) ) ) ; 
                                        __context__.SourceCodeLine = 921;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Atoi( Functions.Mid( TEMP , (U + 1) , 3 ) ) == 0))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 923;
                                            SHOWPIN = (ushort) ( 1 ) ; 
                                            __context__.SourceCodeLine = 924;
                                            SHOWPIN = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 925;
                                            MYSIRIUS.PinEntryPending = 1; 
                                            __context__.SourceCodeLine = 926;
                                            MYSIRIUS . AssignStatusMsgButtons ( "Enter" , "Cancel" , "" , "" , "" ) ; 
                                            __context__.SourceCodeLine = 927;
                                            MYSIRIUS . TriggerStatusMsgEvent ( "Enter PIN." , 60 , "numeric" , 1 ) ; 
                                            __context__.SourceCodeLine = 928;
                                            // PAGEREQUESTINGPIN 2 tells PINCORRECT that
                                            // WAITINGFORPIN holds a channel number rather than a
                                            // list line, so the number is sent without a lookup.
                                            PAGEREQUESTINGPIN = (ushort) ( 2 ) ; 
                                            __context__.SourceCodeLine = 929;
                                            WAITINGFORPIN = (ushort) ( KEYPADCHANNELREQUESTED ) ; 
                                            } 
                                        
                                        break ; 
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 655;
                        }
                    
                    __context__.SourceCodeLine = 935;
                    // The catch below also clears it when a record throws.
                    SEMAPHORE = (ushort) ( 0 ) ; 
                    } 
                
                
                
            }
            catch(Exception e) { SEMAPHORE = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        } 
        
    /// <summary>
    /// Points each library callback at a method of this class. Player callbacks cover presets,
    /// tuning, categories, user input, direct tuning and PIN handling. Menu callbacks cover reset,
    /// line selection, hold and back. MessageOut routes the library's outbound text to SENDSTREAM.
    /// Each assignment replaces the delegate held before, so running this again does not stack
    /// handlers.
    /// </summary>
    private void REGDELEGATES (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 944;
        MYSIRIUS . NextPresetSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERNEXTPRESET ) ; 
        __context__.SourceCodeLine = 945;
        MYSIRIUS . PreviousPresetSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERPREVIOUSPRESET ) ; 
        __context__.SourceCodeLine = 946;
        MYSIRIUS . TuneUpSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERTUNEUP ) ; 
        __context__.SourceCodeLine = 947;
        MYSIRIUS . TuneDownSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERTUNEDOWN ) ; 
        __context__.SourceCodeLine = 948;
        MYSIRIUS . CategoryUpSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERCATEGORYUP ) ; 
        __context__.SourceCodeLine = 949;
        MYSIRIUS . CategoryDownSplus = new Satellite_Radio . DelegateFnNoParams ( TRIGGERCATEGORYDOWN ) ; 
        __context__.SourceCodeLine = 950;
        MYSIRIUS . UserInputSplus = new Satellite_Radio . DelegateFnString ( RECEIVEDUSERINPUT ) ; 
        __context__.SourceCodeLine = 951;
        MYSIRIUS . SavePresetSplus = new Satellite_Radio . DelegateFnInt ( STOREPRESET ) ; 
        __context__.SourceCodeLine = 952;
        MYSIRIUS . RecallPresetSplus = new Satellite_Radio . DelegateFnInt ( SELECTPRESET ) ; 
        __context__.SourceCodeLine = 953;
        MYSIRIUS . ClearPresetSplus = new Satellite_Radio . DelegateFnInt ( CLEARPRESET ) ; 
        __context__.SourceCodeLine = 954;
        MYSIRIUS . DirectTuneSplus = new Satellite_Radio . DelegateFn2Strings ( TUNE ) ; 
        __context__.SourceCodeLine = 955;
        MYSIRIUS . CheckPinSplus = new Satellite_Radio . DelegateFnInt ( CHECKPIN ) ; 
        __context__.SourceCodeLine = 956;
        MYSIRIUS . PINEntryCanceledSplus = new Satellite_Radio . DelegateFnNoParams ( PINENTRYCANCELED ) ; 
        __context__.SourceCodeLine = 957;
        MYSIRIUSMENU . ResetSplus = new Satellite_Radio . DelegateFnNoParams ( RESETMEDIAPLAYER ) ; 
        __context__.SourceCodeLine = 958;
        MYSIRIUSMENU . MenuLineSelectedSplus = new Satellite_Radio . DelegateFnInt ( MENULINESELECTED ) ; 
        __context__.SourceCodeLine = 959;
        MYSIRIUSMENU . ItemHeldSplus = new Satellite_Radio . DelegateFnInt ( ITEMHELD ) ; 
        __context__.SourceCodeLine = 961;
        MYSIRIUSMENU . BackSelectedSplus = new Satellite_Radio . DelegateFnNoParams ( BACKSELECTED ) ; 
        __context__.SourceCodeLine = 962;
        INITSIRIUS . MessageOut = new Satellite_Radio . DelegateFnString ( SENDSTREAM ) ; 
        __context__.SourceCodeLine = 964;
        
        }
        
    /// <summary>
    /// Fills in the player's capability lists and identity. The slots written must stay within the
    /// counts passed to MYSIRIUS.initialize in FunctionMain: 8 action names and 11 property names.
    /// PlayerName starts as a generic label and is replaced when TUNER_IS_SIRIUS is 1 or, failing
    /// that, TUNER_IS_XM is 1. With both high, TUNER_IS_SIRIUS wins. With neither, PlayerIcon is
    /// left unset.
    /// </summary>
    private void INITIALIZESUPPORTEDPROPERTIES (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 970;
        MYSIRIUS . ActionsSupported [ 0] = ("TuneUp") . ToString() ; 
        __context__.SourceCodeLine = 971;
        MYSIRIUS . ActionsSupported [ 1] = ("TuneDown") . ToString() ; 
        __context__.SourceCodeLine = 972;
        MYSIRIUS . ActionsSupported [ 2] = ("NextPreset") . ToString() ; 
        __context__.SourceCodeLine = 973;
        MYSIRIUS . ActionsSupported [ 3] = ("PreviousPreset") . ToString() ; 
        __context__.SourceCodeLine = 974;
        MYSIRIUS . ActionsSupported [ 4] = ("DirectTune") . ToString() ; 
        __context__.SourceCodeLine = 975;
        MYSIRIUS . ActionsSupported [ 5] = ("GetMenu") . ToString() ; 
        __context__.SourceCodeLine = 976;
        MYSIRIUS . ActionsSupported [ 6] = ("NextCategory") . ToString() ; 
        __context__.SourceCodeLine = 977;
        MYSIRIUS . ActionsSupported [ 7] = ("PreviousCategory") . ToString() ; 
        
        // ActionsAvailable repeats ActionsSupported entry for entry, so every supported action is
        // reported as available from the start.
        __context__.SourceCodeLine = 981;
        MYSIRIUS . ActionsAvailable [ 0] = ("TuneUp") . ToString() ; 
        __context__.SourceCodeLine = 982;
        MYSIRIUS . ActionsAvailable [ 1] = ("TuneDown") . ToString() ; 
        __context__.SourceCodeLine = 983;
        MYSIRIUS . ActionsAvailable [ 2] = ("NextPreset") . ToString() ; 
        __context__.SourceCodeLine = 984;
        MYSIRIUS . ActionsAvailable [ 3] = ("PreviousPreset") . ToString() ; 
        __context__.SourceCodeLine = 985;
        MYSIRIUS . ActionsAvailable [ 4] = ("DirectTune") . ToString() ; 
        __context__.SourceCodeLine = 986;
        MYSIRIUS . ActionsAvailable [ 5] = ("GetMenu") . ToString() ; 
        __context__.SourceCodeLine = 987;
        MYSIRIUS . ActionsAvailable [ 6] = ("NextCategory") . ToString() ; 
        __context__.SourceCodeLine = 988;
        MYSIRIUS . ActionsAvailable [ 7] = ("PreviousCategory") . ToString() ; 
        
        __context__.SourceCodeLine = 992;
        MYSIRIUS . PropertiesSupported [ 0] = ("Version") . ToString() ; 
        __context__.SourceCodeLine = 993;
        MYSIRIUS . PropertiesSupported [ 1] = ("ActionsSupported") . ToString() ; 
        __context__.SourceCodeLine = 994;
        MYSIRIUS . PropertiesSupported [ 2] = ("ActionsAvailable") . ToString() ; 
        __context__.SourceCodeLine = 995;
        MYSIRIUS . PropertiesSupported [ 3] = ("ProviderName") . ToString() ; 
        __context__.SourceCodeLine = 996;
        MYSIRIUS . PropertiesSupported [ 4] = ("PlayerName") . ToString() ; 
        __context__.SourceCodeLine = 997;
        MYSIRIUS . PropertiesSupported [ 5] = ("PlayerIcon") . ToString() ; 
        __context__.SourceCodeLine = 998;
        MYSIRIUS . PropertiesSupported [ 6] = ("MediaType") . ToString() ; 
        __context__.SourceCodeLine = 999;
        MYSIRIUS . PropertiesSupported [ 7] = ("TextLines") . ToString() ; 
        __context__.SourceCodeLine = 1000;
        MYSIRIUS . PropertiesSupported [ 8] = ("MediaReady") . ToString() ; 
        __context__.SourceCodeLine = 1001;
        MYSIRIUS . PropertiesSupported [ 9] = ("StatusMsg") . ToString() ; 
        __context__.SourceCodeLine = 1002;
        MYSIRIUS . PropertiesSupported [ 10] = ("Busy") . ToString() ; 
        
        
        __context__.SourceCodeLine = 1005;
        MYSIRIUS . PlayerName = ("Satellite Radio") . ToString() ; 
        __context__.SourceCodeLine = 1006;
        MYSIRIUS . MediaType = ("Audio") . ToString() ; 
        __context__.SourceCodeLine = 1007;
        MYSIRIUS . Version = (ushort)( 2 ) ; 
        __context__.SourceCodeLine = 1009;
        // The tuner type is read once here during startup. A later change on TUNER_IS_SIRIUS or
        // TUNER_IS_XM does not update PlayerName or PlayerIcon.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_SIRIUS  .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 1011;
            MYSIRIUS . PlayerName = ("Sirius") . ToString() ; 
            __context__.SourceCodeLine = 1012;
            MYSIRIUS . PlayerIcon = (ushort)( 2 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 1014;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_XM  .Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 1016;
                MYSIRIUS . PlayerName = ("XM") . ToString() ; 
                __context__.SourceCodeLine = 1017;
                MYSIRIUS . PlayerIcon = (ushort)( 1 ) ; 
                } 
            
            }
        
        
        }
        
    /// <summary>
    /// Rebuilds the now-playing text on the falling edge of NOW_PLAYING_INFO_CHANGED. The rising
    /// edge has no handler, so the refresh happens only when the signal goes low.
    /// </summary>
    object NOW_PLAYING_INFO_CHANGED_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
            
            
            __context__.SourceCodeLine = 1317;
            POPULATENOWPLAYINGINFO (  __context__  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__eInfo__); }
        return this;
        
    } 
    
    /// <summary>
    /// When the tuner becomes ready, this clears the menu, refreshes the now-playing lines, shows
    /// the three-row main menu in mode 20, and takes down the message left by the not-ready state.
    /// </summary>
    object TUNERREADY_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
            
            
            __context__.SourceCodeLine = 1323;
            MYSIRIUSMENU . TriggerClearEvent ( ) ; 
            __context__.SourceCodeLine = 1324;
            POPULATENOWPLAYINGINFO (  __context__  ) ; 
            __context__.SourceCodeLine = 1325;
            MYSIRIUSMENU . Level = (int)( 1 ) ; 
            __context__.SourceCodeLine = 1326;
            SCROLLMODE = (ushort) ( 20 ) ; 
            __context__.SourceCodeLine = 1327;
            MYSIRIUSMENU . ItemCnt = (int)( 3 ) ; 
            __context__.SourceCodeLine = 1328;
            MYSIRIUSMENU . Title = ("Main Menu") . ToString() ; 
            __context__.SourceCodeLine = 1329;
            UPDATELIST (  __context__  ) ; 
            
            __context__.SourceCodeLine = 1331;
            // Empty text with a final 0 removes the downloading message shown while the tuner was
            // not ready.
            MYSIRIUS . TriggerStatusMsgEvent ( "" , 0 , "confirmation" , 0 ) ; 
            __context__.SourceCodeLine = 1332;
            MYSIRIUS . TriggerStateChangedEvent ( ) ; 
            __context__.SourceCodeLine = 1333;
            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__eInfo__); }
        return this;
        
    } 
    
    /// <summary>
    /// When the tuner drops out, the menu falls back to the single placeholder row of mode 29, and
    /// the downloading message is shown without buttons. SCROLLMAX and the row arrays keep their
    /// earlier values.
    /// </summary>
    object TUNERREADY_OnRelease_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
            
            
            __context__.SourceCodeLine = 1340;
            MYSIRIUSMENU . TriggerClearEvent ( ) ; 
            __context__.SourceCodeLine = 1341;
            MYSIRIUSMENU . Level = (int)( 1 ) ; 
            __context__.SourceCodeLine = 1342;
            SCROLLMODE = (ushort) ( 29 ) ; 
            __context__.SourceCodeLine = 1343;
            MYSIRIUSMENU . ItemCnt = (int)( 1 ) ; 
            __context__.SourceCodeLine = 1344;
            MYSIRIUSMENU . Title = ("") . ToString() ; 
            __context__.SourceCodeLine = 1345;
            UPDATELIST (  __context__  ) ; 
            
            __context__.SourceCodeLine = 1347;
            MYSIRIUS . AssignStatusMsgButtons ( "" , "" , "" , "" , "" ) ; 
            __context__.SourceCodeLine = 1348;
            MYSIRIUS . TriggerStatusMsgEvent ( "Downloading Channel Guide..." , 0 , "confirmation" , 1 ) ; 
            __context__.SourceCodeLine = 1349;
            MYSIRIUS . TriggerStateChangedEvent ( ) ; 
            __context__.SourceCodeLine = 1350;
            MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__eInfo__); }
        return this;
        
    } 
    
    /// <summary>
    /// Passes every text arriving on FROM_MEDIA_PLAYER to the library. With SENDSTREAM writing the
    /// library's output to TO_MEDIA_PLAYER, this forms the two-way link between the library and the
    /// media-player signals.
    /// </summary>
    object FROM_MEDIA_PLAYER_OnChange_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
            
            
            __context__.SourceCodeLine = 1357;
            INITSIRIUS . MessageIn ( FROM_MEDIA_PLAYER . ToString() ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__eInfo__); }
        return this;
        
    } 
    
    /// <summary>
    /// Called by the library through MessageOut, and copies its text to TO_MEDIA_PLAYER. This
    /// method, like the other delegate targets below, has no catch block, so an exception goes back
    /// to the caller after ObjectFinallyHandler runs.
    /// </summary>
    public void SENDSTREAM ( Crestron.SimplSharp.SimplSharpString STREAMOUT ) 
        { 
        CrestronString OUT;
        OUT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1026;
            OUT = (CrestronString) STREAMOUT . ToString() ; 
            __context__.SourceCodeLine = 1028;
            TO_MEDIA_PLAYER  .UpdateValue ( OUT  ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    private void POPULATENOWPLAYINGINFO (  SplusExecutionContext __context__ ) 
        { 
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        
        __context__.SourceCodeLine = 1035;
        TEMPSTRING  .UpdateValue ( (CrestronString)CURRENTCHANNELNUMBER + " - " + (CrestronString)CURRENTCHANNELNAME ) ; 
        __context__.SourceCodeLine = 1036;
        MYSIRIUS . SetTextLine(  (int)(0) ,  CURRENTSONG .ToString()  ,  (int)(0) ) ; 
        
        __context__.SourceCodeLine = 1038;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPSTRING == " - "))  ) ) 
            { 
            __context__.SourceCodeLine = 1039;
            MYSIRIUS . SetTextLine(  (int)(1) ,  ""  ,  (int)(0) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1041;
            MYSIRIUS . SetTextLine(  (int)(1) ,  TEMPSTRING .ToString()  ,  (int)(0) ) ; 
            } 
        
        __context__.SourceCodeLine = 1043;
        MYSIRIUS . SetTextLine(  (int)(2) ,  CURRENTARTIST .ToString()  ,  (int)(0) ) ; 
        __context__.SourceCodeLine = 1044;
        MYSIRIUS . SetTextLine(  (int)(3) ,  CURRENTCHANNELCATEGORY .ToString()  ,  (int)(0) ) ; 
        
        __context__.SourceCodeLine = 1046;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNER_IS_SIRIUS  .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 1047;
            MYSIRIUS . SetTextLine(  (int)(4) ,  CURRENTCOMPOSER .ToString()  ,  (int)(1) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1049;
            MYSIRIUS . SetTextLine(  (int)(4) ,  ""  ,  (int)(1) ) ; 
            } 
        
        __context__.SourceCodeLine = 1053;
        MYSIRIUS . TriggerStateChangedEvent ( ) ; 
        
        }
        
    /// <summary>
    /// Sets NEXT_PRESET high and then low in response to a library next-preset call. The four tune
    /// and category methods below pulse their own outputs the same way.
    /// </summary>
    public void TRIGGERNEXTPRESET (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1059;
            NEXT_PRESET  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1060;
            NEXT_PRESET  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1061;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void TRIGGERPREVIOUSPRESET (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1067;
            PREVIOUS_PRESET  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1068;
            PREVIOUS_PRESET  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1069;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void TRIGGERTUNEUP (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1075;
            TUNE_UP  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1076;
            TUNE_UP  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1077;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void TRIGGERTUNEDOWN (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1083;
            TUNE_DOWN  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1084;
            TUNE_DOWN  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1085;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void TRIGGERCATEGORYUP (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1091;
            CATEGORY_UP  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1092;
            CATEGORY_UP  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1093;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void TRIGGERCATEGORYDOWN (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1098;
            CATEGORY_DOWN  .Value = (ushort) (1) ; 
            __context__.SourceCodeLine = 1099;
            CATEGORY_DOWN  .Value = (ushort) (0) ; 
            __context__.SourceCodeLine = 1100;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void RECEIVEDUSERINPUT (  Crestron.SimplSharp.SimplSharpString INPUT ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1106;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Asks for a preset to be stored, using code 42. Only the low 16 bits of PRESET are kept: 5
    /// stays 5, 65537 becomes 1 and -1 becomes 65535, while 0 and 65536 become 0 and send nothing.
    /// Any held PIN request is dropped first. PRESETMODIFIED keeps the number for the row update in
    /// case 54.
    /// </summary>
    public void STOREPRESET (  int PRESET ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1111;
            PRESETMODIFIED = (ushort) ( Functions.LowWord( (uint)( PRESET ) ) ) ; 
            __context__.SourceCodeLine = 1113;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETMODIFIED > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 1115;
                WAITINGFORPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1116;
                PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1117;
                // MODULEID 3 with preset 5 sends '3|42|5||'. The value is cast to short for
                // formatting, so anything above 32767 prints as negative: 65535 is sent as -1.
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(42) , (short)(PRESETMODIFIED) ) ; 
                } 
            
            __context__.SourceCodeLine = 1120;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Same steps as STOREPRESET, but sends code 44. The held PIN request is dropped, and
    /// PRESETMODIFIED is updated even when the value is 0.
    /// </summary>
    public void SELECTPRESET (  int PRESET ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1126;
            PRESETMODIFIED = (ushort) ( Functions.LowWord( (uint)( PRESET ) ) ) ; 
            __context__.SourceCodeLine = 1128;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETMODIFIED > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 1130;
                WAITINGFORPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1131;
                PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1132;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(44) , (short)(PRESETMODIFIED) ) ; 
                } 
            
            __context__.SourceCodeLine = 1136;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Same steps as STOREPRESET, but sends code 43. ITEMHELD offers a Clear button only when the
    /// row name does not contain 'Preset'.
    /// </summary>
    public void CLEARPRESET (  int PRESET ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1141;
            PRESETMODIFIED = (ushort) ( Functions.LowWord( (uint)( PRESET ) ) ) ; 
            __context__.SourceCodeLine = 1143;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETMODIFIED > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 1145;
                WAITINGFORPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1146;
                PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1147;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(43) , (short)(PRESETMODIFIED) ) ; 
                } 
            
            __context__.SourceCodeLine = 1150;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Direct tuning from the library. The channel text is converted with Atoi and sent with code
    /// 36. The reply carrying code 36 in the guide handler decides whether a PIN is needed, and
    /// KEYPADCHANNELREQUESTED stays set for that prompt. For MODULEID 3, channel '120' sends
    /// '3|36|120||', while '300' is above 255 and sends nothing.
    /// </summary>
    public void TUNE (  Crestron.SimplSharp.SimplSharpString BAND , Crestron.SimplSharp.SimplSharpString CHANNEL ) 
        { 
        CrestronString TEMPCHAN;
        TEMPCHAN  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1158;
            TEMPCHAN = (CrestronString) CHANNEL . ToString() ; 
            
            __context__.SourceCodeLine = 1160;
            // Atoi's result is cast to ushort, and the range test below lets only 0 to 255
            // through.
            KEYPADCHANNELREQUESTED = (ushort) ( Functions.Atoi( TEMPCHAN ) ) ; 
            
            __context__.SourceCodeLine = 1162;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( ( Functions.BoolToInt(KEYPADCHANNELREQUESTED >= 0)) ) && Functions.TestForTrue ( ( Functions.BoolToInt(KEYPADCHANNELREQUESTED <= 255)) )  ))  ) ) 
                { 
                __context__.SourceCodeLine = 1164;
                MakeString ( SCROLLINFOREQUEST__DOLLAR__ , "{0:d}|{1:d}|{2:d}||\x0D" , MODULEID .UshortValue , (short)(36) , (short)(KEYPADCHANNELREQUESTED) ) ; 
                } 
            
            __context__.SourceCodeLine = 1167;
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Compares the low 16 bits of the entered PIN with PIN_IN_USE. On a match, PINCORRECT sends
    /// the held tune request and then the prompt is closed. On a mismatch the prompt is shown again
    /// with a new message, and the held request stays in place. With PIN_IN_USE 1234, both 1234 and
    /// 66770 are accepted, since 66770 has a low word of 1234.
    /// </summary>
    public void CHECKPIN (  int PIN ) 
        { 
        ushort TEMPPIN = 0;
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1174;
            TEMPPIN = (ushort) ( Functions.LowWord( (uint)( PIN ) ) ) ; 
            
            __context__.SourceCodeLine = 1176;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPPIN == PIN_IN_USE  .UshortValue))  ) ) 
                { 
                __context__.SourceCodeLine = 1178;
                // PINCORRECT runs before PinEntryPending is cleared and the message is taken down,
                // so the tune request goes out first.
                PINCORRECT (  __context__  ) ; 
                __context__.SourceCodeLine = 1179;
                MYSIRIUS.PinEntryPending = 0; 
                __context__.SourceCodeLine = 1180;
                MYSIRIUS . TriggerStatusMsgEvent ( "" , 0 , "confirmation" , 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1184;
                MYSIRIUS . AssignStatusMsgButtons ( "Enter" , "Cancel" , "" , "" , "" ) ; 
                __context__.SourceCodeLine = 1185;
                MYSIRIUS . TriggerStatusMsgEvent ( "PIN is incorrect.  Please try again." , 60 , "numeric" , 1 ) ; 
                } 
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Drops the held request and closes the prompt. PAGEREQUESTINGPIN is cleared as well, so a
    /// later PIN check has nothing to send.
    /// </summary>
    public void PINENTRYCANCELED (  ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1193;
            WAITINGFORPIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1194;
            MYSIRIUS.PinEntryPending = 0; 
            __context__.SourceCodeLine = 1195;
            PAGEREQUESTINGPIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1196;
            MYSIRIUS . TriggerStatusMsgEvent ( "" , 0 , "confirmation" , 0 ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// A long press on a preset row opens a save dialog. Outside mode 22 nothing happens. ITEM
    /// indexes the name array directly and is stored in PresetToSave. Find returns 0 when 'Preset'
    /// is absent, so a row whose name contains it gets Save and Cancel only, and any other row also
    /// gets Clear. While SavePresetPending is 1, PARSENUMBEROFRECORDS leaves ItemCnt alone, and
    /// case 54 updates a single row.
    /// </summary>
    public void ITEMHELD (  int ITEM ) 
        { 
        CrestronString DISPLAYMSG;
        DISPLAYMSG  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1203;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 22))  ) ) 
                { 
                __context__.SourceCodeLine = 1205;
                DISPLAYMSG = (CrestronString) "What would you like to do?" ; 
                
                __context__.SourceCodeLine = 1207;
                MYSIRIUS.SavePresetPending = 1; 
                __context__.SourceCodeLine = 1208;
                MYSIRIUS.PresetToSave = ITEM; 
                
                __context__.SourceCodeLine = 1210;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( Functions.Find( "Preset" , SCROLLLISTCHANNELNAME__DOLLAR__ [ ITEM ] ) == 0 ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1212;
                    MYSIRIUS . AssignStatusMsgButtons ( "Save" , "Cancel" , "" , "" , "" ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1216;
                    MYSIRIUS . AssignStatusMsgButtons ( "Save" , "Clear" , "Cancel" , "" , "" ) ; 
                    } 
                
                __context__.SourceCodeLine = 1219;
                MYSIRIUS . TriggerStatusMsgEvent ( DISPLAYMSG .ToString() , 60 , "confirmation" , 1 ) ; 
                } 
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public void MENULINESELECTED (  int LINE ) 
        { 
        CrestronString ROWTEXT;
        ROWTEXT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 30, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1228;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 29))  ) ) 
                { 
                __context__.SourceCodeLine = 1230;
                MYSIRIUS . AssignStatusMsgButtons ( "" , "" , "" , "" , "" ) ; 
                __context__.SourceCodeLine = 1231;
                MYSIRIUS . TriggerStatusMsgEvent ( "Downloading Channel Guide..." , 0 , "confirmation" , 1 ) ; 
                __context__.SourceCodeLine = 1232;
                MYSIRIUS . TriggerStateChangedEvent ( ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1234;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 20))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1236;
                    ROWTEXT = (CrestronString) MYSIRIUSMENU.GetMenuListItem( (int)( (LINE - 1) ) ) . ToString() ; 
                    __context__.SourceCodeLine = 1237;
                    // Busy is raised before the label is matched, so a row text matching none of
                    // the three labels leaves the busy state on.
                    MYSIRIUSMENU . TriggerBusyEvent ( (int)( 1 ) , (int)( 5 ) ) ; 
                    
                    __context__.SourceCodeLine = 1239;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ROWTEXT == "Presets"))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1241;
                        // SCROLLMODE is set here and set again to the same value by INITSCROLLLIST
                        // inside the helper.
                        SCROLLMODE = (ushort) ( 22 ) ; 
                        __context__.SourceCodeLine = 1242;
                        SCROLLPRESETS (  __context__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1244;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ROWTEXT == "Categories"))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1246;
                            SCROLLMODE = (ushort) ( 21 ) ; 
                            __context__.SourceCodeLine = 1247;
                            SCROLLCATEGORIES (  __context__  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1249;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ROWTEXT == "Channels"))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1251;
                                SCROLLMODE = (ushort) ( 24 ) ; 
                                __context__.SourceCodeLine = 1252;
                                SCROLLUSERCHANNELS (  __context__  ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1261;
                    // Only the low 16 bits of LINE are kept. LINESELECTED then uses the value
                    // directly as the row index.
                    SELECTEDLINE = (ushort) ( Functions.LowWord( (uint)( LINE ) ) ) ; 
                    __context__.SourceCodeLine = 1262;
                    LINESELECTED (  __context__  ) ; 
                    } 
                
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// From a category's channel list, goes back to the category list and sends a new count
    /// request. From any other mode it shows the three-row main menu, setting both SCROLLMAX and
    /// ItemCnt to 3 and refilling the rows through UPDATELIST.
    /// </summary>
    public void BACKSELECTED (  ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1269;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCROLLMODE == 25))  ) ) 
                { 
                __context__.SourceCodeLine = 1271;
                SCROLLMODE = (ushort) ( 21 ) ; 
                __context__.SourceCodeLine = 1272;
                SCROLLCATEGORIES (  __context__  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1276;
                SCROLLMODE = (ushort) ( 20 ) ; 
                __context__.SourceCodeLine = 1277;
                MYSIRIUSMENU . Level = (int)( 1 ) ; 
                __context__.SourceCodeLine = 1278;
                SCROLLMAX = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 1279;
                MYSIRIUSMENU . ItemCnt = (int)( 3 ) ; 
                __context__.SourceCodeLine = 1280;
                MYSIRIUSMENU . Title = ("Main Menu") . ToString() ; 
                __context__.SourceCodeLine = 1281;
                UPDATELIST (  __context__  ) ; 
                __context__.SourceCodeLine = 1282;
                MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                } 
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Returns to the top level according to TUNERREADY, and clears SavePresetPending and
    /// PinEntryPending. It uses the same two start states as FunctionMain, with SCROLLMAX set to 3
    /// or 1 alongside ItemCnt.
    /// </summary>
    public void RESETMEDIAPLAYER (  ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1288;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TUNERREADY  .Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 1290;
                SCROLLMODE = (ushort) ( 20 ) ; 
                __context__.SourceCodeLine = 1291;
                SCROLLMAX = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 1292;
                MYSIRIUSMENU . ItemCnt = (int)( 3 ) ; 
                __context__.SourceCodeLine = 1293;
                MYSIRIUSMENU . Level = (int)( 1 ) ; 
                __context__.SourceCodeLine = 1294;
                MYSIRIUSMENU . Title = ("Main Menu") . ToString() ; 
                __context__.SourceCodeLine = 1295;
                MYSIRIUS.SavePresetPending = 0; 
                __context__.SourceCodeLine = 1296;
                MYSIRIUS.PinEntryPending = 0; 
                __context__.SourceCodeLine = 1297;
                MYSIRIUS . TriggerStatusMsgEvent ( "" , 0 , "confirmation" , 0 ) ; 
                __context__.SourceCodeLine = 1298;
                UPDATELIST (  __context__  ) ; 
                __context__.SourceCodeLine = 1299;
                MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1303;
                SCROLLMODE = (ushort) ( 29 ) ; 
                __context__.SourceCodeLine = 1304;
                SCROLLMAX = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1305;
                MYSIRIUSMENU . ItemCnt = (int)( 1 ) ; 
                __context__.SourceCodeLine = 1306;
                MYSIRIUSMENU . Level = (int)( 1 ) ; 
                __context__.SourceCodeLine = 1307;
                MYSIRIUSMENU . Title = ("") . ToString() ; 
                __context__.SourceCodeLine = 1308;
                MYSIRIUS.SavePresetPending = 0; 
                __context__.SourceCodeLine = 1309;
                MYSIRIUS.PinEntryPending = 0; 
                __context__.SourceCodeLine = 1310;
                MYSIRIUS . TriggerStatusMsgEvent ( "Downloading Channel Guide..." , 0 , "confirmation" , 1 ) ; 
                __context__.SourceCodeLine = 1311;
                UPDATELIST (  __context__  ) ; 
                __context__.SourceCodeLine = 1312;
                MYSIRIUSMENU . TriggerStateChangedEvent ( ) ; 
                } 
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Creates the arrays, library objects and signal objects, then attaches the five input
        /// handlers. Per-row arrays have 256 entries so rows 1 to 255 can be indexed directly,
        /// leaving slot 0 spare. Each signal is registered under its index constant in the list for
        /// its kind.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // The numeric row arrays are 256 long. The length check in PARSECHANNELDATA and the
            // 255 caps in UPDATELIST and the guide handler all rely on this size.
            SCROLLLISTINDEX  = new ushort[ 256 ];
            SCROLLLISTSTATUS  = new ushort[ 256 ];
            SCROLLLISTINDEXOUT  = new ushort[ 256 ];
            SCROLLLISTCHANNELNUMBER  = new ushort[ 256 ];
            SCROLLLISTCHANNELSTATUS  = new ushort[ 256 ];
            // Each text is created with a maximum length: 50 characters for names, categories and
            // index strings, 100 for artist and composer, 120 for song and 10 for channel-number
            // strings.
            LASTCATEGORYSELECTED__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            SCROLLLISTCHANNELNUMBER__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELNUMBER__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
            }
            
            SCROLLLISTCHANNELNAME__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELNAME__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            }
            
            SCROLLLISTCHANNELCATEGORY__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELCATEGORY__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            }
            
            SCROLLLISTCHANNELSONG__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELSONG__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 120, this );
            }
            
            SCROLLLISTCHANNELARTIST__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELARTIST__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
            }
            
            SCROLLLISTCHANNELCOMPOSER__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTCHANNELCOMPOSER__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
            }
            
            SCROLLLISTINDEX__DOLLAR__  = new CrestronString[ 256 ];
            for( uint i = 0; i < 256; i++ )
            {
                SCROLLLISTINDEX__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            }
            
            MYSIRIUS  = new Satellite_Radio.SiriusXM();
            MYSIRIUSMENU  = new Satellite_Radio.SiriusXMMenu();
            INITSIRIUS  = new Satellite_Radio.InitializeSiriusXM();
            TUNER_IS_SIRIUS = new Crestron.Logos.SplusObjects.DigitalInput( TUNER_IS_SIRIUS__DigitalInput__, this );
            m_DigitalInputList.Add( TUNER_IS_SIRIUS__DigitalInput__, TUNER_IS_SIRIUS );
            
            TUNER_IS_XM = new Crestron.Logos.SplusObjects.DigitalInput( TUNER_IS_XM__DigitalInput__, this );
            m_DigitalInputList.Add( TUNER_IS_XM__DigitalInput__, TUNER_IS_XM );
            
            TUNERREADY = new Crestron.Logos.SplusObjects.DigitalInput( TUNERREADY__DigitalInput__, this );
            m_DigitalInputList.Add( TUNERREADY__DigitalInput__, TUNERREADY );
            
            NOW_PLAYING_INFO_CHANGED = new Crestron.Logos.SplusObjects.DigitalInput( NOW_PLAYING_INFO_CHANGED__DigitalInput__, this );
            m_DigitalInputList.Add( NOW_PLAYING_INFO_CHANGED__DigitalInput__, NOW_PLAYING_INFO_CHANGED );
            
            READY = new Crestron.Logos.SplusObjects.DigitalOutput( READY__DigitalOutput__, this );
            m_DigitalOutputList.Add( READY__DigitalOutput__, READY );
            
            TUNE_DOWN = new Crestron.Logos.SplusObjects.DigitalOutput( TUNE_DOWN__DigitalOutput__, this );
            m_DigitalOutputList.Add( TUNE_DOWN__DigitalOutput__, TUNE_DOWN );
            
            TUNE_UP = new Crestron.Logos.SplusObjects.DigitalOutput( TUNE_UP__DigitalOutput__, this );
            m_DigitalOutputList.Add( TUNE_UP__DigitalOutput__, TUNE_UP );
            
            PREVIOUS_PRESET = new Crestron.Logos.SplusObjects.DigitalOutput( PREVIOUS_PRESET__DigitalOutput__, this );
            m_DigitalOutputList.Add( PREVIOUS_PRESET__DigitalOutput__, PREVIOUS_PRESET );
            
            NEXT_PRESET = new Crestron.Logos.SplusObjects.DigitalOutput( NEXT_PRESET__DigitalOutput__, this );
            m_DigitalOutputList.Add( NEXT_PRESET__DigitalOutput__, NEXT_PRESET );
            
            CATEGORY_UP = new Crestron.Logos.SplusObjects.DigitalOutput( CATEGORY_UP__DigitalOutput__, this );
            m_DigitalOutputList.Add( CATEGORY_UP__DigitalOutput__, CATEGORY_UP );
            
            CATEGORY_DOWN = new Crestron.Logos.SplusObjects.DigitalOutput( CATEGORY_DOWN__DigitalOutput__, this );
            m_DigitalOutputList.Add( CATEGORY_DOWN__DigitalOutput__, CATEGORY_DOWN );
            
            MODULEID = new Crestron.Logos.SplusObjects.AnalogInput( MODULEID__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MODULEID__AnalogSerialInput__, MODULEID );
            
            PIN_IN_USE = new Crestron.Logos.SplusObjects.AnalogInput( PIN_IN_USE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PIN_IN_USE__AnalogSerialInput__, PIN_IN_USE );
            
            FROM_MEDIA_PLAYER = new Crestron.Logos.SplusObjects.StringInput( FROM_MEDIA_PLAYER__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( FROM_MEDIA_PLAYER__AnalogSerialInput__, FROM_MEDIA_PLAYER );
            
            CURRENTCHANNELNUMBER = new Crestron.Logos.SplusObjects.StringInput( CURRENTCHANNELNUMBER__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTCHANNELNUMBER__AnalogSerialInput__, CURRENTCHANNELNUMBER );
            
            CURRENTCHANNELNAME = new Crestron.Logos.SplusObjects.StringInput( CURRENTCHANNELNAME__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTCHANNELNAME__AnalogSerialInput__, CURRENTCHANNELNAME );
            
            CURRENTCHANNELCATEGORY = new Crestron.Logos.SplusObjects.StringInput( CURRENTCHANNELCATEGORY__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTCHANNELCATEGORY__AnalogSerialInput__, CURRENTCHANNELCATEGORY );
            
            CURRENTSONG = new Crestron.Logos.SplusObjects.StringInput( CURRENTSONG__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTSONG__AnalogSerialInput__, CURRENTSONG );
            
            CURRENTARTIST = new Crestron.Logos.SplusObjects.StringInput( CURRENTARTIST__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTARTIST__AnalogSerialInput__, CURRENTARTIST );
            
            CURRENTCOMPOSER = new Crestron.Logos.SplusObjects.StringInput( CURRENTCOMPOSER__AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CURRENTCOMPOSER__AnalogSerialInput__, CURRENTCOMPOSER );
            
            SCROLLINFOREQUEST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__, SCROLLINFOREQUEST__DOLLAR__ );
            
            TO_MEDIA_PLAYER = new Crestron.Logos.SplusObjects.StringOutput( TO_MEDIA_PLAYER__AnalogSerialOutput__, this );
            m_StringOutputList.Add( TO_MEDIA_PLAYER__AnalogSerialOutput__, TO_MEDIA_PLAYER );
            
            // GUIDEINFO$ is a buffer input holding 5000 characters. Records collect here until the
            // change handler removes them one by one.
            GUIDEINFO__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEINFO__DOLLAR____AnalogSerialInput__, 5000, this );
            m_StringInputList.Add( GUIDEINFO__DOLLAR____AnalogSerialInput__, GUIDEINFO__DOLLAR__ );
            
            
            
            // Only these five events have handlers. MODULEID, PIN_IN_USE and the CURRENT strings
            // are read when needed rather than watched.
            GUIDEINFO__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEINFO__DOLLAR___OnChange_0, false ) );
            NOW_PLAYING_INFO_CHANGED.OnDigitalRelease.Add( new InputChangeHandlerWrapper( NOW_PLAYING_INFO_CHANGED_OnRelease_1, false ) );
            TUNERREADY.OnDigitalPush.Add( new InputChangeHandlerWrapper( TUNERREADY_OnPush_2, false ) );
            TUNERREADY.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TUNERREADY_OnRelease_3, false ) );
            FROM_MEDIA_PLAYER.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MEDIA_PLAYER_OnChange_4, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and encoding to the base object. All other setup
        /// happens in LogosSplusInitialize and FunctionMain.
        /// </summary>
        public CrestronModuleClass_SIRIUS_XM_CORE_3_INTERFACE_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// 1 while the guide handler is draining GUIDEINFO$, 0 otherwise. The handler's catch also
        /// resets it, so an exception does not block later records.
        /// </summary>
        private ushort SEMAPHORE = 0;
        /// <summary>
        /// The current list mode, read by UPDATELIST, LINESELECTED and the guide handler. Mode 20
        /// is the main menu and 29 the not-ready placeholder. 21 is set by SCROLLCATEGORIES, 22 by
        /// SCROLLPRESETS, 23 by SCROLLALLCHANNELS, 24 by SCROLLUSERCHANNELS, and 25 by selecting a
        /// category.
        /// </summary>
        private ushort SCROLLMODE = 0;
        /// <summary>
        /// First row number of the loaded list. Every count reply sets it to 1, and it is used to
        /// compute displayed positions.
        /// </summary>
        private ushort SCROLLINDEX = 0;
        /// <summary>
        /// Row count from the last count reply. It is 0 while a request is outstanding, and set to
        /// 3 or 1 by the reset and back paths.
        /// </summary>
        private ushort SCROLLMAX = 0;
        private ushort LASTSCROLLINDEX = 0;
        /// <summary>
        /// Numeric index of the last opened category, sent as the fifth field of mode 25 row
        /// requests.
        /// </summary>
        private ushort LASTCATEGORYSELECTED = 0;
        private ushort LASTPRESETINDEX = 0;
        private ushort LASTCATEGORYINDEX = 0;
        private ushort LASTPRESETHIGHLIGHT = 0;
        private ushort LASTCATEGORYHIGHLIGHT = 0;
        /// <summary>
        /// 0 when no PIN-gated tune is held. Otherwise it holds a list line or a channel number,
        /// depending on PAGEREQUESTINGPIN.
        /// </summary>
        private ushort WAITINGFORPIN = 0;
        /// <summary>
        /// 0 means nothing is held, 1 means WAITINGFORPIN is a list line, and 2 means it is a
        /// keypad channel.
        /// </summary>
        private ushort PAGEREQUESTINGPIN = 0;
        /// <summary>
        /// Per-row index parsed from row replies. It is sent with code 41 when a row is picked, and
        /// broadcast updates are matched against it.
        /// </summary>
        private ushort[] SCROLLLISTINDEX;
        /// <summary>
        /// Per-row status bits. Bit 4 makes LINESELECTED ask for a PIN, and broadcast updates
        /// overwrite the value.
        /// </summary>
        private ushort[] SCROLLLISTSTATUS;
        private ushort HIGHLIGHTEDITEM = 0;
        /// <summary>
        /// Clamped to SCROLLMAX whenever PARSENUMBEROFRECORDS handles a count reply.
        /// </summary>
        private ushort HIGHLIGHT = 0;
        private ushort TEMPLISTSIZE = 0;
        private ushort[] SCROLLLISTINDEXOUT;
        private ushort[] SCROLLLISTCHANNELNUMBER;
        private ushort[] SCROLLLISTCHANNELSTATUS;
        private ushort CHANNELSELECTED = 0;
        private ushort SHOWPIN = 0;
        private ushort SELECTEDCATEGORYOUT = 0;
        private ushort SELECTEDLINE = 0;
        /// <summary>
        /// Channel number from the last TUNE call. Case 36 uses it as WAITINGFORPIN when a PIN is
        /// needed.
        /// </summary>
        private ushort KEYPADCHANNELREQUESTED = 0;
        /// <summary>
        /// Last preset number given to STOREPRESET, SELECTPRESET or CLEARPRESET. Case 54 flags that
        /// row when a pending save completes.
        /// </summary>
        private ushort PRESETMODIFIED = 0;
        private CrestronString[] SCROLLLISTCHANNELNUMBER__DOLLAR__;
        private CrestronString[] SCROLLLISTCHANNELNAME__DOLLAR__;
        private CrestronString[] SCROLLLISTCHANNELCATEGORY__DOLLAR__;
        private CrestronString[] SCROLLLISTCHANNELSONG__DOLLAR__;
        private CrestronString[] SCROLLLISTCHANNELARTIST__DOLLAR__;
        private CrestronString[] SCROLLLISTCHANNELCOMPOSER__DOLLAR__;
        private CrestronString[] SCROLLLISTINDEX__DOLLAR__;
        private CrestronString LASTCATEGORYSELECTED__DOLLAR__;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// The player, its menu and the setup object that carries messages in and out. They are
        /// created in LogosSplusInitialize and wired together in FunctionMain.
        /// </summary>
        private Satellite_Radio.SiriusXM MYSIRIUS;
        private Satellite_Radio.SiriusXMMenu MYSIRIUSMENU;
        private Satellite_Radio.InitializeSiriusXM INITSIRIUS;
        /// <summary>
        /// Signal keys, numbered from 0 separately for each kind of input and output.
        /// </summary>
        private const uint TUNER_IS_SIRIUS__DigitalInput__ = 0;
        private const uint TUNER_IS_XM__DigitalInput__ = 1;
        private const uint TUNERREADY__DigitalInput__ = 2;
        private const uint NOW_PLAYING_INFO_CHANGED__DigitalInput__ = 3;
        private const uint MODULEID__AnalogSerialInput__ = 0;
        private const uint PIN_IN_USE__AnalogSerialInput__ = 1;
        private const uint GUIDEINFO__DOLLAR____AnalogSerialInput__ = 2;
        private const uint FROM_MEDIA_PLAYER__AnalogSerialInput__ = 3;
        private const uint CURRENTCHANNELNUMBER__AnalogSerialInput__ = 4;
        private const uint CURRENTCHANNELNAME__AnalogSerialInput__ = 5;
        private const uint CURRENTCHANNELCATEGORY__AnalogSerialInput__ = 6;
        private const uint CURRENTSONG__AnalogSerialInput__ = 7;
        private const uint CURRENTARTIST__AnalogSerialInput__ = 8;
        private const uint CURRENTCOMPOSER__AnalogSerialInput__ = 9;
        private const uint READY__DigitalOutput__ = 0;
        private const uint TUNE_DOWN__DigitalOutput__ = 1;
        private const uint TUNE_UP__DigitalOutput__ = 2;
        private const uint PREVIOUS_PRESET__DigitalOutput__ = 3;
        private const uint NEXT_PRESET__DigitalOutput__ = 4;
        private const uint CATEGORY_UP__DigitalOutput__ = 5;
        private const uint CATEGORY_DOWN__DigitalOutput__ = 6;
        private const uint SCROLLINFOREQUEST__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint TO_MEDIA_PLAYER__AnalogSerialOutput__ = 1;
        private Crestron.Logos.SplusObjects.DigitalInput TUNER_IS_SIRIUS; 
        private Crestron.Logos.SplusObjects.DigitalInput TUNER_IS_XM; 
        private Crestron.Logos.SplusObjects.DigitalInput TUNERREADY; 
        private Crestron.Logos.SplusObjects.DigitalInput NOW_PLAYING_INFO_CHANGED; 
        private Crestron.Logos.SplusObjects.DigitalOutput READY; 
        private Crestron.Logos.SplusObjects.DigitalOutput TUNE_DOWN; 
        private Crestron.Logos.SplusObjects.DigitalOutput TUNE_UP; 
        private Crestron.Logos.SplusObjects.DigitalOutput PREVIOUS_PRESET; 
        private Crestron.Logos.SplusObjects.DigitalOutput NEXT_PRESET; 
        private Crestron.Logos.SplusObjects.DigitalOutput CATEGORY_UP; 
        private Crestron.Logos.SplusObjects.DigitalOutput CATEGORY_DOWN; 
        /// <summary>
        /// This module's id. It leads every outgoing request and is compared with the leading
        /// number of every guide record.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput MODULEID; 
        /// <summary>
        /// The value CHECKPIN compares the low word of the entered PIN against.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput PIN_IN_USE; 
        private Crestron.Logos.SplusObjects.BufferInput GUIDEINFO__DOLLAR__; 
        private Crestron.Logos.SplusObjects.StringInput FROM_MEDIA_PLAYER; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTCHANNELNUMBER; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTCHANNELNAME; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTCHANNELCATEGORY; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTSONG; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTARTIST; 
        private Crestron.Logos.SplusObjects.StringInput CURRENTCOMPOSER; 
        /// <summary>
        /// Carries every request this class sends toward the tuner side, one
        /// carriage-return-terminated line per assignment.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput SCROLLINFOREQUEST__DOLLAR__; 
        private Crestron.Logos.SplusObjects.StringOutput TO_MEDIA_PLAYER; 
        
        /// <summary>
        /// An empty structure created in LogosSplusInitialize and assigned to NVRAM. It holds no
        /// fields.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Wraps the platform event so that Reset, Set and Wait return 1 for true and 0 for false.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__() {}
            public new int Reset() { if (!base.Reset()) return 0; else return 1; }
            public new int Set() { if (!base.Set()) return 0; else return 1; }
            /// <summary>
            /// Returns 1 when the wait succeeded within timeOutInMs and 0 when it did not.
            /// </summary>
            public int Wait(int timeOutInMs) { if (!base.Wait(timeOutInMs)) return 0; else return 1; }
        }
        /// <summary>
        /// The same wrapper pattern for the mutex. WaitForMutex returns 1 on success and 0
        /// otherwise, and Close and ReleaseMutex pass straight through.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { if (!base.WaitForMutex()) return 0; else return 1; }
        }
    }
}
