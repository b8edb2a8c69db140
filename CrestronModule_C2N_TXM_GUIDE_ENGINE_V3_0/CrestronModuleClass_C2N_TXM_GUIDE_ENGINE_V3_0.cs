/*
 * Keeps a channel guide for a SIMPL+ program. PROCESS parses messages from GUIDEINFO$ into
 * CHANNELS, CATEGORIES, CATEGORYMAP and the sorted FULLLIST and USERLIST, and requests on
 * GUIDEREQUEST$ are answered from those tables on GUIDERESPONSE$. LogosSplusInitialize must run
 * first to allocate the tables and bind the handlers; FunctionMain then clears the tables and
 * loads the SID, icon and search-term tables. The lists hold channel numbers from index 1 in
 * ascending order, so paging requests can walk them by position. A preset save spans two handlers:
 * a request arms it and a PRESETMODEFB change completes it.
 */
namespace CrestronModule_C2N_TXM_GUIDE_ENGINE_V3_0
{
    using global::System;
    using global::System.Collections.Generic;
    using global::Crestron.Logos.SplusObjects;
    using global::Crestron.Logos.SplusLibrary;
    using global::Crestron.SimplSharp;
    using global::Crestron.SimplSharp.CrestronIO;
    using global::Amib.Threading;
    
    /// <summary>
    /// All state below is shared by the handlers that LogosSplusInitialize binds. The two SEMAPHORE
    /// fields are the only guard, and each one keeps a single buffer's handler from running twice
    /// at once. Most tables are read from index 1 up to a stored count. CHANNELS is the exception:
    /// it is indexed directly by channel number, 0 to 255.
    /// </summary>
    public class CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V3_0 : SplusObject
    {
        
        /// <summary>
        /// Index of each digital input. LogosSplusInitialize creates the input with this number and
        /// registers it in m_DigitalInputList under the same key, so two inputs must never share a
        /// number.
        /// </summary>
        private const uint POWERONFB__DigitalInput__ = 0;
        private const uint POWERINGONFB__DigitalInput__ = 1;
        private const uint SHOWCATLIST__DigitalInput__ = 2;
        private const uint SHOWCHANNELLIST__DigitalInput__ = 3;
        private const uint GENERATEFOCUSLIST__DigitalInput__ = 4;
        private const uint CONCATENATESTRINGS__DigitalInput__ = 5;
        private const uint CONTROL_OK__DigitalInput__ = 6;
        /// <summary>
        /// Analog and string inputs share one numbering, 0 to 6 here. PRESETIN starts at 6 and
        /// takes 20 consecutive numbers, 6 to 25, so a new input must start at 26.
        /// </summary>
        private const uint SHOWCATEGORYCHANNELS__AnalogSerialInput__ = 0;
        private const uint GUIDEINFO__DOLLAR____AnalogSerialInput__ = 1;
        private const uint GUIDEREQUEST__DOLLAR____AnalogSerialInput__ = 2;
        private const uint ACTIVECHANNELNUMBERIN__DOLLAR____AnalogSerialInput__ = 3;
        private const uint CURRENTCHANNEL__AnalogSerialInput__ = 4;
        private const uint PRESETMODEFB__AnalogSerialInput__ = 5;
        private const uint PRESETIN__AnalogSerialInput__ = 6;
        /// <summary>
        /// Base number of the 20 PRESETFB outputs, which take digital output numbers 0 to 19.
        /// </summary>
        private const uint PRESETFB__DigitalOutput__ = 0;
        /// <summary>
        /// Analog and string outputs share numbers 0 to 14, and PRESETNAMEOUT$ starts at 15 and
        /// takes 15 to 34 for its 20 entries.
        /// </summary>
        private const uint NEWCHANNEL__AnalogSerialOutput__ = 0;
        private const uint PRESETMODEOUT__AnalogSerialOutput__ = 1;
        private const uint SATSIGNALSTRENGTHOUT__AnalogSerialOutput__ = 2;
        private const uint REPSIGNALSTRENGTHOUT__AnalogSerialOutput__ = 3;
        private const uint TUNED_CHANNEL_ICON__AnalogSerialOutput__ = 4;
        private const uint GUIDERESPONSE__DOLLAR____AnalogSerialOutput__ = 5;
        private const uint ACTIVATIONNUMBER__DOLLAR____AnalogSerialOutput__ = 6;
        private const uint GUIDEERRORMESSAGE__AnalogSerialOutput__ = 7;
        private const uint FOCUSLIST__DOLLAR____AnalogSerialOutput__ = 8;
        private const uint TUNEDCHANNELNAMEOUT__DOLLAR____AnalogSerialOutput__ = 9;
        private const uint TUNEDCHANNELCATEGORYOUT__DOLLAR____AnalogSerialOutput__ = 10;
        private const uint TUNEDCHANNELSONGOUT__DOLLAR____AnalogSerialOutput__ = 11;
        private const uint TUNEDCHANNELARTISTOUT__DOLLAR____AnalogSerialOutput__ = 12;
        private const uint TUNEDCHANNELNUMBEROUT__DOLLAR____AnalogSerialOutput__ = 13;
        private const uint DIAGNOSTICSTRINGOUT__DOLLAR____AnalogSerialOutput__ = 14;
        private const uint PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ = 15;
        
        /// <summary>
        /// Together with POWERINGONFB, gates request handling: GUIDEREQUEST$ is read only while
        /// this input is 1 and POWERINGONFB is 0. Requests that arrive at other times stay in the
        /// buffer.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput POWERONFB;
        Crestron.Logos.SplusObjects.DigitalInput POWERINGONFB;
        /// <summary>
        /// A push prints the stored category list to the console through SHOWCATLIST_OnPush_5.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput SHOWCATLIST;
        /// <summary>
        /// A push prints FULLLIST with each channel's status, main category and title.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput SHOWCHANNELLIST;
        /// <summary>
        /// A push rebuilds FOCUSLIST$ from the non-zero PRESETIN values.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput GENERATEFOCUSLIST;
        /// <summary>
        /// Selects the framing PROCESS expects. A push sets HEADER 1 and OFFSET 5, and a release
        /// sets HEADER 2 and OFFSET 2, the same values FunctionMain starts with.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CONCATENATESTRINGS;
        /// <summary>
        /// SENDGLOBALUPDATE sends unsolicited lines only while this input is 1. Any change on it
        /// also re-runs the tuned-icon handler, which recomputes TUNED_CHANNEL_ICON.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CONTROL_OK;
        /// <summary>
        /// Setting it to a category number prints the channel numbers and titles CATEGORYMAP lists
        /// for that category.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SHOWCATEGORYCHANNELS;
        /// <summary>
        /// Up to 20000 characters of guide messages, each ended by byte 3. PROCESS takes complete
        /// messages off the front and leaves a partial one for a later change.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput GUIDEINFO__DOLLAR__;
        /// <summary>
        /// Up to 255 characters of requests, each ended by a carriage return; fields inside a
        /// request are separated by "|".
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput GUIDEREQUEST__DOLLAR__;
        /// <summary>
        /// Holds up to 4 characters of decimal channel number. Its value chooses the icon written
        /// to TUNED_CHANNEL_ICON.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput ACTIVECHANNELNUMBERIN__DOLLAR__;
        /// <summary>
        /// Channel number that commands 33 and 34 look up to report its position in FULLLIST or
        /// USERLIST.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput CURRENTCHANNEL;
        /// <summary>
        /// Feedback value compared with PRESETSAVETYPE; a match completes a pending preset save.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput PRESETMODEFB;
        /// <summary>
        /// Channel number stored in each of the 20 presets, addressed as 1 to 20. A value of 0
        /// counts as an empty preset for both the focus list and the preset page.
        /// </summary>
        InOutArray<AnalogInput> PRESETIN;
        /// <summary>
        /// Each entry is written 1 and then 0, giving a single pulse, to signal a preset recall
        /// (command 44) or a completed save.
        /// </summary>
        InOutArray<DigitalOutput> PRESETFB;
        /// <summary>
        /// Receives the channel number carried by request commands 36 and 41.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput NEWCHANNEL;
        /// <summary>
        /// Holds 1 or 2 while a preset save is pending and 0 otherwise; PRESETMODEFB_OnChange_0
        /// acts only while it is above 0.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput PRESETMODEOUT;
        /// <summary>
        /// This output and REPSIGNALSTRENGTHOUT receive the hex value parsed from messages with
        /// keywords 50 and 51.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SATSIGNALSTRENGTHOUT;
        Crestron.Logos.SplusObjects.AnalogOutput REPSIGNALSTRENGTHOUT;
        /// <summary>
        /// Icon value for the channel in ACTIVECHANNELNUMBERIN$, or 0 when that channel is unknown.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput TUNED_CHANNEL_ICON;
        /// <summary>
        /// Single output for every reply line and every unsolicited update. Each line starts with a
        /// connect number, which is 0 for updates, and ends with a carriage return.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput GUIDERESPONSE__DOLLAR__;
        /// <summary>
        /// Receives the text that follows "RADIO ID:" in the title of channel 0.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput ACTIVATIONNUMBER__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput GUIDEERRORMESSAGE;
        /// <summary>
        /// Receives the byte string built by GENERATEFOCUSLIST_OnPush_9.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput FOCUSLIST__DOLLAR__;
        /// <summary>
        /// These five outputs and DIAGNOSTICSTRINGOUT$ take the raw text of keywords 10 to 15, one
        /// keyword each, copied without parsing.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELNAMEOUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELCATEGORYOUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELSONGOUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELARTISTOUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput TUNEDCHANNELNUMBEROUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput DIAGNOSTICSTRINGOUT__DOLLAR__;
        /// <summary>
        /// Entry n carries the text of the message with keyword n + 15, so keywords 16 to 35 fill
        /// entries 1 to 20.
        /// </summary>
        InOutArray<StringOutput> PRESETNAMEOUT__DOLLAR__;
        //data structures
        CHANNELDATA[] CHANNELS; //1 Based Array
		/// <summary>
		/// Slots 1 to TOTALCATEGORIESSTORED hold the known categories sorted by CATNUMBER.
		/// UPDATECATEGORYLIST keeps that order and stops adding at 31 entries.
		/// </summary>
		CATEGORYDATA[] CATEGORIES; //- 1 based array
		/// <summary>
		/// For each category number 1 to 31, TOTAL counts its channels and MAP[category, 1..TOTAL]
		/// lists their numbers in ascending order without duplicates.
		/// </summary>
		CATEGORYSTRUCTURE CATEGORYMAP;
        //global variables
        ushort SEMAPHORE = 0;
        /// <summary>
        /// Set while GUIDEREQUEST$ is being drained, just as SEMAPHORE is set while PROCESS runs. A
        /// change that arrives during a run returns at once. Its text is still read by the running
        /// loop if it is in the buffer before the loop's last check; otherwise it waits for the
        /// next change.
        /// </summary>
        ushort SEMAPHORE2 = 0;
        ushort LASTCATEGORY = 0;
        ushort LASTCHANNEL = 0;
        /// <summary>
        /// Number of filled CATEGORIES slots, 0 to 31. Commands 21 and 31 report against it, and
        /// every category search stops at it.
        /// </summary>
        ushort TOTALCATEGORIESSTORED = 0;
        /// <summary>
        /// Upper bound of the CHANNELS slots scanned by LOOKUPCHANNEL and
        /// GETCATEGORYFROMCHANNELNUMBER.
        /// </summary>
        ushort TOTALCHANNELSSTORED = 0;
        /// <summary>
        /// Preset, 1 to 20, waiting for save confirmation, or 0 when no save is pending.
        /// </summary>
        ushort PRESETTOSAVE = 0;
        /// <summary>
        /// Connect number of the request that started the pending save, so the confirmation line
        /// goes back to that requester.
        /// </summary>
        ushort REQUESTIDSAVINGPRESET = 0;
        /// <summary>
        /// 1 after command 42 and 2 after command 43. The save completes only when PRESETMODEFB
        /// reports the same value.
        /// </summary>
        ushort PRESETSAVETYPE = 0;
        /// <summary>
        /// This count and USERLISTTOTALCHANNELS give the number of filled entries in each list,
        /// counted from index 1.
        /// </summary>
        ushort FULLLISTTOTALCHANNELS = 0;
        ushort USERLISTTOTALCHANNELS = 0;
        /// <summary>
        /// Channel numbers at indexes 1 to FULLLISTTOTALCHANNELS, ascending and without duplicates.
        /// Commands 23 and 33 and the channel printout read it.
        /// </summary>
        ushort [] FULLLIST;
        /// <summary>
        /// Channel numbers whose status had bit 3 (value 8) clear when last recorded, kept in the
        /// same sorted form. Commands 24 and 34 read it.
        /// </summary>
        ushort [] USERLIST;
        /// <summary>
        /// Value that the first byte of each guide message must equal; PROCESS drops messages with
        /// any other first byte.
        /// </summary>
        ushort HEADER = 0;
        /// <summary>
        /// 1-based position of the keyword's two hex characters within a message.
        /// </summary>
        ushort OFFSET = 0;
        /// <summary>
        /// Entries 1 to 256 pair with ICON_INDEX_LIST by index. FunctionMain fills every entry with
        /// -5 before loading the known values.
        /// </summary>
        short [] SID_LIST;
        /// <summary>
        /// Entry n is the icon for the SID stored in SID_LIST entry n; entries left at -5 are never
        /// reached because their SID never matches.
        /// </summary>
        short [] ICON_INDEX_LIST;
        /// <summary>
        /// Words looked for inside a category name. The index of the last term found becomes the
        /// category's icon value.
        /// </summary>
        CrestronString [] CATEGORY_SEARCH_TERMS;
        SplusNVRAM _SplusNVRAM = null;
        //local functions
        void SETKNOWNSIDLIST ( SplusExecutionContext __context__ ) 
            { 
            //Known Station Sids as of Sept 08 2010 - Beginning
            __context__.SourceCodeLine = 311;
            // Fills entries 1 to 193 in ascending order of SID. Entries 194 to 256 keep the -5
            // that FunctionMain wrote, and GETICONINDEX scans all 256 entries.
            SID_LIST [ 1] = (short) (0) ; 
            __context__.SourceCodeLine = 312;
            SID_LIST [ 2] = (short) (1) ; 
            __context__.SourceCodeLine = 313;
            SID_LIST [ 3] = (short) (3) ; 
            __context__.SourceCodeLine = 314;
            SID_LIST [ 4] = (short) (4) ; 
            __context__.SourceCodeLine = 315;
            SID_LIST [ 5] = (short) (5) ; 
            __context__.SourceCodeLine = 316;
            SID_LIST [ 6] = (short) (6) ; 
            __context__.SourceCodeLine = 317;
            SID_LIST [ 7] = (short) (7) ; 
            __context__.SourceCodeLine = 318;
            SID_LIST [ 8] = (short) (8) ; 
            __context__.SourceCodeLine = 319;
            SID_LIST [ 9] = (short) (9) ; 
            __context__.SourceCodeLine = 320;
            SID_LIST [ 10] = (short) (10) ; 
            __context__.SourceCodeLine = 321;
            SID_LIST [ 11] = (short) (11) ; 
            __context__.SourceCodeLine = 322;
            SID_LIST [ 12] = (short) (12) ; 
            __context__.SourceCodeLine = 323;
            SID_LIST [ 13] = (short) (13) ; 
            __context__.SourceCodeLine = 324;
            SID_LIST [ 14] = (short) (14) ; 
            __context__.SourceCodeLine = 325;
            SID_LIST [ 15] = (short) (15) ; 
            __context__.SourceCodeLine = 326;
            SID_LIST [ 16] = (short) (16) ; 
            __context__.SourceCodeLine = 327;
            SID_LIST [ 17] = (short) (17) ; 
            __context__.SourceCodeLine = 328;
            SID_LIST [ 18] = (short) (18) ; 
            __context__.SourceCodeLine = 329;
            SID_LIST [ 19] = (short) (19) ; 
            __context__.SourceCodeLine = 330;
            SID_LIST [ 20] = (short) (20) ; 
            __context__.SourceCodeLine = 331;
            SID_LIST [ 21] = (short) (21) ; 
            __context__.SourceCodeLine = 332;
            SID_LIST [ 22] = (short) (22) ; 
            __context__.SourceCodeLine = 333;
            SID_LIST [ 23] = (short) (23) ; 
            __context__.SourceCodeLine = 334;
            SID_LIST [ 24] = (short) (24) ; 
            __context__.SourceCodeLine = 335;
            SID_LIST [ 25] = (short) (25) ; 
            __context__.SourceCodeLine = 336;
            SID_LIST [ 26] = (short) (26) ; 
            __context__.SourceCodeLine = 337;
            SID_LIST [ 27] = (short) (27) ; 
            __context__.SourceCodeLine = 338;
            SID_LIST [ 28] = (short) (28) ; 
            __context__.SourceCodeLine = 339;
            SID_LIST [ 29] = (short) (29) ; 
            __context__.SourceCodeLine = 340;
            SID_LIST [ 30] = (short) (30) ; 
            __context__.SourceCodeLine = 341;
            SID_LIST [ 31] = (short) (31) ; 
            __context__.SourceCodeLine = 342;
            SID_LIST [ 32] = (short) (32) ; 
            __context__.SourceCodeLine = 343;
            SID_LIST [ 33] = (short) (34) ; 
            __context__.SourceCodeLine = 344;
            SID_LIST [ 34] = (short) (39) ; 
            __context__.SourceCodeLine = 345;
            SID_LIST [ 35] = (short) (40) ; 
            __context__.SourceCodeLine = 346;
            SID_LIST [ 36] = (short) (41) ; 
            __context__.SourceCodeLine = 347;
            SID_LIST [ 37] = (short) (42) ; 
            __context__.SourceCodeLine = 348;
            SID_LIST [ 38] = (short) (43) ; 
            __context__.SourceCodeLine = 349;
            SID_LIST [ 39] = (short) (44) ; 
            __context__.SourceCodeLine = 350;
            SID_LIST [ 40] = (short) (45) ; 
            __context__.SourceCodeLine = 351;
            SID_LIST [ 41] = (short) (46) ; 
            __context__.SourceCodeLine = 352;
            SID_LIST [ 42] = (short) (47) ; 
            __context__.SourceCodeLine = 353;
            SID_LIST [ 43] = (short) (48) ; 
            __context__.SourceCodeLine = 354;
            SID_LIST [ 44] = (short) (49) ; 
            __context__.SourceCodeLine = 355;
            SID_LIST [ 45] = (short) (50) ; 
            __context__.SourceCodeLine = 356;
            SID_LIST [ 46] = (short) (52) ; 
            __context__.SourceCodeLine = 357;
            SID_LIST [ 47] = (short) (53) ; 
            __context__.SourceCodeLine = 358;
            SID_LIST [ 48] = (short) (54) ; 
            __context__.SourceCodeLine = 359;
            SID_LIST [ 49] = (short) (60) ; 
            __context__.SourceCodeLine = 360;
            SID_LIST [ 50] = (short) (61) ; 
            __context__.SourceCodeLine = 361;
            SID_LIST [ 51] = (short) (62) ; 
            __context__.SourceCodeLine = 362;
            SID_LIST [ 52] = (short) (63) ; 
            __context__.SourceCodeLine = 363;
            SID_LIST [ 53] = (short) (64) ; 
            __context__.SourceCodeLine = 364;
            SID_LIST [ 54] = (short) (65) ; 
            __context__.SourceCodeLine = 365;
            SID_LIST [ 55] = (short) (66) ; 
            __context__.SourceCodeLine = 366;
            SID_LIST [ 56] = (short) (67) ; 
            __context__.SourceCodeLine = 367;
            SID_LIST [ 57] = (short) (68) ; 
            __context__.SourceCodeLine = 368;
            SID_LIST [ 58] = (short) (69) ; 
            __context__.SourceCodeLine = 369;
            SID_LIST [ 59] = (short) (70) ; 
            __context__.SourceCodeLine = 370;
            SID_LIST [ 60] = (short) (71) ; 
            __context__.SourceCodeLine = 371;
            SID_LIST [ 61] = (short) (72) ; 
            __context__.SourceCodeLine = 372;
            SID_LIST [ 62] = (short) (73) ; 
            __context__.SourceCodeLine = 373;
            SID_LIST [ 63] = (short) (74) ; 
            __context__.SourceCodeLine = 374;
            SID_LIST [ 64] = (short) (75) ; 
            __context__.SourceCodeLine = 375;
            SID_LIST [ 65] = (short) (77) ; 
            __context__.SourceCodeLine = 376;
            SID_LIST [ 66] = (short) (78) ; 
            __context__.SourceCodeLine = 377;
            SID_LIST [ 67] = (short) (80) ; 
            __context__.SourceCodeLine = 378;
            SID_LIST [ 68] = (short) (81) ; 
            __context__.SourceCodeLine = 379;
            SID_LIST [ 69] = (short) (82) ; 
            __context__.SourceCodeLine = 380;
            SID_LIST [ 70] = (short) (83) ; 
            __context__.SourceCodeLine = 381;
            SID_LIST [ 71] = (short) (84) ; 
            __context__.SourceCodeLine = 382;
            SID_LIST [ 72] = (short) (87) ; 
            __context__.SourceCodeLine = 383;
            SID_LIST [ 73] = (short) (88) ; 
            __context__.SourceCodeLine = 384;
            SID_LIST [ 74] = (short) (89) ; 
            __context__.SourceCodeLine = 385;
            SID_LIST [ 75] = (short) (91) ; 
            __context__.SourceCodeLine = 386;
            SID_LIST [ 76] = (short) (92) ; 
            __context__.SourceCodeLine = 387;
            SID_LIST [ 77] = (short) (94) ; 
            __context__.SourceCodeLine = 388;
            SID_LIST [ 78] = (short) (100) ; 
            __context__.SourceCodeLine = 389;
            SID_LIST [ 79] = (short) (101) ; 
            __context__.SourceCodeLine = 390;
            SID_LIST [ 80] = (short) (102) ; 
            __context__.SourceCodeLine = 391;
            SID_LIST [ 81] = (short) (103) ; 
            __context__.SourceCodeLine = 392;
            SID_LIST [ 82] = (short) (104) ; 
            __context__.SourceCodeLine = 393;
            SID_LIST [ 83] = (short) (105) ; 
            __context__.SourceCodeLine = 394;
            SID_LIST [ 84] = (short) (106) ; 
            __context__.SourceCodeLine = 395;
            SID_LIST [ 85] = (short) (107) ; 
            __context__.SourceCodeLine = 396;
            SID_LIST [ 86] = (short) (108) ; 
            __context__.SourceCodeLine = 397;
            SID_LIST [ 87] = (short) (109) ; 
            __context__.SourceCodeLine = 398;
            SID_LIST [ 88] = (short) (110) ; 
            __context__.SourceCodeLine = 399;
            SID_LIST [ 89] = (short) (111) ; 
            __context__.SourceCodeLine = 400;
            SID_LIST [ 90] = (short) (112) ; 
            __context__.SourceCodeLine = 401;
            SID_LIST [ 91] = (short) (113) ; 
            __context__.SourceCodeLine = 402;
            SID_LIST [ 92] = (short) (115) ; 
            __context__.SourceCodeLine = 403;
            SID_LIST [ 93] = (short) (116) ; 
            __context__.SourceCodeLine = 404;
            SID_LIST [ 94] = (short) (120) ; 
            __context__.SourceCodeLine = 405;
            SID_LIST [ 95] = (short) (121) ; 
            __context__.SourceCodeLine = 406;
            SID_LIST [ 96] = (short) (122) ; 
            __context__.SourceCodeLine = 407;
            SID_LIST [ 97] = (short) (123) ; 
            __context__.SourceCodeLine = 408;
            SID_LIST [ 98] = (short) (124) ; 
            __context__.SourceCodeLine = 409;
            SID_LIST [ 99] = (short) (125) ; 
            __context__.SourceCodeLine = 410;
            SID_LIST [ 100] = (short) (126) ; 
            __context__.SourceCodeLine = 411;
            SID_LIST [ 101] = (short) (127) ; 
            __context__.SourceCodeLine = 412;
            SID_LIST [ 102] = (short) (128) ; 
            __context__.SourceCodeLine = 413;
            SID_LIST [ 103] = (short) (129) ; 
            __context__.SourceCodeLine = 414;
            SID_LIST [ 104] = (short) (130) ; 
            __context__.SourceCodeLine = 415;
            SID_LIST [ 105] = (short) (131) ; 
            __context__.SourceCodeLine = 416;
            SID_LIST [ 106] = (short) (132) ; 
            __context__.SourceCodeLine = 417;
            SID_LIST [ 107] = (short) (133) ; 
            __context__.SourceCodeLine = 418;
            SID_LIST [ 108] = (short) (134) ; 
            __context__.SourceCodeLine = 419;
            SID_LIST [ 109] = (short) (135) ; 
            __context__.SourceCodeLine = 420;
            SID_LIST [ 110] = (short) (136) ; 
            __context__.SourceCodeLine = 421;
            SID_LIST [ 111] = (short) (139) ; 
            __context__.SourceCodeLine = 422;
            SID_LIST [ 112] = (short) (140) ; 
            __context__.SourceCodeLine = 423;
            SID_LIST [ 113] = (short) (141) ; 
            __context__.SourceCodeLine = 424;
            SID_LIST [ 114] = (short) (142) ; 
            __context__.SourceCodeLine = 425;
            SID_LIST [ 115] = (short) (144) ; 
            __context__.SourceCodeLine = 426;
            SID_LIST [ 116] = (short) (145) ; 
            __context__.SourceCodeLine = 427;
            SID_LIST [ 117] = (short) (146) ; 
            __context__.SourceCodeLine = 428;
            SID_LIST [ 118] = (short) (147) ; 
            __context__.SourceCodeLine = 429;
            SID_LIST [ 119] = (short) (148) ; 
            __context__.SourceCodeLine = 430;
            SID_LIST [ 120] = (short) (149) ; 
            __context__.SourceCodeLine = 431;
            SID_LIST [ 121] = (short) (150) ; 
            __context__.SourceCodeLine = 432;
            SID_LIST [ 122] = (short) (151) ; 
            __context__.SourceCodeLine = 433;
            SID_LIST [ 123] = (short) (152) ; 
            __context__.SourceCodeLine = 434;
            SID_LIST [ 124] = (short) (153) ; 
            __context__.SourceCodeLine = 435;
            SID_LIST [ 125] = (short) (154) ; 
            __context__.SourceCodeLine = 436;
            SID_LIST [ 126] = (short) (155) ; 
            __context__.SourceCodeLine = 437;
            SID_LIST [ 127] = (short) (156) ; 
            __context__.SourceCodeLine = 438;
            SID_LIST [ 128] = (short) (157) ; 
            __context__.SourceCodeLine = 439;
            SID_LIST [ 129] = (short) (159) ; 
            __context__.SourceCodeLine = 440;
            SID_LIST [ 130] = (short) (161) ; 
            __context__.SourceCodeLine = 441;
            SID_LIST [ 131] = (short) (162) ; 
            __context__.SourceCodeLine = 442;
            SID_LIST [ 132] = (short) (163) ; 
            __context__.SourceCodeLine = 443;
            SID_LIST [ 133] = (short) (165) ; 
            __context__.SourceCodeLine = 444;
            SID_LIST [ 134] = (short) (166) ; 
            __context__.SourceCodeLine = 445;
            SID_LIST [ 135] = (short) (167) ; 
            __context__.SourceCodeLine = 446;
            SID_LIST [ 136] = (short) (168) ; 
            __context__.SourceCodeLine = 447;
            SID_LIST [ 137] = (short) (169) ; 
            __context__.SourceCodeLine = 448;
            SID_LIST [ 138] = (short) (170) ; 
            __context__.SourceCodeLine = 449;
            SID_LIST [ 139] = (short) (171) ; 
            __context__.SourceCodeLine = 450;
            SID_LIST [ 140] = (short) (172) ; 
            __context__.SourceCodeLine = 451;
            SID_LIST [ 141] = (short) (173) ; 
            __context__.SourceCodeLine = 452;
            SID_LIST [ 142] = (short) (174) ; 
            __context__.SourceCodeLine = 453;
            SID_LIST [ 143] = (short) (175) ; 
            __context__.SourceCodeLine = 454;
            SID_LIST [ 144] = (short) (176) ; 
            __context__.SourceCodeLine = 455;
            SID_LIST [ 145] = (short) (177) ; 
            __context__.SourceCodeLine = 456;
            SID_LIST [ 146] = (short) (178) ; 
            __context__.SourceCodeLine = 457;
            SID_LIST [ 147] = (short) (179) ; 
            __context__.SourceCodeLine = 458;
            SID_LIST [ 148] = (short) (180) ; 
            __context__.SourceCodeLine = 459;
            SID_LIST [ 149] = (short) (181) ; 
            __context__.SourceCodeLine = 460;
            SID_LIST [ 150] = (short) (182) ; 
            __context__.SourceCodeLine = 461;
            SID_LIST [ 151] = (short) (183) ; 
            __context__.SourceCodeLine = 462;
            SID_LIST [ 152] = (short) (184) ; 
            __context__.SourceCodeLine = 463;
            SID_LIST [ 153] = (short) (185) ; 
            __context__.SourceCodeLine = 464;
            SID_LIST [ 154] = (short) (186) ; 
            __context__.SourceCodeLine = 465;
            SID_LIST [ 155] = (short) (187) ; 
            __context__.SourceCodeLine = 466;
            SID_LIST [ 156] = (short) (188) ; 
            __context__.SourceCodeLine = 467;
            SID_LIST [ 157] = (short) (189) ; 
            __context__.SourceCodeLine = 468;
            SID_LIST [ 158] = (short) (190) ; 
            __context__.SourceCodeLine = 469;
            SID_LIST [ 159] = (short) (191) ; 
            __context__.SourceCodeLine = 470;
            SID_LIST [ 160] = (short) (192) ; 
            __context__.SourceCodeLine = 471;
            SID_LIST [ 161] = (short) (193) ; 
            __context__.SourceCodeLine = 472;
            SID_LIST [ 162] = (short) (194) ; 
            __context__.SourceCodeLine = 473;
            SID_LIST [ 163] = (short) (195) ; 
            __context__.SourceCodeLine = 474;
            SID_LIST [ 164] = (short) (196) ; 
            __context__.SourceCodeLine = 475;
            SID_LIST [ 165] = (short) (197) ; 
            __context__.SourceCodeLine = 476;
            SID_LIST [ 166] = (short) (200) ; 
            __context__.SourceCodeLine = 477;
            SID_LIST [ 167] = (short) (201) ; 
            __context__.SourceCodeLine = 478;
            SID_LIST [ 168] = (short) (202) ; 
            __context__.SourceCodeLine = 479;
            SID_LIST [ 169] = (short) (203) ; 
            __context__.SourceCodeLine = 480;
            SID_LIST [ 170] = (short) (205) ; 
            __context__.SourceCodeLine = 481;
            SID_LIST [ 171] = (short) (206) ; 
            __context__.SourceCodeLine = 482;
            SID_LIST [ 172] = (short) (207) ; 
            __context__.SourceCodeLine = 483;
            SID_LIST [ 173] = (short) (210) ; 
            __context__.SourceCodeLine = 484;
            SID_LIST [ 174] = (short) (211) ; 
            __context__.SourceCodeLine = 485;
            SID_LIST [ 175] = (short) (212) ; 
            __context__.SourceCodeLine = 486;
            SID_LIST [ 176] = (short) (213) ; 
            __context__.SourceCodeLine = 487;
            SID_LIST [ 177] = (short) (214) ; 
            __context__.SourceCodeLine = 488;
            SID_LIST [ 178] = (short) (215) ; 
            __context__.SourceCodeLine = 489;
            SID_LIST [ 179] = (short) (216) ; 
            __context__.SourceCodeLine = 490;
            SID_LIST [ 180] = (short) (217) ; 
            __context__.SourceCodeLine = 491;
            SID_LIST [ 181] = (short) (218) ; 
            __context__.SourceCodeLine = 492;
            SID_LIST [ 182] = (short) (219) ; 
            __context__.SourceCodeLine = 493;
            SID_LIST [ 183] = (short) (220) ; 
            __context__.SourceCodeLine = 494;
            SID_LIST [ 184] = (short) (221) ; 
            __context__.SourceCodeLine = 495;
            SID_LIST [ 185] = (short) (222) ; 
            __context__.SourceCodeLine = 496;
            SID_LIST [ 186] = (short) (223) ; 
            __context__.SourceCodeLine = 497;
            SID_LIST [ 187] = (short) (224) ; 
            __context__.SourceCodeLine = 498;
            SID_LIST [ 188] = (short) (225) ; 
            __context__.SourceCodeLine = 499;
            SID_LIST [ 189] = (short) (226) ; 
            __context__.SourceCodeLine = 500;
            SID_LIST [ 190] = (short) (227) ; 
            __context__.SourceCodeLine = 501;
            SID_LIST [ 191] = (short) (228) ; 
            __context__.SourceCodeLine = 502;
            SID_LIST [ 192] = (short) (229) ; 
            __context__.SourceCodeLine = 503;
            SID_LIST [ 193] = (short) (245) ; 
            //Known Station Sids as of Sept 08 2010 - Ending
            } 
            
        /// <summary>
        /// Fills entries 1 to 193 to match SETKNOWNSIDLIST entry for entry, so the two tables must
        /// be edited together and kept the same length. Several SIDs share one icon value, and the
        /// values are not sorted.
        /// </summary>
        void SETKNOWNICONINDICES ( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 510;
            ICON_INDEX_LIST [ 1] = (short) (0) ; 
            __context__.SourceCodeLine = 511;
            ICON_INDEX_LIST [ 2] = (short) (32) ; 
            __context__.SourceCodeLine = 512;
            ICON_INDEX_LIST [ 3] = (short) (33) ; 
            __context__.SourceCodeLine = 513;
            ICON_INDEX_LIST [ 4] = (short) (34) ; 
            __context__.SourceCodeLine = 514;
            ICON_INDEX_LIST [ 5] = (short) (35) ; 
            __context__.SourceCodeLine = 515;
            ICON_INDEX_LIST [ 6] = (short) (36) ; 
            __context__.SourceCodeLine = 516;
            ICON_INDEX_LIST [ 7] = (short) (37) ; 
            __context__.SourceCodeLine = 517;
            ICON_INDEX_LIST [ 8] = (short) (38) ; 
            __context__.SourceCodeLine = 518;
            ICON_INDEX_LIST [ 9] = (short) (39) ; 
            __context__.SourceCodeLine = 519;
            ICON_INDEX_LIST [ 10] = (short) (40) ; 
            __context__.SourceCodeLine = 520;
            ICON_INDEX_LIST [ 11] = (short) (41) ; 
            __context__.SourceCodeLine = 521;
            ICON_INDEX_LIST [ 12] = (short) (42) ; 
            __context__.SourceCodeLine = 522;
            ICON_INDEX_LIST [ 13] = (short) (43) ; 
            __context__.SourceCodeLine = 523;
            ICON_INDEX_LIST [ 14] = (short) (44) ; 
            __context__.SourceCodeLine = 524;
            ICON_INDEX_LIST [ 15] = (short) (45) ; 
            __context__.SourceCodeLine = 525;
            ICON_INDEX_LIST [ 16] = (short) (46) ; 
            __context__.SourceCodeLine = 526;
            ICON_INDEX_LIST [ 17] = (short) (47) ; 
            __context__.SourceCodeLine = 527;
            ICON_INDEX_LIST [ 18] = (short) (48) ; 
            __context__.SourceCodeLine = 528;
            ICON_INDEX_LIST [ 19] = (short) (20) ; 
            __context__.SourceCodeLine = 529;
            ICON_INDEX_LIST [ 20] = (short) (49) ; 
            __context__.SourceCodeLine = 530;
            ICON_INDEX_LIST [ 21] = (short) (50) ; 
            __context__.SourceCodeLine = 531;
            ICON_INDEX_LIST [ 22] = (short) (51) ; 
            __context__.SourceCodeLine = 532;
            ICON_INDEX_LIST [ 23] = (short) (52) ; 
            __context__.SourceCodeLine = 533;
            ICON_INDEX_LIST [ 24] = (short) (53) ; 
            __context__.SourceCodeLine = 534;
            ICON_INDEX_LIST [ 25] = (short) (54) ; 
            __context__.SourceCodeLine = 535;
            ICON_INDEX_LIST [ 26] = (short) (55) ; 
            __context__.SourceCodeLine = 536;
            ICON_INDEX_LIST [ 27] = (short) (56) ; 
            __context__.SourceCodeLine = 537;
            ICON_INDEX_LIST [ 28] = (short) (57) ; 
            __context__.SourceCodeLine = 538;
            ICON_INDEX_LIST [ 29] = (short) (58) ; 
            __context__.SourceCodeLine = 539;
            ICON_INDEX_LIST [ 30] = (short) (59) ; 
            __context__.SourceCodeLine = 540;
            ICON_INDEX_LIST [ 31] = (short) (60) ; 
            __context__.SourceCodeLine = 541;
            ICON_INDEX_LIST [ 32] = (short) (61) ; 
            __context__.SourceCodeLine = 542;
            ICON_INDEX_LIST [ 33] = (short) (62) ; 
            __context__.SourceCodeLine = 543;
            ICON_INDEX_LIST [ 34] = (short) (63) ; 
            __context__.SourceCodeLine = 544;
            ICON_INDEX_LIST [ 35] = (short) (64) ; 
            __context__.SourceCodeLine = 545;
            ICON_INDEX_LIST [ 36] = (short) (65) ; 
            __context__.SourceCodeLine = 546;
            ICON_INDEX_LIST [ 37] = (short) (66) ; 
            __context__.SourceCodeLine = 547;
            ICON_INDEX_LIST [ 38] = (short) (67) ; 
            __context__.SourceCodeLine = 548;
            ICON_INDEX_LIST [ 39] = (short) (68) ; 
            __context__.SourceCodeLine = 549;
            ICON_INDEX_LIST [ 40] = (short) (69) ; 
            __context__.SourceCodeLine = 550;
            ICON_INDEX_LIST [ 41] = (short) (70) ; 
            __context__.SourceCodeLine = 551;
            ICON_INDEX_LIST [ 42] = (short) (71) ; 
            __context__.SourceCodeLine = 552;
            ICON_INDEX_LIST [ 43] = (short) (72) ; 
            __context__.SourceCodeLine = 553;
            ICON_INDEX_LIST [ 44] = (short) (73) ; 
            __context__.SourceCodeLine = 554;
            ICON_INDEX_LIST [ 45] = (short) (74) ; 
            __context__.SourceCodeLine = 555;
            ICON_INDEX_LIST [ 46] = (short) (75) ; 
            __context__.SourceCodeLine = 556;
            ICON_INDEX_LIST [ 47] = (short) (76) ; 
            __context__.SourceCodeLine = 557;
            ICON_INDEX_LIST [ 48] = (short) (77) ; 
            __context__.SourceCodeLine = 558;
            ICON_INDEX_LIST [ 49] = (short) (78) ; 
            __context__.SourceCodeLine = 559;
            ICON_INDEX_LIST [ 50] = (short) (79) ; 
            __context__.SourceCodeLine = 560;
            ICON_INDEX_LIST [ 51] = (short) (80) ; 
            __context__.SourceCodeLine = 561;
            ICON_INDEX_LIST [ 52] = (short) (81) ; 
            __context__.SourceCodeLine = 562;
            ICON_INDEX_LIST [ 53] = (short) (82) ; 
            __context__.SourceCodeLine = 563;
            ICON_INDEX_LIST [ 54] = (short) (83) ; 
            __context__.SourceCodeLine = 564;
            ICON_INDEX_LIST [ 55] = (short) (84) ; 
            __context__.SourceCodeLine = 565;
            ICON_INDEX_LIST [ 56] = (short) (85) ; 
            __context__.SourceCodeLine = 566;
            ICON_INDEX_LIST [ 57] = (short) (86) ; 
            __context__.SourceCodeLine = 567;
            ICON_INDEX_LIST [ 58] = (short) (86) ; 
            __context__.SourceCodeLine = 568;
            ICON_INDEX_LIST [ 59] = (short) (87) ; 
            __context__.SourceCodeLine = 569;
            ICON_INDEX_LIST [ 60] = (short) (88) ; 
            __context__.SourceCodeLine = 570;
            ICON_INDEX_LIST [ 61] = (short) (89) ; 
            __context__.SourceCodeLine = 571;
            ICON_INDEX_LIST [ 62] = (short) (90) ; 
            __context__.SourceCodeLine = 572;
            ICON_INDEX_LIST [ 63] = (short) (91) ; 
            __context__.SourceCodeLine = 573;
            ICON_INDEX_LIST [ 64] = (short) (92) ; 
            __context__.SourceCodeLine = 574;
            ICON_INDEX_LIST [ 65] = (short) (93) ; 
            __context__.SourceCodeLine = 575;
            ICON_INDEX_LIST [ 66] = (short) (94) ; 
            __context__.SourceCodeLine = 576;
            ICON_INDEX_LIST [ 67] = (short) (95) ; 
            __context__.SourceCodeLine = 577;
            ICON_INDEX_LIST [ 68] = (short) (96) ; 
            __context__.SourceCodeLine = 578;
            ICON_INDEX_LIST [ 69] = (short) (97) ; 
            __context__.SourceCodeLine = 579;
            ICON_INDEX_LIST [ 70] = (short) (98) ; 
            __context__.SourceCodeLine = 580;
            ICON_INDEX_LIST [ 71] = (short) (99) ; 
            __context__.SourceCodeLine = 581;
            ICON_INDEX_LIST [ 72] = (short) (100) ; 
            __context__.SourceCodeLine = 582;
            ICON_INDEX_LIST [ 73] = (short) (101) ; 
            __context__.SourceCodeLine = 583;
            ICON_INDEX_LIST [ 74] = (short) (102) ; 
            __context__.SourceCodeLine = 584;
            ICON_INDEX_LIST [ 75] = (short) (103) ; 
            __context__.SourceCodeLine = 585;
            ICON_INDEX_LIST [ 76] = (short) (104) ; 
            __context__.SourceCodeLine = 586;
            ICON_INDEX_LIST [ 77] = (short) (105) ; 
            __context__.SourceCodeLine = 587;
            ICON_INDEX_LIST [ 78] = (short) (106) ; 
            __context__.SourceCodeLine = 588;
            ICON_INDEX_LIST [ 79] = (short) (107) ; 
            __context__.SourceCodeLine = 589;
            ICON_INDEX_LIST [ 80] = (short) (108) ; 
            __context__.SourceCodeLine = 590;
            ICON_INDEX_LIST [ 81] = (short) (109) ; 
            __context__.SourceCodeLine = 591;
            ICON_INDEX_LIST [ 82] = (short) (110) ; 
            __context__.SourceCodeLine = 592;
            ICON_INDEX_LIST [ 83] = (short) (110) ; 
            __context__.SourceCodeLine = 593;
            ICON_INDEX_LIST [ 84] = (short) (110) ; 
            __context__.SourceCodeLine = 594;
            ICON_INDEX_LIST [ 85] = (short) (110) ; 
            __context__.SourceCodeLine = 595;
            ICON_INDEX_LIST [ 86] = (short) (110) ; 
            __context__.SourceCodeLine = 596;
            ICON_INDEX_LIST [ 87] = (short) (110) ; 
            __context__.SourceCodeLine = 597;
            ICON_INDEX_LIST [ 88] = (short) (111) ; 
            __context__.SourceCodeLine = 598;
            ICON_INDEX_LIST [ 89] = (short) (112) ; 
            __context__.SourceCodeLine = 599;
            ICON_INDEX_LIST [ 90] = (short) (113) ; 
            __context__.SourceCodeLine = 600;
            ICON_INDEX_LIST [ 91] = (short) (114) ; 
            __context__.SourceCodeLine = 601;
            ICON_INDEX_LIST [ 92] = (short) (115) ; 
            __context__.SourceCodeLine = 602;
            ICON_INDEX_LIST [ 93] = (short) (116) ; 
            __context__.SourceCodeLine = 603;
            ICON_INDEX_LIST [ 94] = (short) (117) ; 
            __context__.SourceCodeLine = 604;
            ICON_INDEX_LIST [ 95] = (short) (117) ; 
            __context__.SourceCodeLine = 605;
            ICON_INDEX_LIST [ 96] = (short) (118) ; 
            __context__.SourceCodeLine = 606;
            ICON_INDEX_LIST [ 97] = (short) (119) ; 
            __context__.SourceCodeLine = 607;
            ICON_INDEX_LIST [ 98] = (short) (117) ; 
            __context__.SourceCodeLine = 608;
            ICON_INDEX_LIST [ 99] = (short) (120) ; 
            __context__.SourceCodeLine = 609;
            ICON_INDEX_LIST [ 100] = (short) (117) ; 
            __context__.SourceCodeLine = 610;
            ICON_INDEX_LIST [ 101] = (short) (121) ; 
            __context__.SourceCodeLine = 611;
            ICON_INDEX_LIST [ 102] = (short) (117) ; 
            __context__.SourceCodeLine = 612;
            ICON_INDEX_LIST [ 103] = (short) (122) ; 
            __context__.SourceCodeLine = 613;
            ICON_INDEX_LIST [ 104] = (short) (123) ; 
            __context__.SourceCodeLine = 614;
            ICON_INDEX_LIST [ 105] = (short) (124) ; 
            __context__.SourceCodeLine = 615;
            ICON_INDEX_LIST [ 106] = (short) (125) ; 
            __context__.SourceCodeLine = 616;
            ICON_INDEX_LIST [ 107] = (short) (126) ; 
            __context__.SourceCodeLine = 617;
            ICON_INDEX_LIST [ 108] = (short) (127) ; 
            __context__.SourceCodeLine = 618;
            ICON_INDEX_LIST [ 109] = (short) (117) ; 
            __context__.SourceCodeLine = 619;
            ICON_INDEX_LIST [ 110] = (short) (110) ; 
            __context__.SourceCodeLine = 620;
            ICON_INDEX_LIST [ 111] = (short) (128) ; 
            __context__.SourceCodeLine = 621;
            ICON_INDEX_LIST [ 112] = (short) (129) ; 
            __context__.SourceCodeLine = 622;
            ICON_INDEX_LIST [ 113] = (short) (130) ; 
            __context__.SourceCodeLine = 623;
            ICON_INDEX_LIST [ 114] = (short) (131) ; 
            __context__.SourceCodeLine = 624;
            ICON_INDEX_LIST [ 115] = (short) (132) ; 
            __context__.SourceCodeLine = 625;
            ICON_INDEX_LIST [ 116] = (short) (133) ; 
            __context__.SourceCodeLine = 626;
            ICON_INDEX_LIST [ 117] = (short) (134) ; 
            __context__.SourceCodeLine = 627;
            ICON_INDEX_LIST [ 118] = (short) (135) ; 
            __context__.SourceCodeLine = 628;
            ICON_INDEX_LIST [ 119] = (short) (136) ; 
            __context__.SourceCodeLine = 629;
            ICON_INDEX_LIST [ 120] = (short) (137) ; 
            __context__.SourceCodeLine = 630;
            ICON_INDEX_LIST [ 121] = (short) (138) ; 
            __context__.SourceCodeLine = 631;
            ICON_INDEX_LIST [ 122] = (short) (139) ; 
            __context__.SourceCodeLine = 632;
            ICON_INDEX_LIST [ 123] = (short) (140) ; 
            __context__.SourceCodeLine = 633;
            ICON_INDEX_LIST [ 124] = (short) (141) ; 
            __context__.SourceCodeLine = 634;
            ICON_INDEX_LIST [ 125] = (short) (142) ; 
            __context__.SourceCodeLine = 635;
            ICON_INDEX_LIST [ 126] = (short) (143) ; 
            __context__.SourceCodeLine = 636;
            ICON_INDEX_LIST [ 127] = (short) (144) ; 
            __context__.SourceCodeLine = 637;
            ICON_INDEX_LIST [ 128] = (short) (110) ; 
            __context__.SourceCodeLine = 638;
            ICON_INDEX_LIST [ 129] = (short) (145) ; 
            __context__.SourceCodeLine = 639;
            ICON_INDEX_LIST [ 130] = (short) (146) ; 
            __context__.SourceCodeLine = 640;
            ICON_INDEX_LIST [ 131] = (short) (147) ; 
            __context__.SourceCodeLine = 641;
            ICON_INDEX_LIST [ 132] = (short) (148) ; 
            __context__.SourceCodeLine = 642;
            ICON_INDEX_LIST [ 133] = (short) (149) ; 
            __context__.SourceCodeLine = 643;
            ICON_INDEX_LIST [ 134] = (short) (150) ; 
            __context__.SourceCodeLine = 644;
            ICON_INDEX_LIST [ 135] = (short) (151) ; 
            __context__.SourceCodeLine = 645;
            ICON_INDEX_LIST [ 136] = (short) (152) ; 
            __context__.SourceCodeLine = 646;
            ICON_INDEX_LIST [ 137] = (short) (153) ; 
            __context__.SourceCodeLine = 647;
            ICON_INDEX_LIST [ 138] = (short) (154) ; 
            __context__.SourceCodeLine = 648;
            ICON_INDEX_LIST [ 139] = (short) (155) ; 
            __context__.SourceCodeLine = 649;
            ICON_INDEX_LIST [ 140] = (short) (156) ; 
            __context__.SourceCodeLine = 650;
            ICON_INDEX_LIST [ 141] = (short) (156) ; 
            __context__.SourceCodeLine = 651;
            ICON_INDEX_LIST [ 142] = (short) (156) ; 
            __context__.SourceCodeLine = 652;
            ICON_INDEX_LIST [ 143] = (short) (156) ; 
            __context__.SourceCodeLine = 653;
            ICON_INDEX_LIST [ 144] = (short) (156) ; 
            __context__.SourceCodeLine = 654;
            ICON_INDEX_LIST [ 145] = (short) (156) ; 
            __context__.SourceCodeLine = 655;
            ICON_INDEX_LIST [ 146] = (short) (156) ; 
            __context__.SourceCodeLine = 656;
            ICON_INDEX_LIST [ 147] = (short) (156) ; 
            __context__.SourceCodeLine = 657;
            ICON_INDEX_LIST [ 148] = (short) (157) ; 
            __context__.SourceCodeLine = 658;
            ICON_INDEX_LIST [ 149] = (short) (157) ; 
            __context__.SourceCodeLine = 659;
            ICON_INDEX_LIST [ 150] = (short) (157) ; 
            __context__.SourceCodeLine = 660;
            ICON_INDEX_LIST [ 151] = (short) (158) ; 
            __context__.SourceCodeLine = 661;
            ICON_INDEX_LIST [ 152] = (short) (158) ; 
            __context__.SourceCodeLine = 662;
            ICON_INDEX_LIST [ 153] = (short) (158) ; 
            __context__.SourceCodeLine = 663;
            ICON_INDEX_LIST [ 154] = (short) (159) ; 
            __context__.SourceCodeLine = 664;
            ICON_INDEX_LIST [ 155] = (short) (159) ; 
            __context__.SourceCodeLine = 665;
            ICON_INDEX_LIST [ 156] = (short) (159) ; 
            __context__.SourceCodeLine = 666;
            ICON_INDEX_LIST [ 157] = (short) (156) ; 
            __context__.SourceCodeLine = 667;
            ICON_INDEX_LIST [ 158] = (short) (160) ; 
            __context__.SourceCodeLine = 668;
            ICON_INDEX_LIST [ 159] = (short) (161) ; 
            __context__.SourceCodeLine = 669;
            ICON_INDEX_LIST [ 160] = (short) (156) ; 
            __context__.SourceCodeLine = 670;
            ICON_INDEX_LIST [ 161] = (short) (156) ; 
            __context__.SourceCodeLine = 671;
            ICON_INDEX_LIST [ 162] = (short) (156) ; 
            __context__.SourceCodeLine = 672;
            ICON_INDEX_LIST [ 163] = (short) (162) ; 
            __context__.SourceCodeLine = 673;
            ICON_INDEX_LIST [ 164] = (short) (156) ; 
            __context__.SourceCodeLine = 674;
            ICON_INDEX_LIST [ 165] = (short) (156) ; 
            __context__.SourceCodeLine = 675;
            ICON_INDEX_LIST [ 166] = (short) (128) ; 
            __context__.SourceCodeLine = 676;
            ICON_INDEX_LIST [ 167] = (short) (128) ; 
            __context__.SourceCodeLine = 677;
            ICON_INDEX_LIST [ 168] = (short) (163) ; 
            __context__.SourceCodeLine = 678;
            ICON_INDEX_LIST [ 169] = (short) (164) ; 
            __context__.SourceCodeLine = 679;
            ICON_INDEX_LIST [ 170] = (short) (110) ; 
            __context__.SourceCodeLine = 680;
            ICON_INDEX_LIST [ 171] = (short) (156) ; 
            __context__.SourceCodeLine = 681;
            ICON_INDEX_LIST [ 172] = (short) (156) ; 
            __context__.SourceCodeLine = 682;
            ICON_INDEX_LIST [ 173] = (short) (20) ; 
            __context__.SourceCodeLine = 683;
            ICON_INDEX_LIST [ 174] = (short) (20) ; 
            __context__.SourceCodeLine = 684;
            ICON_INDEX_LIST [ 175] = (short) (20) ; 
            __context__.SourceCodeLine = 685;
            ICON_INDEX_LIST [ 176] = (short) (20) ; 
            __context__.SourceCodeLine = 686;
            ICON_INDEX_LIST [ 177] = (short) (20) ; 
            __context__.SourceCodeLine = 687;
            ICON_INDEX_LIST [ 178] = (short) (20) ; 
            __context__.SourceCodeLine = 688;
            ICON_INDEX_LIST [ 179] = (short) (20) ; 
            __context__.SourceCodeLine = 689;
            ICON_INDEX_LIST [ 180] = (short) (20) ; 
            __context__.SourceCodeLine = 690;
            ICON_INDEX_LIST [ 181] = (short) (20) ; 
            __context__.SourceCodeLine = 691;
            ICON_INDEX_LIST [ 182] = (short) (20) ; 
            __context__.SourceCodeLine = 692;
            ICON_INDEX_LIST [ 183] = (short) (20) ; 
            __context__.SourceCodeLine = 693;
            ICON_INDEX_LIST [ 184] = (short) (20) ; 
            __context__.SourceCodeLine = 694;
            ICON_INDEX_LIST [ 185] = (short) (20) ; 
            __context__.SourceCodeLine = 695;
            ICON_INDEX_LIST [ 186] = (short) (20) ; 
            __context__.SourceCodeLine = 696;
            ICON_INDEX_LIST [ 187] = (short) (20) ; 
            __context__.SourceCodeLine = 697;
            ICON_INDEX_LIST [ 188] = (short) (20) ; 
            __context__.SourceCodeLine = 698;
            ICON_INDEX_LIST [ 189] = (short) (20) ; 
            __context__.SourceCodeLine = 699;
            ICON_INDEX_LIST [ 190] = (short) (20) ; 
            __context__.SourceCodeLine = 700;
            ICON_INDEX_LIST [ 191] = (short) (20) ; 
            __context__.SourceCodeLine = 701;
            ICON_INDEX_LIST [ 192] = (short) (20) ; 
            __context__.SourceCodeLine = 702;
            ICON_INDEX_LIST [ 193] = (short) (165) ; 
            } 
            
        /// <summary>
        /// Index n of each term is the value GETICONINDEXBYCATEGORY returns when that term is found
        /// in a category name. Moving a term to another index changes the icon value of every
        /// matching category, and a term added past 21 is never tested.
        /// </summary>
        void SETCATEGORYSEARCHTERMS ( SplusExecutionContext __context__ ) 
            { 
            //Search From top to bottom
            __context__.SourceCodeLine = 708;
            CATEGORY_SEARCH_TERMS [ 1] . UpdateValue ( "Decades"  ) ; 
            __context__.SourceCodeLine = 709;
            CATEGORY_SEARCH_TERMS [ 2] . UpdateValue ( "Country"  ) ; 
            __context__.SourceCodeLine = 710;
            CATEGORY_SEARCH_TERMS [ 3] . UpdateValue ( "Hits"  ) ; 
            __context__.SourceCodeLine = 711;
            CATEGORY_SEARCH_TERMS [ 4] . UpdateValue ( "Christian"  ) ; 
            __context__.SourceCodeLine = 712;
            CATEGORY_SEARCH_TERMS [ 5] . UpdateValue ( "Rock"  ) ; 
            __context__.SourceCodeLine = 713;
            CATEGORY_SEARCH_TERMS [ 6] . UpdateValue ( "Urban"  ) ; 
            __context__.SourceCodeLine = 714;
            CATEGORY_SEARCH_TERMS [ 7] . UpdateValue ( "Jazz"  ) ; 
            __context__.SourceCodeLine = 715;
            CATEGORY_SEARCH_TERMS [ 8] . UpdateValue ( "Lifestyle"  ) ; 
            __context__.SourceCodeLine = 716;
            CATEGORY_SEARCH_TERMS [ 9] . UpdateValue ( "Dance"  ) ; 
            __context__.SourceCodeLine = 717;
            CATEGORY_SEARCH_TERMS [ 10] . UpdateValue ( "Latin"  ) ; 
            __context__.SourceCodeLine = 718;
            CATEGORY_SEARCH_TERMS [ 11] . UpdateValue ( "World"  ) ; 
            __context__.SourceCodeLine = 719;
            CATEGORY_SEARCH_TERMS [ 12] . UpdateValue ( "Classical"  ) ; 
            __context__.SourceCodeLine = 720;
            CATEGORY_SEARCH_TERMS [ 13] . UpdateValue ( "Kids"  ) ; 
            __context__.SourceCodeLine = 721;
            CATEGORY_SEARCH_TERMS [ 14] . UpdateValue ( "News"  ) ; 
            __context__.SourceCodeLine = 722;
            CATEGORY_SEARCH_TERMS [ 15] . UpdateValue ( "Sports"  ) ; 
            __context__.SourceCodeLine = 723;
            CATEGORY_SEARCH_TERMS [ 16] . UpdateValue ( "Comedy"  ) ; 
            __context__.SourceCodeLine = 724;
            CATEGORY_SEARCH_TERMS [ 17] . UpdateValue ( "Talk"  ) ; 
            __context__.SourceCodeLine = 725;
            CATEGORY_SEARCH_TERMS [ 18] . UpdateValue ( "Exclusives"  ) ; 
            //do not use 19th postion as its position no. is hardcoded to 20
            __context__.SourceCodeLine = 727;
            // Entry 19 is never written and GETICONINDEXBYCATEGORY never tests it, so 19 is never
            // returned from a name match.
            CATEGORY_SEARCH_TERMS [ 20] . UpdateValue ( "Traffic"  ) ; 
            __context__.SourceCodeLine = 728;
            CATEGORY_SEARCH_TERMS [ 21] . UpdateValue ( "Regional"  ) ; 
            } 
            
        /// <summary>
        /// Maps a category number to an icon value through the category's name. It first finds the
        /// stored name, then tests each search term in turn. Every match overwrites RETURNVALUE, so
        /// the highest-numbered matching term wins: for a name such as "Rock Hits" the term at 3
        /// matches and then the term at 5, and 5 is returned. When no term is found in the name the
        /// result is 0, and a number with no stored category leaves the name empty.
        /// </summary>
        ushort GETICONINDEXBYCATEGORY ( SplusExecutionContext __context__, ushort CATEGORY_NUMBER ) 
            { 
            ushort CATCOUNTER = 0;
            
            ushort I = 0;
            
            ushort POSITION = 0;
            
            CrestronString CATEGORYNAME;
            CATEGORYNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            short RETURNVALUE = 0;
            
            
            __context__.SourceCodeLine = 750;
            RETURNVALUE = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 752;
            POSITION = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 753;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Each for loop here tests both ends of its range on every pass, so an end below the
            // start, such as a count of 0, runs no iterations. The break keeps the first category
            // whose number matches.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 755;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt (CATEGORIES[ I ].CATNUMBER == CATEGORY_NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 757;
                    POSITION = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 758;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 753;
                } 
            
            
            __context__.SourceCodeLine = 761;
            // POSITION stays 0 when the number is not among the stored categories.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION > 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 763;
                CATEGORYNAME  .UpdateValue ( CATEGORIES[ POSITION ] . CATNAME__DOLLAR__  ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 767;
                CATEGORYNAME  .UpdateValue ( ""  ) ; 
                } 
            
            
            __context__.SourceCodeLine = 775;
            
            __context__.SourceCodeLine = 776;
            // Find gives the position of the term inside the name and 0 when it is absent, so any
            // positive value counts as a match.
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 1 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 777;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 779;
                RETURNVALUE = (short) ( 1 ) ; 
                } 
            
            
            //country
            __context__.SourceCodeLine = 783;
            
            __context__.SourceCodeLine = 784;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 2 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 785;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 787;
                RETURNVALUE = (short) ( 2 ) ; 
                } 
            
            
            //hits
            __context__.SourceCodeLine = 791;
            
            __context__.SourceCodeLine = 792;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 3 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 793;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 795;
                RETURNVALUE = (short) ( 3 ) ; 
                } 
            
            
            //christian
            __context__.SourceCodeLine = 799;
            
            __context__.SourceCodeLine = 800;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 4 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 801;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 803;
                RETURNVALUE = (short) ( 4 ) ; 
                } 
            
            
            //rock
            __context__.SourceCodeLine = 807;
            
            __context__.SourceCodeLine = 808;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 5 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 809;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 811;
                RETURNVALUE = (short) ( 5 ) ; 
                } 
            
            
            //urban
            __context__.SourceCodeLine = 815;
            
            __context__.SourceCodeLine = 816;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 6 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 817;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 819;
                RETURNVALUE = (short) ( 6 ) ; 
                } 
            
            
            //jazz
            __context__.SourceCodeLine = 823;
            
            __context__.SourceCodeLine = 824;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 7 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 825;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 827;
                RETURNVALUE = (short) ( 7 ) ; 
                } 
            
            
            //lifestyle
            __context__.SourceCodeLine = 831;
            
            __context__.SourceCodeLine = 832;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 8 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 833;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 835;
                RETURNVALUE = (short) ( 8 ) ; 
                } 
            
            
            //dance
            __context__.SourceCodeLine = 839;
            
            __context__.SourceCodeLine = 840;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 9 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 841;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 843;
                RETURNVALUE = (short) ( 9 ) ; 
                } 
            
            
            //latin
            __context__.SourceCodeLine = 847;
            
            __context__.SourceCodeLine = 848;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 10 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 849;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 851;
                RETURNVALUE = (short) ( 10 ) ; 
                } 
            
            
            //world
            __context__.SourceCodeLine = 855;
            
            __context__.SourceCodeLine = 856;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 11 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 857;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 859;
                RETURNVALUE = (short) ( 11 ) ; 
                } 
            
            
            //classical
            __context__.SourceCodeLine = 863;
            
            __context__.SourceCodeLine = 864;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 12 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 865;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 867;
                RETURNVALUE = (short) ( 12 ) ; 
                } 
            
            
            //kids
            __context__.SourceCodeLine = 871;
            
            __context__.SourceCodeLine = 872;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 13 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 873;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 875;
                RETURNVALUE = (short) ( 13 ) ; 
                } 
            
            
            //news
            __context__.SourceCodeLine = 879;
            
            __context__.SourceCodeLine = 880;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 14 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 881;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 883;
                RETURNVALUE = (short) ( 14 ) ; 
                } 
            
            
            //Sports
            __context__.SourceCodeLine = 887;
            
            __context__.SourceCodeLine = 888;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 15 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 889;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 891;
                RETURNVALUE = (short) ( 15 ) ; 
                } 
            
            
            //Comedy
            __context__.SourceCodeLine = 895;
            
            __context__.SourceCodeLine = 896;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 16 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 897;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 899;
                RETURNVALUE = (short) ( 16 ) ; 
                } 
            
            
            //Talk
            __context__.SourceCodeLine = 903;
            
            __context__.SourceCodeLine = 904;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 17 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 905;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 907;
                RETURNVALUE = (short) ( 17 ) ; 
                } 
            
            
            //Exclusives
            __context__.SourceCodeLine = 911;
            
            __context__.SourceCodeLine = 912;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 18 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 913;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 915;
                RETURNVALUE = (short) ( 18 ) ; 
                } 
            
            
            __context__.SourceCodeLine = 919;
            
            //Traffic
            __context__.SourceCodeLine = 927;
            
            __context__.SourceCodeLine = 928;
            // Term 20 sets 20, skipping 19, so the returned values are the term indexes 1 to 18,
            // 20 and 21.
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 20 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 929;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 931;
                RETURNVALUE = (short) ( 20 ) ; 
                } 
            
            
            //regional
            __context__.SourceCodeLine = 935;
            
            __context__.SourceCodeLine = 936;
            CATCOUNTER = (ushort) ( Functions.Find( CATEGORY_SEARCH_TERMS [ 21 ], CATEGORYNAME ) ) ; 
            __context__.SourceCodeLine = 937;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 939;
                RETURNVALUE = (short) ( 21 ) ; 
                } 
            
            
            __context__.SourceCodeLine = 943;
            
            __context__.SourceCodeLine = 951;
            
            __context__.SourceCodeLine = 959;
            
            __context__.SourceCodeLine = 967;
            
            __context__.SourceCodeLine = 975;
            
            __context__.SourceCodeLine = 983;
            
            __context__.SourceCodeLine = 991;
            
            __context__.SourceCodeLine = 999;
            
            __context__.SourceCodeLine = 1007;
            
            __context__.SourceCodeLine = 1015;
            
            __context__.SourceCodeLine = 1024;
            // RETURNVALUE is 0 or a term index here, so the cast to ushort keeps its value.
            return (ushort)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Returns the icon for a channel. It first looks the SID up in SID_LIST and returns the
        /// ICON_INDEX_LIST value at the same index. Only when no entry matches does it fall back to
        /// GETICONINDEXBYCATEGORY with the channel's category. For example, if SID_LIST entry 33
        /// holds the SID, ICON_INDEX_LIST entry 33 is returned and the category is not consulted.
        /// </summary>
        ushort GETICONINDEX ( SplusExecutionContext __context__, ushort SID_IN , ushort CATEGORY_NUMBER ) 
            { 
            ushort I = 0;
            
            short RETURNVALUE = 0;
            
            
            __context__.SourceCodeLine = 1033;
            // -5 marks "no match yet". No loaded ICON_INDEX_LIST entry is -5, so after the scan a
            // -5 result can only mean no SID matched.
            RETURNVALUE = (short) ( -5 ) ; 
            __context__.SourceCodeLine = 1034;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 256 ) ; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1036;
                // The short table value and the ushort SID are both widened to int before
                // comparison. An entry of -5 therefore never equals any SID, and a channel SID of
                // -5, passed in as 65531, matches no entry and takes the category path.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( SID_LIST[ I ] == SID_IN ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1038;
                    RETURNVALUE = (short) ( ICON_INDEX_LIST[ I ] ) ; 
                    __context__.SourceCodeLine = 1039;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1034;
                } 
            
            
            __context__.SourceCodeLine = 1042;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( RETURNVALUE == -5 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1044;
                RETURNVALUE = (short) ( GETICONINDEXBYCATEGORY( __context__ , (ushort)( CATEGORY_NUMBER )) ) ; 
                } 
            
            
            __context__.SourceCodeLine = 1047;
            // Icon values are 0 or above, so the cast to ushort keeps them unchanged.
            return (ushort)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Gives the value of one hex digit from its character code. Codes 48-57 ('0'-'9') give
        /// 0-9, and codes 65-70 ('A'-'F') and 97-102 ('a'-'f') give 10-15. Any other character
        /// yields ToInteger(-1), which becomes 65535 once stored in the ushort; HEXTOINT treats
        /// that value as the end of the number because it is above 15.
        /// </summary>
        ushort CONVERTLETTERTOVALUE ( SplusExecutionContext __context__, ushort J ) 
            { 
            ushort NUMBER = 0;
            
            
            __context__.SourceCodeLine = 1054;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( J >= 48 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( J <= 57 ))  ))  ))  ) ) 
                { 
                __context__.SourceCodeLine = 1055;
                NUMBER = (ushort) ( (J - 48) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1056;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( J >= 65 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( J <= 70 ))  ))  ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1057;
                    NUMBER = (ushort) ( ((J - 65) + 10) ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 1058;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( J >= 97 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( J <= 102 ))  ))  ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1059;
                        NUMBER = (ushort) ( ((J - 97) + 10) ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1061;
                        NUMBER = (ushort) ( Functions.ToInteger( -( 1 ) ) ) ; 
                        } 
                        
                    }
                
                } 
            
            
            __context__.SourceCodeLine = 1062;
            return (ushort)( NUMBER) ; 
            
            }
            
        /// <summary>
        /// Parses a hex string left to right, one digit per character, and stops at the first
        /// character that is not a hex digit, returning the value built so far. "1F" gives 1 and
        /// then 1*16+15 = 31, "2Z3" gives 2, and an empty string gives 0. Numbers longer than four
        /// digits keep only their low 16 bits because of the ushort cast.
        /// </summary>
        ushort HEXTOINT ( SplusExecutionContext __context__, CrestronString TEMP__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            ushort NUMBER = 0;
            
            short ch = 0;
            ushort num = 0;
            
            
            __context__.SourceCodeLine = 1072;
            NUMBER = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1073;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( TEMP__DOLLAR__ ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1075;
                // Byte counts characters from 1, matching the loop from 1 to the string's length.
                ch = (short) ( Byte( TEMP__DOLLAR__ , (int)( I ) ) ) ; 
                __context__.SourceCodeLine = 1076;
                num = (ushort) ( CONVERTLETTERTOVALUE( __context__ , (ushort)( ch )) ) ; 
                __context__.SourceCodeLine = 1077;
                // The 65535 returned for a non-hex character fails the > 15 test and ends the
                // parse, so digits after it are ignored.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( num < 0 ))  ) || Functions.TestForTrue  ( (Functions.BoolToInt ( num > 15 ))  ))  ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1078;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 1079;
                // Each step shifts the previous value one hex digit left; the int result is cut
                // back to 16 bits by the cast.
                NUMBER = (ushort) ( (NUMBER * 0x0010) + num ) ; 
                __context__.SourceCodeLine = 1073;
                } 
            
            
            __context__.SourceCodeLine = 1081;
            return (ushort)( NUMBER) ; 
            
            }
            
        /// <summary>
        /// Adds, renames or removes one category while keeping CATEGORIES[1..TOTALCATEGORIESSTORED]
        /// sorted by CATNUMBER. A non-empty title renames an existing entry or inserts a new one at
        /// its sorted place. An empty title removes the entry. With 31 entries already stored a new
        /// number is ignored, and removing an unknown number does nothing. PROCESS calls it only
        /// with numbers 1 to 31.
        /// </summary>
        void UPDATECATEGORYLIST ( SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            ushort POSITION = 0;
            
            
            __context__.SourceCodeLine = 1089;
            POSITION = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1090;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1092;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt (CATEGORIES[ I ].CATNUMBER == NUMBER))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1094;
                    POSITION = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 1095;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1090;
                } 
            
            
            __context__.SourceCodeLine = 1098;
            // A non-empty title means update or insert; an empty one means remove.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.Length( TITLE__DOLLAR__ ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1100;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1102;
                    CATEGORIES[ POSITION ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1106;
                    // The first category goes straight into slot 1 with no search.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( TOTALCATEGORIESSTORED == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1108;
                        CATEGORIES[ 1 ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 1109;
                        CATEGORIES[ 1 ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1110;
                        TOTALCATEGORIESSTORED = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1112;
                        // Inserts only while fewer than 31 are stored, so the new entry lands at
                        // most in slot 31, the last index CATEGORIES has room for.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( TOTALCATEGORIESSTORED < 31 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1114;
                            POSITION = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1115;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                            ushort __FN_FOREND_VAL__2 = (ushort)TOTALCATEGORIESSTORED; 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                                { 
                                __context__.SourceCodeLine = 1117;
                                // Finds the first stored entry with a larger number; POSITION 0
                                // after this loop means the new category is the largest and is
                                // appended.
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( NUMBER < CATEGORIES[ I ].CATNUMBER ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1119;
                                    POSITION = (ushort) ( I ) ; 
                                    __context__.SourceCodeLine = 1120;
                                    break ; 
                                    } 
                                
                                
                                __context__.SourceCodeLine = 1115;
                                } 
                            
                            
                            __context__.SourceCodeLine = 1123;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1125;
                                CATEGORIES[ TOTALCATEGORIESSTORED + 1 ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                                __context__.SourceCodeLine = 1126;
                                CATEGORIES[ TOTALCATEGORIESSTORED + 1 ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 1127;
                                TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED + 1) ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1131;
                                ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTALCATEGORIESSTORED ) ;
                                ushort __FN_FOREND_VAL__3 = (ushort)POSITION; 
                                int __FN_FORSTEP_VAL__3 = (int)Functions.ToLongInteger( -(1) ); 
                                // Shifts entries POSITION to TOTAL up one slot, starting from the
                                // top so each entry is copied before its slot is overwritten. The
                                // step is -1 cast to ushort, 65535, and adding it wraps the
                                // counter down by one. With [2, 5, 9] and a new 7, POSITION is 3:
                                // slot 4 takes 9, then slot 3 takes 7, giving [2, 5, 7, 9].
                                for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                                    { 
                                    __context__.SourceCodeLine = 1133;
                                    CATEGORIES[ I + 1 ] . CATNUMBER = (ushort) ( CATEGORIES[ I ] . CATNUMBER ) ; 
                                    __context__.SourceCodeLine = 1134;
                                    CATEGORIES[ I + 1 ] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES[ I ] . CATNAME__DOLLAR__  ) ; 
                                    __context__.SourceCodeLine = 1131;
                                    }
                                
                                
                                __context__.SourceCodeLine = 1136;
                                CATEGORIES[ POSITION ] . CATNUMBER = (ushort) ( NUMBER ) ; 
                                __context__.SourceCodeLine = 1137;
                                CATEGORIES[ POSITION ] . CATNAME__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 1138;
                                TOTALCATEGORIESSTORED = (ushort) ( (TOTALCATEGORIESSTORED + 1) ) ; 
                                } 
                            
                            } 
                        
                        }
                    
                    }
                
                }
            
            else 
                { 
                __context__.SourceCodeLine = 1145;
                // Removing a number that is not stored changes nothing.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1147;
                    // Removing the last entry clears its slot. Removing an earlier one shifts the
                    // later entries down one and leaves the old last slot holding a copy that the
                    // reduced count now excludes.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == TOTALCATEGORIESSTORED ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1149;
                        CATEGORIES[ TOTALCATEGORIESSTORED ] . CATNUMBER = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1150;
                        CATEGORIES[ TOTALCATEGORIESSTORED ] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 1151;
                        TOTALCATEGORIESSTORED = (ushort) ( TOTALCATEGORIESSTORED - 1 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1155;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( POSITION ) ;
                        ushort __FN_FOREND_VAL__4 = (ushort) ( (TOTALCATEGORIESSTORED - 1) ) ; 
                        int __FN_FORSTEP_VAL__4 = (int)1; 
                        // With [2, 5, 7, 9] and 5 removed, slots 2 and 3 take 7 and 9 and the
                        // total drops to 3.
                        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 1157;
                            CATEGORIES[ I ] . CATNUMBER = (ushort) ( CATEGORIES[ I + 1 ] . CATNUMBER ) ; 
                            __context__.SourceCodeLine = 1158;
                            CATEGORIES[ I ] . CATNAME__DOLLAR__  .UpdateValue ( CATEGORIES[ I + 1 ] . CATNAME__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 1155;
                            }
                        
                        __context__.SourceCodeLine = 1160;
                        TOTALCATEGORIESSTORED = (ushort) ( TOTALCATEGORIESSTORED - 1 ) ; 
                        } 
                    
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Adds (OPERATION 1) or removes (OPERATION 0) one channel number in the list CATEGORYMAP
        /// keeps for a category, holding MAP[category, 1..TOTAL[category]] ascending and free of
        /// duplicates. Category numbers outside 1 to 31, including 0 for a channel with no
        /// category, and any other OPERATION value leave the map unchanged. Adding a channel that
        /// is already present, or removing one that is absent, does nothing.
        /// </summary>
        void UPDATECATEGORYMAP ( SplusExecutionContext __context__, ushort CHANNELNUMBER , ushort CATEGORYNUMBER , ushort OPERATION ) 
            { 
            ushort I = 0;
            
            ushort POSITION = 0;
            
            
            __context__.SourceCodeLine = 1171;
            POSITION = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1172;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( OPERATION == 1 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYNUMBER > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYNUMBER <= 31 ))  ))  ))  ) ) 
                { 
                __context__.SourceCodeLine = 1174;
                // An empty category takes the channel at index 1 with no search.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1176;
                    CATEGORYMAP . TOTAL [ CATEGORYNUMBER]  = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1177;
                    CATEGORYMAP . MAP [ CATEGORYNUMBER , 1]  = (ushort) ( CHANNELNUMBER ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1181;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) ; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 1183;
                        // Looks for the channel first so that a second add does not store it
                        // twice.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYMAP.MAP[ CATEGORYNUMBER , I] == CHANNELNUMBER ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1185;
                            POSITION = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 1186;
                            break ; 
                            } 
                        
                        
                        __context__.SourceCodeLine = 1181;
                        } 
                    
                    
                    __context__.SourceCodeLine = 1189;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1191;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) ; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 1193;
                            // Same sorted insertion as in UPDATECATEGORYLIST: the first larger
                            // entry gives the slot, and 0 means append at TOTAL + 1.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELNUMBER < CATEGORYMAP.MAP[ CATEGORYNUMBER , I] ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1195;
                                POSITION = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 1196;
                                break ; 
                                } 
                            
                            
                            __context__.SourceCodeLine = 1191;
                            } 
                        
                        
                        __context__.SourceCodeLine = 1199;
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1201;
                            CATEGORYMAP . MAP [ CATEGORYNUMBER , CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] + 1]  = (ushort) ( CHANNELNUMBER ) ; 
                            __context__.SourceCodeLine = 1202;
                            CATEGORYMAP . TOTAL [ CATEGORYNUMBER]  = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1206;
                            ushort __FN_FORSTART_VAL__3 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) ;
                            ushort __FN_FOREND_VAL__3 = (ushort)POSITION; 
                            int __FN_FORSTEP_VAL__3 = (int)Functions.ToLongInteger( -(1) ); 
                            // Moves entries POSITION to TOTAL up one, highest first, so none is
                            // overwritten before it is copied.
                            for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                                { 
                                __context__.SourceCodeLine = 1208;
                                CATEGORYMAP . MAP [ CATEGORYNUMBER , I + 1]  = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER , I] ) ; 
                                __context__.SourceCodeLine = 1206;
                                }
                            
                            
                            __context__.SourceCodeLine = 1210;
                            CATEGORYMAP . MAP [ CATEGORYNUMBER , POSITION]  = (ushort) ( CHANNELNUMBER ) ; 
                            __context__.SourceCodeLine = 1211;
                            CATEGORYMAP . TOTAL [ CATEGORYNUMBER]  = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] + 1) ) ; 
                            } 
                        
                        } 
                    
                    }
                
                }
            
            else 
                { 
                __context__.SourceCodeLine = 1216;
                // Removal runs only for a category that has entries and a channel that is found in
                // it.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( OPERATION == 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYNUMBER > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYNUMBER <= 31 ))  ))  ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1218;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1220;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__4 = (ushort) ( CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ) ; 
                        int __FN_FORSTEP_VAL__4 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 1222;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORYMAP.MAP[ CATEGORYNUMBER , I] == CHANNELNUMBER ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1224;
                                POSITION = (ushort) ( I ) ; 
                                __context__.SourceCodeLine = 1225;
                                break ; 
                                } 
                            
                            
                            __context__.SourceCodeLine = 1220;
                            } 
                        
                        
                        __context__.SourceCodeLine = 1228;
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1230;
                            // Removing the last entry zeroes its slot; otherwise the later entries
                            // shift down one and the old last slot keeps a copy outside the new
                            // TOTAL.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1232;
                                CATEGORYMAP . MAP [ CATEGORYNUMBER , CATEGORYMAP.TOTAL[ CATEGORYNUMBER ]]  = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 1233;
                                CATEGORYMAP . TOTAL [ CATEGORYNUMBER]  = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] - 1) ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1237;
                                ushort __FN_FORSTART_VAL__5 = (ushort) ( POSITION ) ;
                                ushort __FN_FOREND_VAL__5 = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] - 1) ) ; 
                                int __FN_FORSTEP_VAL__5 = (int)1; 
                                for ( I  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (I  >= __FN_FORSTART_VAL__5) && (I  <= __FN_FOREND_VAL__5) ) : ( (I  <= __FN_FORSTART_VAL__5) && (I  >= __FN_FOREND_VAL__5) ) ; I  += (ushort)__FN_FORSTEP_VAL__5) 
                                    { 
                                    __context__.SourceCodeLine = 1239;
                                    CATEGORYMAP . MAP [ CATEGORYNUMBER , I]  = (ushort) ( CATEGORYMAP.MAP[ CATEGORYNUMBER , I + 1] ) ; 
                                    __context__.SourceCodeLine = 1237;
                                    }
                                
                                
                                __context__.SourceCodeLine = 1241;
                                CATEGORYMAP . TOTAL [ CATEGORYNUMBER]  = (ushort) ( (CATEGORYMAP.TOTAL[ CATEGORYNUMBER ] - 1) ) ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    }
                
                } 
            
            
            }
            
        /// <summary>
        /// Inserts a channel number into a 1-based sorted list such as FULLLIST or USERLIST and
        /// updates the caller's count through ref. The array is changed in place, and a number
        /// already present leaves both the list and the count unchanged. Adding 7 to [3, 9] finds 9
        /// at position 2, moves it to slot 3, stores 7 in slot 2, and leaves a count of 3.
        /// </summary>
        void ADDCHANNELTOLIST ( SplusExecutionContext __context__, ushort NUMBER , ushort[] LIST , ref ushort TOTAL ) 
            { 
            ushort I = 0;
            
            ushort POSITION = 0;
            
            
            __context__.SourceCodeLine = 1253;
            // An empty list takes the number at index 1 directly.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( TOTAL == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1255;
                TOTAL = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1256;
                LIST [ 1]  = (ushort) ( NUMBER ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1260;
                POSITION = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1261;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 1263;
                    // Duplicate check: a match ends the call without changes.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( NUMBER == LIST[ I ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1265;
                        POSITION = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 1266;
                        break ; 
                        } 
                    
                    
                    __context__.SourceCodeLine = 1261;
                    } 
                
                
                __context__.SourceCodeLine = 1269;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1271;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort)TOTAL; 
                    int __FN_FORSTEP_VAL__2 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 1273;
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( NUMBER < LIST[ I ] ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1275;
                            POSITION = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 1276;
                            break ; 
                            } 
                        
                        
                        __context__.SourceCodeLine = 1271;
                        } 
                    
                    
                    __context__.SourceCodeLine = 1279;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1281;
                        LIST [ TOTAL + 1]  = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 1282;
                        TOTAL = (ushort) ( (TOTAL + 1) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1286;
                        ushort __FN_FORSTART_VAL__3 = (ushort) ( TOTAL ) ;
                        ushort __FN_FOREND_VAL__3 = (ushort)POSITION; 
                        int __FN_FORSTEP_VAL__3 = (int)Functions.ToLongInteger( -(1) ); 
                        // Copies from the top down so each entry is moved before its slot is
                        // overwritten.
                        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 1287;
                            LIST [ I + 1]  = (ushort) ( LIST[ I ] ) ; 
                            __context__.SourceCodeLine = 1286;
                            }
                        
                        __context__.SourceCodeLine = 1288;
                        LIST [ POSITION]  = (ushort) ( NUMBER ) ; 
                        __context__.SourceCodeLine = 1289;
                        TOTAL = (ushort) ( (TOTAL + 1) ) ; 
                        } 
                    
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Removes a channel number from a 1-based sorted list and decrements the caller's count.
        /// An absent number or an empty list changes nothing. Removing 3 from [3, 7, 9] copies 7
        /// and 9 down to slots 1 and 2 and leaves a count of 2.
        /// </summary>
        void REMOVECHANNELFROMLIST ( SplusExecutionContext __context__, ushort NUMBER , ushort[] LIST , ref ushort TOTAL ) 
            { 
            ushort POSITION = 0;
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 1300;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( TOTAL > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1302;
                POSITION = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1303;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 1305;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( LIST[ I ] == NUMBER ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1307;
                        POSITION = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 1308;
                        break ; 
                        } 
                    
                    
                    __context__.SourceCodeLine = 1303;
                    } 
                
                
                __context__.SourceCodeLine = 1311;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1313;
                    // The last entry is zeroed. After a shift, the old last slot keeps a copy of
                    // its value, outside the new count.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( POSITION == TOTAL ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1314;
                        LIST [ TOTAL]  = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1317;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( POSITION ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort) ( TOTAL - 1 ) ; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 1318;
                            LIST [ I]  = (ushort) ( LIST[ I + 1 ] ) ; 
                            __context__.SourceCodeLine = 1317;
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 1320;
                    TOTAL = (ushort) ( (TOTAL - 1) ) ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Records a full channel description and keeps every index in step with it. When bits 0
        /// and 1 of STATUS are clear, the channel is stored and added to FULLLIST; it is then added
        /// to USERLIST and its category map if bit 3 (value 8) is clear, or removed from both if
        /// that bit is set. Otherwise the slot is emptied: NUMBER 0, STATUS 1, SID -5, and the
        /// channel leaves both lists and its category map. Song and artist are not touched here;
        /// PROCESS sets them with UPDATESONGLIST right after.
        /// </summary>
        void UPDATECHANNELLIST ( SplusExecutionContext __context__, ushort NUMBER , CrestronString TITLE__DOLLAR__ , ushort MAINCATEGORY , ushort STATUS , short SID ) 
            { 
            
            __context__.SourceCodeLine = 1327;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (STATUS & 3) == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1329;
                CHANNELS [ NUMBER] . NUMBER = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 1330;
                // Takes the channel out of the category it was in before MAINCATEGORY is
                // overwritten, so a change of category leaves no entry behind in the old one. When
                // the old category is 0 the call does nothing.
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 1330;
                CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( MAINCATEGORY ) ; 
                __context__.SourceCodeLine = 1331;
                CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( TITLE__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1332;
                CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 1333;
                CHANNELS [ NUMBER] . SID = (short) ( SID ) ; 
                __context__.SourceCodeLine = 1334;
                // ADDCHANNELTOLIST ignores a number already listed, so repeated records for one
                // channel keep one entry.
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), FULLLIST, ref FULLLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1335;
                // Bit 3 alone decides membership in USERLIST and in the category map.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (STATUS & 8) == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1337;
                    ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 1338;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 1 )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1342;
                    REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                    __context__.SourceCodeLine = 1343;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( MAINCATEGORY ), (ushort)( 0 )) ; 
                    } 
                
                }
            
            else 
                { 
                __context__.SourceCodeLine = 1348;
                CHANNELS [ NUMBER] . NUMBER = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1350;
                CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1351;
                CHANNELS [ NUMBER] . STATUS = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1352;
                // -5 is the SID the ACTIVECHANNELNUMBERIN$ handler treats as no channel, giving
                // icon 0.
                CHANNELS [ NUMBER] . SID = (short) ( -5 ) ; 
                __context__.SourceCodeLine = 1353;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), FULLLIST, ref FULLLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1354;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1355;
                // Must run before MAINCATEGORY is zeroed, because it needs the old category to
                // find the map entry.
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 1349;
                CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( 0 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Applies a status change to a channel without new title or category data. Bits 0 and 1
        /// decide whether the channel stays in FULLLIST or is emptied, which clears title, artist
        /// and song and removes it from both lists and its category. Bit 3 then separately decides
        /// USERLIST and category-map membership. PROCESS passes a value shifted left by 3, so bits
        /// 0 and 1 arrive clear and the first branch is the one taken from there.
        /// </summary>
        void UPDATECHANNELSTATUS ( SplusExecutionContext __context__, ushort NUMBER , ushort STATUS ) 
            { 
            
            //only update station status if we are tracking the channel
            __context__.SourceCodeLine = 1361;
            // The title and category already stored are kept in this branch; only NUMBER and
            // STATUS are written.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (STATUS & 3) == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1363;
                CHANNELS [ NUMBER] . NUMBER = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 1364;
                CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 1365;
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), FULLLIST, ref FULLLISTTOTALCHANNELS ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1369;
                CHANNELS [ NUMBER] . NUMBER = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1370;
                CHANNELS [ NUMBER] . STATUS = (ushort) ( STATUS ) ; 
                __context__.SourceCodeLine = 1371;
                CHANNELS [ NUMBER] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1372;
                CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1373;
                CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1374;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), FULLLIST, ref FULLLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1375;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1376;
                // A category of 0 is skipped, since the map holds only categories 1 to 31.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELS[ NUMBER ].MAINCATEGORY > 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1377;
                    UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                    }
                
                __context__.SourceCodeLine = 1378;
                CHANNELS [ NUMBER] . MAINCATEGORY = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 1380;
            // Runs after either branch above, using the MAINCATEGORY that is now stored.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (STATUS & 8) == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1382;
                ADDCHANNELTOLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1383;
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 1 )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1387;
                // A set bit 3 also clears artist and song before the channel leaves USERLIST and
                // its category map.
                CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1388;
                CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1389;
                REMOVECHANNELFROMLIST (  __context__ , (ushort)( NUMBER ), USERLIST, ref USERLISTTOTALCHANNELS ) ; 
                __context__.SourceCodeLine = 1390;
                UPDATECATEGORYMAP (  __context__ , (ushort)( NUMBER ), (ushort)( CHANNELS[ NUMBER ].MAINCATEGORY ), (ushort)( 0 )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Stores artist and song for a channel slot. CHANNELS is indexed by channel number, so
        /// NUMBER must be 0 to 255; every caller in PROCESS checks that first.
        /// </summary>
        void UPDATESONGLIST ( SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 1396;
            CHANNELS [ NUMBER] . ARTIST__DOLLAR__  .UpdateValue ( ARTIST__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 1397;
            CHANNELS [ NUMBER] . SONG__DOLLAR__  .UpdateValue ( SONG__DOLLAR__  ) ; 
            
            }
            
        /// <summary>
        /// Scans CHANNELS slots 1 to TOTALCHANNELSSTORED for the first one whose NUMBER matches and
        /// returns its MAINCATEGORY, or 0 when none matches.
        /// </summary>
        ushort GETCATEGORYFROMCHANNELNUMBER ( SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            ushort RETURNVALUE = 0;
            
            
            __context__.SourceCodeLine = 1405;
            RETURNVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1406;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCHANNELSSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1408;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELS[ I ].NUMBER == NUMBER ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1410;
                    RETURNVALUE = (ushort) ( CHANNELS[ I ].MAINCATEGORY ) ; 
                    __context__.SourceCodeLine = 1411;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1406;
                } 
            
            
            __context__.SourceCodeLine = 1414;
            return (ushort)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Returns the 1-based position in LIST of the entry whose channel record carries NUMBER,
        /// or 0 when none does. Commands 33 and 34 use it to report where the current channel sits,
        /// and they turn 0 into 1. With LIST [4, 9, 12] and NUMBER 9 the result is 2.
        /// </summary>
        ushort GETINDEXFROMCHANNELNUMBER ( SplusExecutionContext __context__, ushort NUMBER , ushort TOTAL , ushort[] LIST ) 
            { 
            ushort I = 0;
            
            ushort RETURNVALUE = 0;
            
            
            __context__.SourceCodeLine = 1422;
            RETURNVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1423;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTAL; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1425;
                // The list holds channel numbers, so each entry is used as an index into CHANNELS
                // to read back the stored NUMBER.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELS[ LIST[ I ] ].NUMBER == NUMBER ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1427;
                    RETURNVALUE = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 1428;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1423;
                } 
            
            
            __context__.SourceCodeLine = 1431;
            return (ushort)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Same scan as GETCATEGORYFROMCHANNELNUMBER, but returns the slot index itself, or 0 when
        /// nothing matches.
        /// </summary>
        ushort LOOKUPCHANNEL ( SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            ushort RETURNVALUE = 0;
            
            
            __context__.SourceCodeLine = 1439;
            RETURNVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1440;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCHANNELSSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1442;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELS[ I ].NUMBER == NUMBER ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1444;
                    RETURNVALUE = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 1445;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1440;
                } 
            
            
            __context__.SourceCodeLine = 1448;
            return (ushort)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Returns the stored name for a category number, or an empty string when no slot from 1 to
        /// TOTALCATEGORIESSTORED holds that number. Category 0 is never stored, so a channel
        /// without a category gets an empty name field in list rows.
        /// </summary>
        CrestronString GETCATEGORYNAMEFROMNUMBER ( SplusExecutionContext __context__, ushort NUMBER ) 
            { 
            ushort I = 0;
            
            CrestronString RETURNVALUE;
            // The result is a fresh 32-character buffer on each call, so callers do not share it.
            RETURNVALUE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 1456;
            RETURNVALUE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1457;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1459;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATEGORIES[ I ].CATNUMBER == NUMBER ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1461;
                    RETURNVALUE  .UpdateValue ( CATEGORIES[ I ] . CATNAME__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 1462;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 1457;
                } 
            
            
            __context__.SourceCodeLine = 1465;
            return (CrestronString)( RETURNVALUE) ; 
            
            }
            
        /// <summary>
        /// Pushes an unsolicited now-playing line for one channel, only while CONTROL_OK is 1. The
        /// line is 0|1|channel|artist|song||status followed by a carriage return. For channel 20
        /// with artist A, song B and status 8 it reads 0|1|20|A|B||8. ARTIST fills {3} and SONG
        /// fills {4}, the reverse of the parameter order.
        /// </summary>
        void SENDGLOBALUPDATE ( SplusExecutionContext __context__, ushort NUMBER , CrestronString SONG__DOLLAR__ , CrestronString ARTIST__DOLLAR__ , ushort STATUS ) 
            { 
            
            __context__.SourceCodeLine = 1470;
            if ( Functions.TestForTrue  ( (Functions.BoolToInt (CONTROL_OK  .Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 1471;
                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}|{4}||{5:d}\r", (ushort)0, (short)1, (short)NUMBER, ARTIST__DOLLAR__, SONG__DOLLAR__, (ushort)STATUS) ; 
                }
            
            }
            
        /// <summary>
        /// Drains GUIDEINFO$ one message at a time, each ending in byte 3, and dispatches on a
        /// two-digit hex keyword read at OFFSET. The fields after the keyword are separated by
        /// carriage returns and located with successive Find calls, and the last field runs to just
        /// before the closing byte 3. Keywords 16 to 35 name presets, 0 describes a category, 1 a
        /// channel, 2 a song and 4 a status change, while 10 to 15, 50 and 51 feed outputs
        /// directly. Any other keyword is ignored, and a message whose first byte is not HEADER is
        /// dropped.
        /// </summary>
        void PROCESS ( SplusExecutionContext __context__ ) 
            { 
            ushort XKEYWORD = 0;
            
            ushort DELIM1 = 0;
            
            ushort DELIM2 = 0;
            
            ushort DELIM3 = 0;
            
            ushort DELIM4 = 0;
            
            ushort DELIM5 = 0;
            
            ushort DELIM6 = 0;
            
            ushort DELIM7 = 0;
            
            ushort DELIM8 = 0;
            
            ushort DELIM9 = 0;
            
            ushort XCATEGORYNUMBER = 0;
            
            short XSID = 0;
            
            ushort XCHANNELNUMBER = 0;
            
            ushort XSTATUS = 0;
            
            ushort XMAINCATEGORY = 0;
            
            CrestronString XULINE;
            // 255-character working copy of one message; the name, title, artist and song buffers
            // below hold 32 characters each.
            XULINE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            CrestronString XCATEGORYNAME;
            XCATEGORYNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString XTITLE;
            XTITLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString XARTIST;
            XARTIST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CrestronString XSTITLE;
            XSTITLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 1498;
            
            __context__.SourceCodeLine = 1501;
            // Loops while a complete message is in the buffer; text after the last byte 3 stays
            // there for a later change.
            while ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.Find( "\x03" , GUIDEINFO__DOLLAR__ ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1503;
                // Remove takes the text up to and including the first byte 3 off the front of the
                // buffer.
                XULINE  .UpdateValue ( Functions.Remove( "\x03" , GUIDEINFO__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 1504;
                
                __context__.SourceCodeLine = 1507;
                // The first byte must equal HEADER, 1 or 2 depending on CONCATENATESTRINGS. Any
                // other message is discarded without output.
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Byte( XULINE , (int)( 1 ) ) == HEADER ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1509;
                    // Two hex characters give keywords 0 to 255, so "0A" gives 10 and "1F" gives
                    // 31.
                    XKEYWORD = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( OFFSET ) , (int)( 2 ) ) ) ) ; 
                    __context__.SourceCodeLine = 1510;
                    // DELIM1 is the first carriage return at or after OFFSET, which ends the
                    // keyword field; the next field starts at DELIM1 + 1.
                    DELIM1 = (ushort) ( Functions.Find( "\r" , XULINE , (int)( OFFSET ) ) ) ; 
                    __context__.SourceCodeLine = 1511;
                    // Keywords 16 to 35, "10" to "23" in hex, map to PRESETNAMEOUT$ entries 1 to
                    // 20.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( (Functions.TestForTrue  ( (Functions.BoolToInt ( XKEYWORD >= 16 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( XKEYWORD <= 35 ))  ))  ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1513;
                        // Length - DELIM1 - 1 characters starting at DELIM1 + 1 end just before
                        // the closing byte 3. In a 12-character message with DELIM1 at 4, this
                        // takes characters 5 to 11.
                        PRESETNAMEOUT__DOLLAR__ [ XKEYWORD - 15 ]  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( (Functions.Length( XULINE ) - DELIM1) - 1 ) )  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1517;
                        switch ( XKEYWORD )
                            { 
                            // Keywords 3 and 5 to 9 are accepted and produce nothing.
                            case  ( 3 ) : 
                            case  ( 5 ) : 
                            case  ( 6 ) : 
                            case  ( 7 ) : 
                            case  ( 8 ) : 
                            case  ( 9 ) : 
                            
                            break ; 
                            // Category record: a hex category number, then the name running to the
                            // end of the message.
                            case  ( 0 ) : 
                            
                            __context__.SourceCodeLine = 1521;
                            DELIM2 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM1 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1522;
                            XCATEGORYNUMBER = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( (DELIM2 - DELIM1) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1523;
                            XCATEGORYNAME  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM2 + 1 ) , (int)( (Functions.Length( XULINE ) - DELIM2) - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1524;
                            // Only numbers 1 to 31 fit CATEGORIES and CATEGORYMAP, so others are
                            // dropped. An empty name removes the category.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( XCATEGORYNUMBER > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( XCATEGORYNUMBER <= 31 ))  ))  ))  ) 
                                { 
                                __context__.SourceCodeLine = 1525;
                                UPDATECATEGORYLIST (  __context__ , (ushort)( XCATEGORYNUMBER ), XCATEGORYNAME) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1526;
                            
                            __context__.SourceCodeLine = 1529;
                            
                            __context__.SourceCodeLine = 1532;
                            break ; 
                            // Channel record with nine separators after the keyword. The fields
                            // are channel, SID, title, main category, an unread field, song,
                            // artist and status, then a final flag field running to the end.
                            case  ( 1 ) : 
                            
                            __context__.SourceCodeLine = 1536;
                            DELIM2 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM1 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1537;
                            DELIM3 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM2 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1538;
                            DELIM4 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM3 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1539;
                            DELIM5 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM4 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1540;
                            DELIM6 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM5 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1541;
                            DELIM7 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM6 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1542;
                            DELIM8 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM7 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1543;
                            DELIM9 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM8 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1544;
                            XCHANNELNUMBER = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( (DELIM2 - DELIM1) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1545;
                            XSID = (short) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM2 + 1 ) , (int)( (DELIM3 - DELIM2) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1546;
                            XSTATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM8 + 1 ) , (int)( (DELIM9 - DELIM8) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1547;
                            // Only the parsed status values 256 and 1038 (hex 100 and 40E) store
                            // the channel. Channel numbers above 255 are dropped in both branches
                            // because CHANNELS has 256 slots.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSTATUS == 256 ))  ) || Functions.TestForTrue  ( (Functions.BoolToInt ( XSTATUS == 1038 ))  ))  )) && Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER <= 255 ))  ))  ))  ) 
                                { 
                                __context__.SourceCodeLine = 1549;
                                XTITLE  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM3 + 1 ) , (int)( (DELIM4 - DELIM3) - 1 ) )  ) ; 
                                __context__.SourceCodeLine = 1550;
                                XMAINCATEGORY = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM4 + 1 ) , (int)( (DELIM5 - DELIM4) - 1 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1551;
                                XSTITLE  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM6 + 1 ) , (int)( (DELIM7 - DELIM6) - 1 ) )  ) ; 
                                __context__.SourceCodeLine = 1552;
                                XARTIST  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM7 + 1 ) , (int)( (DELIM8 - DELIM7) - 1 ) )  ) ; 
                                __context__.SourceCodeLine = 1553;
                                // The final field is shifted left by 3, so its low bit lands on
                                // bit 3 (value 8), which UPDATECHANNELLIST tests for USERLIST
                                // membership, and bits 0 and 1 end up clear so the channel is
                                // kept. A final field of 1 gives 8 and keeps the channel out of
                                // USERLIST; 0 gives 0 and puts it in.
                                XSTATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM9 + 1 ) , (int)( (Functions.Length( XULINE ) - DELIM9) - 1 ) ) ) << 3 ) ; 
                                __context__.SourceCodeLine = 1554;
                                // The list update runs before the song update, and the emptying
                                // branch of UPDATECHANNELLIST leaves song and artist to the call
                                // that follows.
                                UPDATECHANNELLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XTITLE, (ushort)( XMAINCATEGORY ), (ushort)( XSTATUS ), (short)( XSID )) ; 
                                __context__.SourceCodeLine = 1555;
                                UPDATESONGLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XSTITLE, XARTIST) ; 
                                __context__.SourceCodeLine = 1556;
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1560;
                                // Any other status empties the channel's slot, using blank title,
                                // song and artist.
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER <= 255 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1562;
                                    XMAINCATEGORY = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 1563;
                                    XTITLE  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1564;
                                    XSTITLE  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1565;
                                    XARTIST  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1566;
                                    // A logical AND with the non-zero constant 255, so XSTATUS
                                    // becomes 1 when the parsed status is non-zero and 0 when it
                                    // is zero. A 1 sends UPDATECHANNELLIST down its emptying
                                    // branch; a 0 stores the channel with a blank title and
                                    // category 0.
                                    XSTATUS = (ushort) ( Functions.BoolToInt ( Functions.TestForTrue(XSTATUS) && Functions.TestForTrue(255) )) ; 
                                    __context__.SourceCodeLine = 1567;
                                    UPDATECHANNELLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XTITLE, (ushort)( XMAINCATEGORY ), (ushort)( XSTATUS ), (short)( XSID )) ; 
                                    __context__.SourceCodeLine = 1568;
                                    UPDATESONGLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XSTITLE, XARTIST) ; 
                                    } 
                                
                                }
                            
                            __context__.SourceCodeLine = 1570;
                            // Channel 0 is special: its title is searched for "RADIO ID:" and the
                            // text after that marker goes to ACTIVATIONNUMBER$.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER == 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1572;
                                DELIM1 = (ushort) ( Functions.Find( "RADIO ID:" , XTITLE ) ) ; 
                                __context__.SourceCodeLine = 1573;
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( DELIM1 > 0 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 1574;
                                    // The marker is 9 characters long, so the text starts at
                                    // DELIM1 + 9 and runs Length - DELIM1 - 8 characters to the
                                    // end of the title. In "RADIO ID:ABC" DELIM1 is 1, giving
                                    // start 10 and length 3.
                                    ACTIVATIONNUMBER__DOLLAR__  .UpdateValue ( Functions.Mid( XTITLE , (int)( DELIM1 + 9 ) , (int)( Functions.Length( XTITLE ) - DELIM1 - 8 ) )  ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 1575;
                                }
                            
                            __context__.SourceCodeLine = 1579;
                            
                            __context__.SourceCodeLine = 1582;
                            break ; 
                            // Song update: channel, an unread field, song, then artist between the
                            // fourth and fifth separators. The values are stored and, with
                            // CONTROL_OK high, echoed through SENDGLOBALUPDATE together with the
                            // channel's stored status.
                            case  ( 2 ) : 
                            
                            __context__.SourceCodeLine = 1586;
                            DELIM2 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM1 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1587;
                            DELIM3 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM2 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1588;
                            DELIM4 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM3 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1589;
                            DELIM5 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM4 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1590;
                            XCHANNELNUMBER = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( (DELIM2 - DELIM1) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1591;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER >= 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER <= 255 ))  ))  ))  ) 
                                { 
                                __context__.SourceCodeLine = 1593;
                                XSTITLE  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM3 + 1 ) , (int)( (DELIM4 - DELIM3) - 1 ) )  ) ; 
                                __context__.SourceCodeLine = 1594;
                                XARTIST  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM4 + 1 ) , (int)( (DELIM5 - DELIM4) - 1 ) )  ) ; 
                                __context__.SourceCodeLine = 1595;
                                UPDATESONGLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XSTITLE, XARTIST) ; 
                                __context__.SourceCodeLine = 1596;
                                // Uses the status already stored for the channel, since this
                                // message carries none.
                                SENDGLOBALUPDATE (  __context__ , (ushort)( XCHANNELNUMBER ), XSTITLE, XARTIST, (ushort)( CHANNELS[ XCHANNELNUMBER ].STATUS )) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1598;
                            
                            __context__.SourceCodeLine = 1601;
                            break ; 
                            // Status change: channel, status, then a flag field running to the
                            // end. The same 256/1038 test chooses between UPDATECHANNELSTATUS and
                            // emptying the slot.
                            case  ( 4 ) : 
                            
                            __context__.SourceCodeLine = 1605;
                            DELIM2 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM1 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1606;
                            DELIM3 = (ushort) ( Functions.Find( "\r" , XULINE , DELIM2 + 1 ) ) ; 
                            __context__.SourceCodeLine = 1607;
                            XCHANNELNUMBER = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( (DELIM2 - DELIM1) - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1608;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER >= 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( XCHANNELNUMBER <= 255 ))  ))  ))  ) 
                                { 
                                __context__.SourceCodeLine = 1610;
                                XSTATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM2 + 1 ) , (int)( (DELIM3 - DELIM2) - 1 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1611;
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSTATUS == 256 ))  ) || Functions.TestForTrue  ( (Functions.BoolToInt ( XSTATUS == 1038 ))  ))  ))  ) 
                                    { 
                                    __context__.SourceCodeLine = 1613;
                                    // Shifted left by 3 as for keyword 1, so bit 3 carries the
                                    // flag field's low bit and bits 0 and 1 are clear.
                                    XSTATUS = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM3 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM3 - 1 ) ) ) << 3 ) ; 
                                    __context__.SourceCodeLine = 1614;
                                    UPDATECHANNELSTATUS (  __context__ , (ushort)( XCHANNELNUMBER ), (ushort)( XSTATUS )) ; 
                                    __context__.SourceCodeLine = 1615;
                                    // Sends the song and artist already stored for the channel,
                                    // since this message carries none.
                                    SENDGLOBALUPDATE (  __context__ , (ushort)( XCHANNELNUMBER ), CHANNELS[ XCHANNELNUMBER ].SONG__DOLLAR__, CHANNELS[ XCHANNELNUMBER ].ARTIST__DOLLAR__, (ushort)( XSTATUS )) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1619;
                                    XMAINCATEGORY = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 1620;
                                    XTITLE  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1621;
                                    XSTITLE  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1622;
                                    XARTIST  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1623;
                                    // Same 1-or-0 conversion as for keyword 1; a 1 empties the
                                    // slot.
                                    XSTATUS = (ushort) ( Functions.BoolToInt ( Functions.TestForTrue(XSTATUS) && Functions.TestForTrue(255) )) ; 
                                    __context__.SourceCodeLine = 1624;
                                    UPDATECHANNELLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XTITLE, (ushort)( XMAINCATEGORY ), (ushort)( XSTATUS ), (short)( XSID )) ; 
                                    __context__.SourceCodeLine = 1625;
                                    UPDATESONGLIST (  __context__ , (ushort)( XCHANNELNUMBER ), XSTITLE, XARTIST) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1628;
                            break ; 
                            // Keywords 10 to 15 copy the rest of the message, minus the closing
                            // byte, to one text output each, unparsed.
                            case  ( 10 ) : 
                            
                            __context__.SourceCodeLine = 1632;
                            TUNEDCHANNELNAMEOUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1633;
                            break ; 
                            case  ( 11 ) : 
                            
                            __context__.SourceCodeLine = 1637;
                            TUNEDCHANNELCATEGORYOUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1638;
                            break ; 
                            case  ( 13 ) : 
                            
                            __context__.SourceCodeLine = 1642;
                            TUNEDCHANNELARTISTOUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1643;
                            break ; 
                            case  ( 12 ) : 
                            
                            __context__.SourceCodeLine = 1647;
                            TUNEDCHANNELSONGOUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1648;
                            break ; 
                            case  ( 14 ) : 
                            
                            __context__.SourceCodeLine = 1652;
                            TUNEDCHANNELNUMBEROUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1653;
                            break ; 
                            case  ( 15 ) : 
                            
                            __context__.SourceCodeLine = 1657;
                            DIAGNOSTICSTRINGOUT__DOLLAR__  .UpdateValue ( Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) )  ) ; 
                            __context__.SourceCodeLine = 1658;
                            break ; 
                            // Keywords 50 and 51 parse the rest of the message as hex into the two
                            // signal-strength outputs; for example "3C" gives 60.
                            case  ( 50 ) : 
                            
                            __context__.SourceCodeLine = 1662;
                            SATSIGNALSTRENGTHOUT  .Value = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1663;
                            break ; 
                            case  ( 51 ) : 
                            
                            __context__.SourceCodeLine = 1667;
                            REPSIGNALSTRENGTHOUT  .Value = (ushort) ( HEXTOINT( __context__ , Functions.Mid( XULINE , (int)( DELIM1 + 1 ) , (int)( Functions.Length( XULINE ) - DELIM1 - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1668;
                            break ; 
                            } 
                        
                        }
                    
                    }
                
                
                __context__.SourceCodeLine = 1501;
                } 
            
            
            }
            
        /// <summary>
        /// Completes a preset save started by command 42 or 43. When a save is pending
        /// (PRESETMODEOUT above 0 and PRESETTOSAVE 1 to 20) and the feedback equals PRESETSAVETYPE,
        /// it pulses that preset's PRESETFB, clears the pending state and sends "id|10" to the
        /// connect number that asked. Feedback that does not match leaves the save pending for a
        /// later change.
        /// </summary>
        object PRESETMODEFB_OnChange_0 ( Object __EventInfo__ )
            {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                // Each handler gets its execution context first. An exception goes to
                // ObjectCatchHandler instead of propagating, and ObjectFinallyHandler receives the
                // event on every exit.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1679;
                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETMODEOUT  .Value > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1681;
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETTOSAVE > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETTOSAVE <= 20 ))  ))  ))  ) 
                        { 
                        __context__.SourceCodeLine = 1683;
                        // A type-1 save completes only on feedback 1 and a type-2 save only on
                        // feedback 2; any other value leaves the pending state untouched.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETSAVETYPE == 1 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETMODEFB  .UshortValue == 1 ))  ))  )) || Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETSAVETYPE == 2 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETMODEFB  .UshortValue == 2 ))  ))  )) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1685;
                            // Writing 1 and then 0 gives a single pulse on that preset's output.
                            PRESETFB [ PRESETTOSAVE ]  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 1686;
                            PRESETFB [ PRESETTOSAVE ]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1687;
                            PRESETMODEOUT  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1688;
                            PRESETTOSAVE = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1689;
                            // The confirmation goes to the requester stored at arming time, not to
                            // any newer request.
                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|10\r", (ushort)REQUESTIDSAVINGPRESET) ; 
                            __context__.SourceCodeLine = 1690;
                            REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1691;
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
        /// Serves requests of the form connect|command|a|b|c, one per carriage return, and writes
        /// each reply to GUIDERESPONSE$. Paging commands 21 to 25 read a as the number of rows
        /// wanted and b as the 1-based start, send rows from the matching table, pad up to a rows
        /// with placeholder rows, then send a closing line with a fixed code. Other commands report
        /// counts, set NEWCHANNEL, pulse a preset or start a preset save. Unknown commands produce
        /// no reply. Nothing is read unless POWERONFB is 1, POWERINGONFB is 0 and no other run is
        /// active.
        /// </summary>
        object GUIDEREQUEST__DOLLAR___OnChange_1 ( Object __EventInfo__ )
            {
            ushort I = 0;
            ushort CONNECTNUMBER = 0;
            ushort LISTINDEX = 0;
            ushort UCOMMAND = 0;
            ushort XDELIM1 = 0;
            ushort XDELIM2 = 0;
            ushort XDELIM3 = 0;
            ushort XDELIM4 = 0;
            ushort XMAINNUM = 0;
            ushort XSECNUM = 0;
            ushort CATNUM = 0;
            
            CrestronString REQUEST;
            REQUEST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
            __context__.SourceCodeLine = 1718;
            // Requests that arrive while power is off or coming on are not discarded; they stay in
            // the buffer until a change finds these conditions met.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt (Functions.TestForTrue  ( (Functions.BoolToInt (SEMAPHORE2 == 0) )) && Functions.TestForTrue  ( (Functions.BoolToInt (POWERONFB  .Value == 1) )) && Functions.TestForTrue  ( (Functions.BoolToInt (POWERINGONFB  .Value == 0) )))) ) ) 
                { 
                __context__.SourceCodeLine = 1720;
                SEMAPHORE2 = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1721;
                while ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.Find( "\r" , GUIDEREQUEST__DOLLAR__ ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1723;
                    // Remove takes one request, including its carriage return, off the buffer, so
                    // the last field of REQUEST ends with that return.
                    REQUEST  .UpdateValue ( Functions.Remove( "\r" , GUIDEREQUEST__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 1724;
                    // Positions of the first four separators. Paging commands read b between the
                    // third and fourth, so their requests need a fourth "|" after b, as in
                    // 7|24|2|1|.
                    XDELIM1 = (ushort) ( Functions.Find( "|" , REQUEST ) ) ; 
                    __context__.SourceCodeLine = 1725;
                    XDELIM2 = (ushort) ( Functions.Find( "|" , REQUEST , XDELIM1 + 1 ) ) ; 
                    __context__.SourceCodeLine = 1726;
                    XDELIM3 = (ushort) ( Functions.Find( "|" , REQUEST , XDELIM2 + 1 ) ) ; 
                    __context__.SourceCodeLine = 1727;
                    XDELIM4 = (ushort) ( Functions.Find( "|" , REQUEST , XDELIM3 + 1 ) ) ; 
                    __context__.SourceCodeLine = 1728;
                    // Atoi of the whole request reads its leading number, the connect number that
                    // starts every reply line.
                    CONNECTNUMBER = (ushort) ( Functions.Atoi( REQUEST ) ) ; 
                    __context__.SourceCodeLine = 1729;
                    // The command is the second field, bounded by the first two separators.
                    UCOMMAND = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM1 + 1 ) , (int)( XDELIM2 - XDELIM1 - 1 ) ) ) ) ; 
                    __context__.SourceCodeLine = 1730;
                    // Category page: rows are built from CATEGORIES starting at slot b. Each row
                    // carries the 1-based row number, the category number, its name and
                    // GETICONINDEXBYCATEGORY's value for it.
                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 21 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1732;
                        XMAINNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1733;
                        XSECNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM3 + 1 ) , (int)( XDELIM4 - XDELIM3 - 1 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1734;
                        I = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1735;
                        // A start beyond the stored count sends no data rows, only padding.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSECNUM <= TOTALCATEGORIESSTORED ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1737;
                            ushort __FN_FORSTART_VAL__1 = (ushort) ( XSECNUM ) ;
                            ushort __FN_FOREND_VAL__1 = (ushort)TOTALCATEGORIESSTORED; 
                            int __FN_FORSTEP_VAL__1 = (int)1; 
                            for ( CATNUM  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__1) && (CATNUM  <= __FN_FOREND_VAL__1) ) : ( (CATNUM  <= __FN_FORSTART_VAL__1) && (CATNUM  >= __FN_FOREND_VAL__1) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__1) 
                                { 
                                __context__.SourceCodeLine = 1739;
                                I = (ushort) ( I + 1 ) ; 
                                __context__.SourceCodeLine = 1740;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}|{4}||||{5:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)I, (short)CATEGORIES[ CATNUM ].CATNUMBER, CATEGORIES[ CATNUM ] . CATNAME__DOLLAR__  , (short)GETICONINDEXBYCATEGORY( __context__ , (ushort)( CATEGORIES[ CATNUM ].CATNUMBER )) ) ; 
                                __context__.SourceCodeLine = 1741;
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I >= XMAINNUM ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 1742;
                                    break ; 
                                    }
                                
                                
                                __context__.SourceCodeLine = 1737;
                                } 
                            
                            }
                        
                        __context__.SourceCodeLine = 1745;
                        // Pads the page so it holds a rows. With 3 categories stored, a = 5 and b
                        // = 2 sends categories 2 and 3 as rows 1 and 2, then rows 3 to 5 with 256
                        // in the category-number field.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I < XMAINNUM ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1747;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( I + 1 ) ;
                            ushort __FN_FOREND_VAL__2 = (ushort)XMAINNUM; 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            for ( CATNUM  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__2) && (CATNUM  <= __FN_FOREND_VAL__2) ) : ( (CATNUM  <= __FN_FORSTART_VAL__2) && (CATNUM  >= __FN_FOREND_VAL__2) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__2) 
                                { 
                                __context__.SourceCodeLine = 1749;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}||{2:d}|{3:d}||||||\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)CATNUM, (short)256) ; 
                                __context__.SourceCodeLine = 1747;
                                } 
                            
                            }
                        
                        __context__.SourceCodeLine = 1753;
                        // Closing line: the connect number and 52, with no command field. Each
                        // paging command has its own closing code: 52, 50, 51, 53 and 54 for 21,
                        // 24, 23, 25 and 22.
                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r", (ushort)CONNECTNUMBER, (short)52) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1755;
                        // User-list page: rows come from USERLIST in channel order. Each row
                        // carries status, row number, channel number, category name, title,
                        // artist, song and icon. The page ends with code 50.
                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 24 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1757;
                            XMAINNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1758;
                            XSECNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM3 + 1 ) , (int)( XDELIM4 - XDELIM3 - 1 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1760;
                            I = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1761;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSECNUM <= USERLISTTOTALCHANNELS ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1763;
                                ushort __FN_FORSTART_VAL__3 = (ushort) ( XSECNUM ) ;
                                ushort __FN_FOREND_VAL__3 = (ushort)USERLISTTOTALCHANNELS; 
                                int __FN_FORSTEP_VAL__3 = (int)1; 
                                for ( CATNUM  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__3) && (CATNUM  <= __FN_FOREND_VAL__3) ) : ( (CATNUM  <= __FN_FORSTART_VAL__3) && (CATNUM  >= __FN_FOREND_VAL__3) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__3) 
                                    { 
                                    __context__.SourceCodeLine = 1765;
                                    I = (ushort) ( I + 1 ) ; 
                                    __context__.SourceCodeLine = 1766;
                                    // GETICONINDEX tries the channel's SID first and falls back to
                                    // its category name. For a request 7|24|2|1| with USERLIST [4,
                                    // 9, 12], rows 1 and 2 describe channels 4 and 9 and are
                                    // followed by 7|50.
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)CHANNELS[ USERLIST[ CATNUM ] ].STATUS, (short)I, (short)USERLIST[ CATNUM ], GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ USERLIST[ CATNUM ] ].MAINCATEGORY ))  , CHANNELS[ USERLIST[ CATNUM ] ].TITLE__DOLLAR__  , CHANNELS[ USERLIST[ CATNUM ] ].ARTIST__DOLLAR__  , CHANNELS[ USERLIST[ CATNUM ] ].SONG__DOLLAR__  , (short)GETICONINDEX( __context__ , (ushort)( CHANNELS[ USERLIST[ CATNUM ] ].SID ), (ushort)( CHANNELS[ USERLIST[ CATNUM ] ].MAINCATEGORY )) ) ; 
                                    __context__.SourceCodeLine = 1768;
                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I >= XMAINNUM ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1769;
                                        break ; 
                                        }
                                    
                                    
                                    __context__.SourceCodeLine = 1763;
                                    } 
                                
                                }
                            
                            __context__.SourceCodeLine = 1773;
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I < XMAINNUM ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1775;
                                ushort __FN_FORSTART_VAL__4 = (ushort) ( I + 1 ) ;
                                ushort __FN_FOREND_VAL__4 = (ushort)XMAINNUM; 
                                int __FN_FORSTEP_VAL__4 = (int)1; 
                                for ( CATNUM  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__4) && (CATNUM  <= __FN_FOREND_VAL__4) ) : ( (CATNUM  <= __FN_FORSTART_VAL__4) && (CATNUM  >= __FN_FOREND_VAL__4) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__4) 
                                    { 
                                    __context__.SourceCodeLine = 1777;
                                    // Placeholder rows carry status 0 and 256 in the channel
                                    // field, a value no stored channel number reaches.
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||||||\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)CATNUM, (short)256) ; 
                                    __context__.SourceCodeLine = 1775;
                                    } 
                                
                                }
                            
                            __context__.SourceCodeLine = 1781;
                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r", (ushort)CONNECTNUMBER, (short)50) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1783;
                            // Full-list page: the same rows as command 24 but taken from FULLLIST,
                            // ending with code 51.
                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 23 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1785;
                                XMAINNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1786;
                                XSECNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM3 + 1 ) , (int)( XDELIM4 - XDELIM3 - 1 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1788;
                                I = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 1789;
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSECNUM <= FULLLISTTOTALCHANNELS ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1791;
                                    ushort __FN_FORSTART_VAL__5 = (ushort) ( XSECNUM ) ;
                                    ushort __FN_FOREND_VAL__5 = (ushort)FULLLISTTOTALCHANNELS; 
                                    int __FN_FORSTEP_VAL__5 = (int)1; 
                                    for ( CATNUM  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__5) && (CATNUM  <= __FN_FOREND_VAL__5) ) : ( (CATNUM  <= __FN_FORSTART_VAL__5) && (CATNUM  >= __FN_FOREND_VAL__5) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__5) 
                                        { 
                                        __context__.SourceCodeLine = 1793;
                                        I = (ushort) ( I + 1 ) ; 
                                        __context__.SourceCodeLine = 1794;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)CHANNELS[ FULLLIST[ CATNUM ] ].STATUS, (short)I, (short)FULLLIST[ CATNUM ], GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ FULLLIST[ CATNUM ] ].MAINCATEGORY ))  , CHANNELS[ FULLLIST[ CATNUM ] ].TITLE__DOLLAR__  , CHANNELS[ FULLLIST[ CATNUM ] ].ARTIST__DOLLAR__  , CHANNELS[ FULLLIST[ CATNUM ] ].SONG__DOLLAR__  , (short)GETICONINDEX( __context__ , (ushort)( CHANNELS[ FULLLIST[ CATNUM ] ].SID ), (ushort)( CHANNELS[ FULLLIST[ CATNUM ] ].MAINCATEGORY )) ) ; 
                                        __context__.SourceCodeLine = 1796;
                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I >= XMAINNUM ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 1797;
                                            break ; 
                                            }
                                        
                                        
                                        __context__.SourceCodeLine = 1791;
                                        } 
                                    
                                    }
                                
                                __context__.SourceCodeLine = 1801;
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I < XMAINNUM ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1803;
                                    ushort __FN_FORSTART_VAL__6 = (ushort) ( I + 1 ) ;
                                    ushort __FN_FOREND_VAL__6 = (ushort)XMAINNUM; 
                                    int __FN_FORSTEP_VAL__6 = (int)1; 
                                    for ( CATNUM  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__6) && (CATNUM  <= __FN_FOREND_VAL__6) ) : ( (CATNUM  <= __FN_FORSTART_VAL__6) && (CATNUM  >= __FN_FOREND_VAL__6) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__6) 
                                        { 
                                        __context__.SourceCodeLine = 1805;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||||||\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)CATNUM, (short)256) ; 
                                        __context__.SourceCodeLine = 1803;
                                        } 
                                    
                                    }
                                
                                __context__.SourceCodeLine = 1809;
                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r", (ushort)CONNECTNUMBER, (short)51) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1811;
                                // Channels of one category: the fifth field names the category,
                                // rows come from CATEGORYMAP in channel order, and the page ends
                                // with code 53.
                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 25 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1813;
                                    XMAINNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1814;
                                    XSECNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM3 + 1 ) , (int)( XDELIM4 - XDELIM3 - 1 ) ) ) ) ; 
                                    //the second separator's position is not needed any more, so XDELIM2 holds the category number of the fifth field from here on
                                    __context__.SourceCodeLine = 1815;
                                    XDELIM2 = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM4 + 1 ) , (int)( Functions.Length( REQUEST ) - XDELIM4 - 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1816;
                                    I = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 1817;
                                    // A category above 31, or a start beyond that category's
                                    // count, sends only padding rows.
                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XDELIM2 <= 31 && XSECNUM <= CATEGORYMAP.TOTAL[ XDELIM2 ] ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1819;
                                        ushort __FN_FORSTART_VAL__7 = (ushort) ( XSECNUM ) ;
                                        ushort __FN_FOREND_VAL__7 = (ushort)CATEGORYMAP.TOTAL[ XDELIM2 ]; 
                                        int __FN_FORSTEP_VAL__7 = (int)1; 
                                        for ( CATNUM  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__7) && (CATNUM  <= __FN_FOREND_VAL__7) ) : ( (CATNUM  <= __FN_FORSTART_VAL__7) && (CATNUM  >= __FN_FOREND_VAL__7) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__7) 
                                            { 
                                            __context__.SourceCodeLine = 1821;
                                            I = (ushort) ( I + 1 ) ; 
                                            __context__.SourceCodeLine = 1822;
                                            // The channel field comes from the record's NUMBER,
                                            // which equals its CHANNELS index for a stored
                                            // channel.
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].STATUS, (short)I, (short)CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].NUMBER, GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].MAINCATEGORY ))  , CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].TITLE__DOLLAR__  , CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].ARTIST__DOLLAR__  , CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].SONG__DOLLAR__  , (short)GETICONINDEX( __context__ , (ushort)( CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].SID ), (ushort)( CHANNELS[ CATEGORYMAP.MAP[ XDELIM2 , CATNUM ] ].MAINCATEGORY )) ) ; 
                                            __context__.SourceCodeLine = 1823;
                                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I >= XMAINNUM ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 1824;
                                                break ; 
                                                }
                                            
                                            
                                            __context__.SourceCodeLine = 1819;
                                            } 
                                        
                                        }
                                    
                                    __context__.SourceCodeLine = 1827;
                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I < XMAINNUM ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1829;
                                        ushort __FN_FORSTART_VAL__8 = (ushort) ( I + 1 ) ;
                                        ushort __FN_FOREND_VAL__8 = (ushort)XMAINNUM; 
                                        int __FN_FORSTEP_VAL__8 = (int)1; 
                                        for ( CATNUM  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__8) && (CATNUM  <= __FN_FOREND_VAL__8) ) : ( (CATNUM  <= __FN_FORSTART_VAL__8) && (CATNUM  >= __FN_FOREND_VAL__8) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__8) 
                                            { 
                                            __context__.SourceCodeLine = 1831;
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||||||\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)CATNUM, (short)256) ; 
                                            __context__.SourceCodeLine = 1829;
                                            } 
                                        
                                        }
                                    
                                    __context__.SourceCodeLine = 1835;
                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r", (ushort)CONNECTNUMBER, (short)53) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1837;
                                    // Preset page over presets b to 20, where b must be 1 to 20.
                                    // An empty or out-of-range preset gives a "Preset n" row, a
                                    // preset whose channel has an empty title gives an "Off Air"
                                    // row, and any other preset gives a full channel row. The page
                                    // ends with code 54.
                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 22 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1839;
                                        XMAINNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1840;
                                        XSECNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM3 + 1 ) , (int)( XDELIM4 - XDELIM3 - 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1841;
                                        I = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 1842;
                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( XSECNUM > 0 && XSECNUM <= 20 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1844;
                                            ushort __FN_FORSTART_VAL__9 = (ushort) ( XSECNUM ) ;
                                            ushort __FN_FOREND_VAL__9 = (ushort)20; 
                                            int __FN_FORSTEP_VAL__9 = (int)1; 
                                            for ( CATNUM  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__9) && (CATNUM  <= __FN_FOREND_VAL__9) ) : ( (CATNUM  <= __FN_FORSTART_VAL__9) && (CATNUM  >= __FN_FOREND_VAL__9) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__9) 
                                                { 
                                                __context__.SourceCodeLine = 1846;
                                                I = (ushort) ( I + 1 ) ; 
                                                __context__.SourceCodeLine = 1847;
                                                // Preset values of 0 or above 255 are not valid
                                                // CHANNELS indexes, so this branch answers without
                                                // reading CHANNELS.
                                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETIN[ CATNUM ] .UshortValue == 0 || PRESETIN[ CATNUM ] .UshortValue > 255 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1848;
                                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Preset {5:d}|||{6:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)I, (short)0, (short)CATNUM, (short)0) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 1851;
                                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].TITLE__DOLLAR__  == "" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1852;
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||Off Air|||{5:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)I, (short)CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].NUMBER, (short)0) ; 
                                                        } 
                                                    
                                                    else 
                                                        { 
                                                        __context__.SourceCodeLine = 1855;
                                                        // The full row has the same layout as the list
                                                        // pages, with the preset's position in the page as
                                                        // the row number.
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}|{5}|{6}|{7}|{8}|{9:d}|\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].STATUS, (short)I, (short)CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].NUMBER, GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].MAINCATEGORY ))  , CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].TITLE__DOLLAR__  , CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].ARTIST__DOLLAR__  , CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].SONG__DOLLAR__  , (short)GETICONINDEX( __context__ , (ushort)( CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].SID ), (ushort)( CHANNELS[ PRESETIN[ CATNUM ] .UshortValue ].MAINCATEGORY )) ) ; 
                                                        } 
                                                    
                                                    }
                                                
                                                __context__.SourceCodeLine = 1858;
                                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I >= XMAINNUM ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1859;
                                                    break ; 
                                                    }
                                                
                                                
                                                __context__.SourceCodeLine = 1844;
                                                } 
                                            
                                            }
                                        
                                        __context__.SourceCodeLine = 1862;
                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( I < XMAINNUM ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1864;
                                            ushort __FN_FORSTART_VAL__10 = (ushort) ( I + 1 ) ;
                                            ushort __FN_FOREND_VAL__10 = (ushort)XMAINNUM; 
                                            int __FN_FORSTEP_VAL__10 = (int)1; 
                                            for ( CATNUM  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (CATNUM  >= __FN_FORSTART_VAL__10) && (CATNUM  <= __FN_FOREND_VAL__10) ) : ( (CATNUM  <= __FN_FORSTART_VAL__10) && (CATNUM  >= __FN_FOREND_VAL__10) ) ; CATNUM  += (ushort)__FN_FORSTEP_VAL__10) 
                                                { 
                                                __context__.SourceCodeLine = 1866;
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}|{4:d}||||||\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (ushort)0, (short)CATNUM, (short)256) ; 
                                                __context__.SourceCodeLine = 1864;
                                                } 
                                            
                                            }
                                        
                                        __context__.SourceCodeLine = 1870;
                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}\r", (ushort)CONNECTNUMBER, (short)54) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1872;
                                        // Reply: connect|31|number of stored categories.
                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 31 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1874;
                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)TOTALCATEGORIESSTORED) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 1876;
                                            // Reply with 20, the fixed number of presets this
                                            // module handles.
                                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 32 ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1878;
                                                MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)20) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 1880;
                                                // Reply with USERLIST's count and the 1-based
                                                // position of CURRENTCHANNEL in it. A channel that
                                                // is not listed gets 1, so the reply never gives
                                                // position 0.
                                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 34 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1882;
                                                    LISTINDEX = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , (ushort)( CURRENTCHANNEL  .UshortValue ), (ushort)( USERLISTTOTALCHANNELS ), (ushort[])( USERLIST )) ) ; 
                                                    __context__.SourceCodeLine = 1883;
                                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( LISTINDEX == 0 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1884;
                                                        LISTINDEX = (ushort) ( 1 ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1885;
                                                    MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)USERLISTTOTALCHANNELS, (short)LISTINDEX) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 1887;
                                                    // The same for FULLLIST: count and position of
                                                    // CURRENTCHANNEL, with 1 when it is absent.
                                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 33 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1889;
                                                        LISTINDEX = (ushort) ( GETINDEXFROMCHANNELNUMBER( __context__ , (ushort)( CURRENTCHANNEL  .UshortValue ), (ushort)( FULLLISTTOTALCHANNELS ), (ushort[])( FULLLIST )) ) ; 
                                                        __context__.SourceCodeLine = 1890;
                                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( LISTINDEX == 0 ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1891;
                                                            LISTINDEX = (ushort) ( 1 ) ; 
                                                            } 
                                                        
                                                        __context__.SourceCodeLine = 1892;
                                                        MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3:d}\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)FULLLISTTOTALCHANNELS, (short)LISTINDEX) ; 
                                                        } 
                                                    
                                                    else 
                                                        { 
                                                        __context__.SourceCodeLine = 1894;
                                                        // Reply with a category's channel count, 0 for
                                                        // numbers above 31, and its name, which is empty for
                                                        // an unknown number.
                                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 35 ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1896;
                                                            CATNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1897;
                                                            // The conditional keeps CATEGORYMAP.TOTAL from being
                                                            // read with a category number above 31.
                                                            MakeString ( GUIDERESPONSE__DOLLAR__ , "{0:d}|{1:d}|{2:d}|{3}\r", (ushort)CONNECTNUMBER, (short)UCOMMAND, (short)( (CATNUM <= 31) ? CATEGORYMAP.TOTAL[ CATNUM ] : 0 ), GETCATEGORYNAMEFROMNUMBER( __context__ , (ushort)( CATNUM )) ) ; 
                                                            } 
                                                        
                                                        else 
                                                            { 
                                                            __context__.SourceCodeLine = 1899;
                                                            // Sets NEWCHANNEL to the number in the third field;
                                                            // command 36 does the same.
                                                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 41 ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 1901;
                                                                NEWCHANNEL  .Value = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                                                } 
                                                            
                                                            else 
                                                                { 
                                                                __context__.SourceCodeLine = 1903;
                                                                // Pulses PRESETFB for preset 1 to 20; other numbers
                                                                // are ignored and no reply is sent.
                                                                if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 44 ))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 1905;
                                                                    CATNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM <= 20 ))  ))  ))  ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 1906;
                                                                        PRESETFB [ CATNUM ]  .Value = (ushort) ( 1 ) ; 
                                                                        __context__.SourceCodeLine = 1907;
                                                                        PRESETFB [ CATNUM ]  .Value = (ushort) ( 0 ) ; 
                                                                        } 
                                                                    } 
                                                                
                                                                else 
                                                                    { 
                                                                    __context__.SourceCodeLine = 1909;
                                                                    // Starts a save of type 1: PRESETMODEOUT goes to 1,
                                                                    // and PRESETMODEFB_OnChange_0 finishes the save when
                                                                    // the feedback reports 1. PRESETSAVETYPE is set
                                                                    // before the range check, so it changes even when
                                                                    // the preset number is rejected.
                                                                    if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 42 ))  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 1911;
                                                                        PRESETSAVETYPE = (ushort) ( 1 ) ; 
                                                                        __context__.SourceCodeLine = 1912;
                                                                        CATNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                                                        __context__.SourceCodeLine = 1913;
                                                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM <= 20 ))  ))  ))  ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 1915;
                                                                            PRESETTOSAVE = (ushort) ( CATNUM ) ; 
                                                                            __context__.SourceCodeLine = 1916;
                                                                            REQUESTIDSAVINGPRESET = (ushort) ( CONNECTNUMBER ) ; 
                                                                            __context__.SourceCodeLine = 1917;
                                                                            PRESETMODEOUT  .Value = (ushort) ( 1 ) ; 
                                                                            } 
                                                                        
                                                                        } 
                                                                    
                                                                    else 
                                                                        { 
                                                                        __context__.SourceCodeLine = 1920;
                                                                        // Same as command 42 but with save type 2 and
                                                                        // PRESETMODEOUT 2.
                                                                        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 43 ))  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 1922;
                                                                            PRESETSAVETYPE = (ushort) ( 2 ) ; 
                                                                            __context__.SourceCodeLine = 1923;
                                                                            CATNUM = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
                                                                            __context__.SourceCodeLine = 1924;
                                                                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM > 0 ))  ) && Functions.TestForTrue  ( (Functions.BoolToInt ( CATNUM <= 20 ))  ))  ))  ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 1926;
                                                                                PRESETTOSAVE = (ushort) ( CATNUM ) ; 
                                                                                __context__.SourceCodeLine = 1927;
                                                                                REQUESTIDSAVINGPRESET = (ushort) ( CONNECTNUMBER ) ; 
                                                                                __context__.SourceCodeLine = 1928;
                                                                                PRESETMODEOUT  .Value = (ushort) ( 2 ) ; 
                                                                                } 
                                                                            
                                                                            } 
                                                                        
                                                                        else 
                                                                            { 
                                                                            __context__.SourceCodeLine = 1931;
                                                                            // Sets NEWCHANNEL from the third field, as command
                                                                            // 41 does.
                                                                            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( UCOMMAND == 36 ))  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 1933;
                                                                                NEWCHANNEL  .Value = (ushort) ( Functions.Atoi( Functions.Mid( REQUEST , (int)( XDELIM2 + 1 ) , (int)( XDELIM3 - XDELIM2 - 1 ) ) ) ) ; 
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
                    
                    
                    __context__.SourceCodeLine = 1721;
                    } 
                
                __context__.SourceCodeLine = 1936;
                // Released after the buffer is drained. A request that arrives after the loop's
                // last check waits for the next change.
                SEMAPHORE2 = (ushort) ( 0 ) ; 
                } 
            
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// High input: messages must start with byte 1, and the keyword sits at characters 5 and 6.
    /// </summary>
    object CONCATENATESTRINGS_OnPush_2 ( Object __EventInfo__ )
        {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 1942;
            HEADER = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1943;
            OFFSET = (ushort) ( 5 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Low input restores the framing FunctionMain sets: first byte 2, keyword at characters 2 and 3.
/// </summary>
object CONCATENATESTRINGS_OnRelease_3 ( Object __EventInfo__ )
    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1948;
        HEADER = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 1949;
        OFFSET = (ushort) ( 2 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs PROCESS only when no other run is active. A change during a run returns at once; its text
/// is read by the running loop if it is complete before that loop's last check, and otherwise on
/// the next change.
/// </summary>
object GUIDEINFO__DOLLAR___OnChange_4 ( Object __EventInfo__ )
    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1954;
        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( SEMAPHORE == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1956;
            SEMAPHORE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1957;
            PROCESS (  __context__  ) ; 
            __context__.SourceCodeLine = 1958;
            // Cleared after PROCESS returns; an exception inside PROCESS skips this line.
            SEMAPHORE = (ushort) ( 0 ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints the stored categories in order, one number and name per line, after their total.
/// </summary>
object SHOWCATLIST_OnPush_5 ( Object __EventInfo__ )
    {
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1966;
        Print( "Category List Total = {0:d}\r\n" , (short)TOTALCATEGORIESSTORED) ; 
        __context__.SourceCodeLine = 1967;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( TOTALCATEGORIESSTORED ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1969;
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORIES[ I ] . CATNUMBER, CATEGORIES [ I ] . CATNAME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1967;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints FULLLIST in order, with each channel's number, status, main category and title.
/// </summary>
object SHOWCHANNELLIST_OnPush_6 ( Object __EventInfo__ )
    {
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1979;
        Print( "Channel List Total = {0:d}\r\n" , (short)FULLLISTTOTALCHANNELS) ; 
        __context__.SourceCodeLine = 1980;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( FULLLISTTOTALCHANNELS ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1982;
            Print( "Number = {0:d3}, Status = {1:d3}, Category = {2:d}, Name = {3}\r\n" , (short)FULLLIST[ I ] , (short)CHANNELS[ FULLLIST[ I ] ] . STATUS, (short)CHANNELS[ FULLLIST[ I ] ] . MAINCATEGORY, CHANNELS [ FULLLIST[ I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1980;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prints the channel numbers and titles CATEGORYMAP lists for the category number set on
/// SHOWCATEGORYCHANNELS.
/// </summary>
object SHOWCATEGORYCHANNELS_OnChange_7 ( Object __EventInfo__ )
    {
    ushort I = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1993;
        Print( "Category {0:d} Total = {1:d}\r\n" , (short)SHOWCATEGORYCHANNELS  .UshortValue, (short)CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ]) ; 
        __context__.SourceCodeLine = 1994;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( CATEGORYMAP.TOTAL[ SHOWCATEGORYCHANNELS  .UshortValue ] ); 
        int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1996;
            Print( "Number = {0:d}, Name = {1}\r\n" , (short)CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] , CHANNELS [ CATEGORYMAP.MAP[ SHOWCATEGORYCHANNELS  .UshortValue, I ] ] . TITLE__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1994;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sets TUNED_CHANNEL_ICON for the channel number in ACTIVECHANNELNUMBERIN$. It is also bound to
/// CONTROL_OK, so the icon is recomputed when that input changes. Channel 0, numbers above 255 and
/// channels whose SID is -5 give icon 0; any other channel gets GETICONINDEX's result from its SID
/// or category name.
/// </summary>
object ACTIVECHANNELNUMBERIN__DOLLAR___OnChange_8 ( Object __EventInfo__ )
    {
    ushort CHANNEL = 0;
    
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2014;
        // Atoi turns the up-to-4-character text into a number; text such as "25" gives 25.
        CHANNEL = (ushort) ( Functions.Atoi( ACTIVECHANNELNUMBERIN__DOLLAR__ ) ) ; 
        __context__.SourceCodeLine = 2016;
        // The || operators stop at the first true test, so CHANNELS is only indexed for channels 1
        // to 255.
        if ( Functions.TestForTrue  ( (Functions.BoolToInt ( Functions.TestForTrue  ( (Functions.BoolToInt (CHANNEL == 0) )) || Functions.TestForTrue  ( (Functions.BoolToInt (CHANNEL > 255) )) || Functions.TestForTrue  ( (Functions.BoolToInt (CHANNELS[ CHANNEL ].SID == -5) ))) ) ) ) 
            { 
            __context__.SourceCodeLine = 2018;
            TUNED_CHANNEL_ICON  .Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 2022;
            TUNED_CHANNEL_ICON  .Value = (ushort) ( GETICONINDEX( __context__ , (ushort)( CHANNELS[ CHANNEL ].SID ), (ushort)( CHANNELS[ CHANNEL ].MAINCATEGORY )) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Builds FOCUSLIST$ as byte 2 and byte 160, then one byte per non-zero preset channel in preset
/// order, then byte 3. Presets 1 = 5, 2 = 0 and 3 = 12 with the rest empty give the bytes 2, 160,
/// 5, 12 and 3.
/// </summary>
object GENERATEFOCUSLIST_OnPush_9 ( Object __EventInfo__ )
    {
    CrestronString FOCUSLIST;
    // 50 characters leave room for the two leading bytes plus all 20 presets.
    FOCUSLIST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
    
    ushort COUNTER = 0;
    
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2032;
        MakeString ( FOCUSLIST , "{0}{1}", Functions.Chr( 2 ), Functions.Chr( 160 )) ; 
        __context__.SourceCodeLine = 2033;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 20 ) ; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( COUNTER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__1) && (COUNTER  <= __FN_FOREND_VAL__1) ) : ( (COUNTER  <= __FN_FORSTART_VAL__1) && (COUNTER  >= __FN_FOREND_VAL__1) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 2035;
            // Empty presets add nothing, so positions in the string do not line up with preset
            // numbers.
            if ( Functions.TestForTrue  ( (Functions.BoolToInt ( PRESETIN[ COUNTER ] .UshortValue != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 2036;
                // Rebuilds the string from itself each time, appending one character.
                MakeString ( FOCUSLIST , "{0}{1}", FOCUSLIST , Functions.Chr( (int) ( PRESETIN[ COUNTER ] .UshortValue ) )) ; 
                } 
            
            
            __context__.SourceCodeLine = 2033;
            } 
        
        
        __context__.SourceCodeLine = 2038;
        MakeString ( FOCUSLIST__DOLLAR__ , "{0}{1}", FOCUSLIST , Functions.Chr( 3 )) ; 
        
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Resets the guide state at start-up. It sets the default framing (HEADER and OFFSET 2) and clears
/// both semaphores and the preset-save state. It then empties all 31 category slots and channel
/// slots 1 to 255, zeroes the category map, and loads the SID, icon and search-term tables.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort COUNTER = 0;
    ushort I = 0;
    
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 2046;
        HEADER = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 2047;
        OFFSET = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 2048;
        SEMAPHORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2049;
        SEMAPHORE2 = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2050;
        // Only the category count is reset here; the list counts keep their field initial value of
        // 0.
        TOTALCATEGORIESSTORED = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2051;
        PRESETTOSAVE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2052;
        REQUESTIDSAVINGPRESET = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2053;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 31 ) ; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( COUNTER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__1) && (COUNTER  <= __FN_FOREND_VAL__1) ) : ( (COUNTER  <= __FN_FORSTART_VAL__1) && (COUNTER  >= __FN_FOREND_VAL__1) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 2055;
            // Slots 1 to 31 are emptied; slot 0 is never used by the category code.
            CATEGORIES[ COUNTER ] . CATNUMBER = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2056;
            CATEGORIES[ COUNTER ] . CATNAME__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2053;
            } 
        
        
        __context__.SourceCodeLine = 2058;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort) ( 255 ) ; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        for ( COUNTER  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__2) && (COUNTER  <= __FN_FOREND_VAL__2) ) : ( (COUNTER  <= __FN_FORSTART_VAL__2) && (COUNTER  >= __FN_FOREND_VAL__2) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 2060;
            // For each channel the text fields, category and status are cleared; NUMBER and SID
            // keep their current values.
            CHANNELS [ COUNTER] . TITLE__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2061;
            CHANNELS [ COUNTER] . ARTIST__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2062;
            CHANNELS [ COUNTER] . SONG__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2063;
            CHANNELS [ COUNTER] . MAINCATEGORY = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2064;
            CHANNELS [ COUNTER] . STATUS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2058;
            } 
        
        
        __context__.SourceCodeLine = 2066;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__3 = (ushort) ( 31 ) ; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        for ( COUNTER  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__3) && (COUNTER  <= __FN_FOREND_VAL__3) ) : ( (COUNTER  <= __FN_FORSTART_VAL__3) && (COUNTER  >= __FN_FOREND_VAL__3) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 2068;
            // Every category's count and all 255 map positions are zeroed.
            CATEGORYMAP . TOTAL [ COUNTER]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2069;
            ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__4 = (ushort) ( 255 ) ; 
            int __FN_FORSTEP_VAL__4 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
                { 
                __context__.SourceCodeLine = 2071;
                CATEGORYMAP . MAP [ COUNTER , I]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 2069;
                } 
            
            
            __context__.SourceCodeLine = 2066;
            } 
        
        
        __context__.SourceCodeLine = 2074;
        ushort __FN_FORSTART_VAL__5 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__5 = (ushort) ( 256 ) ; 
        int __FN_FORSTEP_VAL__5 = (int)1; 
        for ( COUNTER  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__5) && (COUNTER  <= __FN_FOREND_VAL__5) ) : ( (COUNTER  <= __FN_FORSTART_VAL__5) && (COUNTER  >= __FN_FOREND_VAL__5) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__5) 
            { 
            __context__.SourceCodeLine = 2076;
            // Every entry is set to -5 first so that entries 194 to 256, which the loaders skip,
            // never match a SID.
            SID_LIST[ COUNTER ] = (short) ( -5 ) ; 
            __context__.SourceCodeLine = 2077;
            ICON_INDEX_LIST[ COUNTER ] = (short) ( -5 ) ; 
            __context__.SourceCodeLine = 2074;
            } 
        
        
        __context__.SourceCodeLine = 2079;
        // The loaders must run after the -5 fill; in the reverse order the fill would wipe the
        // known entries.
        SETKNOWNSIDLIST ( __context__ ) ; 
        __context__.SourceCodeLine = 2080;
        SETKNOWNICONINDICES ( __context__ ) ; 
        __context__.SourceCodeLine = 2081;
        SETCATEGORYSEARCHTERMS ( __context__ ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__; 
    }
    
    /// <summary>
    /// Allocates every array and I/O object, registers each input and output under its index
    /// constant, and binds the event handlers. FunctionMain and every handler rely on these arrays
    /// existing.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // 256 entries give indexes 0 to 255, and the lists use index 1 onward.
        FULLLIST  = new ushort[ 256 ];
        USERLIST  = new ushort[ 256 ];
        // 257 entries, so the indexes 1 to 256 used by FunctionMain and GETICONINDEX exist.
        SID_LIST  = new short[ 257 ];
        ICON_INDEX_LIST  = new short[ 257 ];
        // Index 0 is unused; the terms sit at 1 to 21, each holding up to 32 characters.
        CATEGORY_SEARCH_TERMS  = new CrestronString[ 32 ];
        for( uint i = 0; i < 32; i++ )
            CATEGORY_SEARCH_TERMS [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
        CATEGORYMAP  = new CATEGORYSTRUCTURE( this, true );
        CATEGORYMAP .PopulateCustomAttributeList( false );
        
        // CHANNELS is indexed by channel number, hence 256 slots for channels 0 to 255.
        CHANNELS  = new CHANNELDATA[ 256 ];
        for( uint i = 0; i < 256; i++ )
        {
            CHANNELS [i]  = new CHANNELDATA( this, true );
            CHANNELS [i] .PopulateCustomAttributeList( false );
        }
        
        // 32 slots cover indexes 1 to 31, the most categories UPDATECATEGORYLIST stores.
        CATEGORIES  = new CATEGORYDATA[ 32 ];
        for( uint i = 0; i < 32; i++ )
        {
            CATEGORIES [i]  = new CATEGORYDATA( this, true );
            CATEGORIES [i] .PopulateCustomAttributeList( false );
        }
        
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
        
        CONTROL_OK = new Crestron.Logos.SplusObjects.DigitalInput( CONTROL_OK__DigitalInput__, this );
        m_DigitalInputList.Add( CONTROL_OK__DigitalInput__, CONTROL_OK );
        
        // InOutArray is addressed from 1, so element i+1 gets output number i.
        PRESETFB = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            PRESETFB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PRESETFB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PRESETFB__DigitalOutput__ + i, PRESETFB[i+1] );
        }
        
        
        SHOWCATEGORYCHANNELS = new Crestron.Logos.SplusObjects.AnalogInput( SHOWCATEGORYCHANNELS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SHOWCATEGORYCHANNELS__AnalogSerialInput__, SHOWCATEGORYCHANNELS );
        
        CURRENTCHANNEL = new Crestron.Logos.SplusObjects.AnalogInput( CURRENTCHANNEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CURRENTCHANNEL__AnalogSerialInput__, CURRENTCHANNEL );
        
        PRESETMODEFB = new Crestron.Logos.SplusObjects.AnalogInput( PRESETMODEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESETMODEFB__AnalogSerialInput__, PRESETMODEFB );
        
        PRESETIN = new InOutArray<AnalogInput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            // Each preset input gets its own number plus the array's base number.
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
        
        TUNED_CHANNEL_ICON = new Crestron.Logos.SplusObjects.AnalogOutput( TUNED_CHANNEL_ICON__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( TUNED_CHANNEL_ICON__AnalogSerialOutput__, TUNED_CHANNEL_ICON );
        
        // A 4-character string input; longer channel text does not fit.
        ACTIVECHANNELNUMBERIN__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( ACTIVECHANNELNUMBERIN__DOLLAR____AnalogSerialInput__, 4, this );
        m_StringInputList.Add( ACTIVECHANNELNUMBERIN__DOLLAR____AnalogSerialInput__, ACTIVECHANNELNUMBERIN__DOLLAR__ );
        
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
            PRESETNAMEOUT__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( PRESETNAMEOUT__DOLLAR____AnalogSerialOutput__ + i, PRESETNAMEOUT__DOLLAR__[i+1] );
        }
        
        // GUIDEINFO$ buffers up to 20000 characters of guide data, and GUIDEREQUEST$ below holds
        // 255.
        GUIDEINFO__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEINFO__DOLLAR____AnalogSerialInput__, 20000, this );
        m_StringInputList.Add( GUIDEINFO__DOLLAR____AnalogSerialInput__, GUIDEINFO__DOLLAR__ );
        
        GUIDEREQUEST__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, 255, this );
        m_StringInputList.Add( GUIDEREQUEST__DOLLAR____AnalogSerialInput__, GUIDEREQUEST__DOLLAR__ );
        
        
        // Binds each handler to its input. The false argument is passed the same way for every
        // handler.
        PRESETMODEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESETMODEFB_OnChange_0, false ) );
        GUIDEREQUEST__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEREQUEST__DOLLAR___OnChange_1, false ) );
        CONCATENATESTRINGS.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONCATENATESTRINGS_OnPush_2, false ) );
        CONCATENATESTRINGS.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONCATENATESTRINGS_OnRelease_3, false ) );
        GUIDEINFO__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GUIDEINFO__DOLLAR___OnChange_4, false ) );
        SHOWCATLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCATLIST_OnPush_5, false ) );
        SHOWCHANNELLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOWCHANNELLIST_OnPush_6, false ) );
        SHOWCATEGORYCHANNELS.OnAnalogChange.Add( new InputChangeHandlerWrapper( SHOWCATEGORYCHANNELS_OnChange_7, false ) );
        ACTIVECHANNELNUMBERIN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( ACTIVECHANNELNUMBERIN__DOLLAR___OnChange_8, false ) );
        // CONTROL_OK changes run the same handler as ACTIVECHANNELNUMBERIN$, which recomputes the
        // tuned icon.
        CONTROL_OK.OnDigitalChange.Add( new InputChangeHandlerWrapper( ACTIVECHANNELNUMBERIN__DOLLAR___OnChange_8, false ) );
        GENERATEFOCUSLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( GENERATEFOCUSLIST_OnPush_9, false ) );
        
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the SplusObject base.
    /// </summary>
    public CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V3_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Non-volatile structure with no fields, so nothing in the module is kept through it.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent and returns 1 or 0 in place of the base class's bool results.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new int Reset() { if (base.Reset()) return 1; return 0; }
        public new int Set() { if (base.Set()) return 1; return 0; }
        public new int Wait( int timeOutInMs ) { if(base.Wait( timeOutInMs )) return 1; return 0; }
    }
    
    /// <summary>
    /// Wraps CMutex; WaitForMutex returns 1 or 0 in place of the base class's bool.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { if(base.WaitForMutex()) return 1; return 0; }
    }
    
    }
}
