using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace CrestronModule_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0
{
    public class CrestronModuleClass_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0 : SplusObject
    {
        // Inputs
        DigitalInput POWERINGON;
        DigitalInput POWERON;
        DigitalInput DOWNLOADINGGUIDE;
        StringInput LINE1__DOLLAR__;                                                // string
        StringInput LINE2__DOLLAR__;                                                // string
        StringInput TRANSPORT__DOLLAR__;                                            // string

        // Outputs
        StringOutput NOWPLAYING__DOLLAR__;                                          // string
        StringOutput NOWPLAYINGLINE1__DOLLAR__;                                     // string
        StringOutput NOWPLAYINGLINE2__DOLLAR__;                                     // string
        StringOutput NOWPLAYINGTRANSPORT__DOLLAR__;                                 // string

        // ModuleClass Variables

        private SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// These numbers are the slot indexes each signal is registered under; digital inputs,
        /// serial inputs and serial outputs are numbered separately, so index 0 appears in all
        /// three groups without clashing.
        /// </summary>
        private ushort POWERINGON__DigitalInput__ = 0;
        private ushort POWERON__DigitalInput__ = 1;
        private ushort DOWNLOADINGGUIDE__DigitalInput__ = 2;
        private ushort LINE1__DOLLAR____AnalogSerialInput__ = 0;
        private ushort LINE2__DOLLAR____AnalogSerialInput__ = 1;
        private ushort TRANSPORT__DOLLAR____AnalogSerialInput__ = 2;
        private ushort NOWPLAYING__DOLLAR____AnalogSerialOutput__ = 0;
        private ushort NOWPLAYINGLINE1__DOLLAR____AnalogSerialOutput__ = 1;
        private ushort NOWPLAYINGLINE2__DOLLAR____AnalogSerialOutput__ = 2;
        private ushort NOWPLAYINGTRANSPORT__DOLLAR____AnalogSerialOutput__ = 3;

        // Class Functions
        private void CREATE(SplusExecutionContext __context__)
        {
        // CREATE rebuilds every output from scratch on each call, and TEMPSTRING is local, so no
        // text carries over between calls. Its 255-character size covers the largest combined
        // value: 100 + 100 + 1 input characters plus three two-character markers gives 207.
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        
        __context__.SourceCodeLine = 59;
        // Powering up takes priority over every other flag, so POWERON and DOWNLOADINGGUIDE are
        // not checked while POWERINGON is 1.
        if (Functions.TestForTrue  ( ( Functions.BoolToInt (POWERINGON  .Value == 1))  ))  
            { 
            __context__.SourceCodeLine = 61;
            NOWPLAYING__DOLLAR__  .UpdateValue ( "\u001B!Powering Up...\u001B\" \u001B# "  ) ; 
            __context__.SourceCodeLine = 62;
            NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( "Powering Up..."  ) ; 
            __context__.SourceCodeLine = 63;
            NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 64;
            NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( ""  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 66;
            // When neither POWERINGON nor POWERON is 1, the final else branch shows the
            // powered-off message.
            if (Functions.TestForTrue  ( ( Functions.BoolToInt (POWERON  .Value == 1))  ))  
                { 
                __context__.SourceCodeLine = 68;
                // The download message replaces the live text, so the text inputs are ignored
                // until DOWNLOADINGGUIDE returns to 0.
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (DOWNLOADINGGUIDE  .Value == 1))  ))  
                    { 
                    __context__.SourceCodeLine = 70;
                    NOWPLAYING__DOLLAR__  .UpdateValue ( "\u001B!Downloading\u001B\"Channel Lineup...\u001B# "  ) ; 
                    __context__.SourceCodeLine = 71;
                    NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( "Downloading"  ) ; 
                    __context__.SourceCodeLine = 72;
                    NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( "Channel Lineup..."  ) ; 
                    __context__.SourceCodeLine = 73;
                    NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 77;
                    TEMPSTRING  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 78;
                    // An empty input becomes a single space, both in the combined string and on
                    // its own output, while the fixed-message branches write empty strings
                    // instead. The marker is always appended, so each section keeps its place.
                    // Example: LINE1 empty, LINE2 "Jazz" and TRANSPORT "P" give ESC-! and a space,
                    // then ESC-" Jazz, then ESC-# P.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE1__DOLLAR__  == ""))  ))  
                        { 
                        __context__.SourceCodeLine = 80;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B! "  ) ; 
                        __context__.SourceCodeLine = 81;
                        NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( " "  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 85;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B!" + LINE1__DOLLAR__ ) ; 
                        __context__.SourceCodeLine = 86;
                        NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( LINE1__DOLLAR__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 88;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE2__DOLLAR__  == ""))  ))  
                        { 
                        __context__.SourceCodeLine = 90;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B\" "  ) ; 
                        __context__.SourceCodeLine = 91;
                        NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( " "  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 95;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B\"" + LINE2__DOLLAR__ ) ; 
                        __context__.SourceCodeLine = 96;
                        NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( LINE2__DOLLAR__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 98;
                    // Transport follows the same rule as the two lines; its input is sized to one
                    // character, so this section carries at most one character of text.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt ( TRANSPORT__DOLLAR__  == ""))  ))  
                        { 
                        __context__.SourceCodeLine = 100;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B# "  ) ; 
                        __context__.SourceCodeLine = 101;
                        NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( " "  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 105;
                        TEMPSTRING  .UpdateValue ( TEMPSTRING + "\u001B#" + TRANSPORT__DOLLAR__ ) ; 
                        __context__.SourceCodeLine = 106;
                        NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( TRANSPORT__DOLLAR__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 108;
                    // The combined output is written only after all three sections are appended,
                    // so it updates once per call rather than once per section.
                    NOWPLAYING__DOLLAR__  .UpdateValue ( TEMPSTRING  ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 113;
                NOWPLAYING__DOLLAR__  .UpdateValue ( "\u001B!Powered Off\u001B\" \u001B# "  ) ; 
                __context__.SourceCodeLine = 114;
                NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( "Powered Off"  ) ; 
                __context__.SourceCodeLine = 115;
                NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 116;
                NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( ""  ) ; 
                } 
            
            }
        
        
        return; 
        }
        
    /// <summary>
    /// Despite its name, this handler is registered for all six inputs in LogosSplusInitialize. It
    /// opens an execution context for the event and recomputes everything through CREATE.
    /// </summary>
    private object LINE1__DOLLAR___OnChange_0 ( object __EventInfo__ )
    
        { 
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(e);
            __context__.SourceCodeLine = 122;
            CREATE (  __context__  ) ; 
            
        
        
            
        }
            
            catch(Exception ex)
            {
                ObjectCatchHandler(ex);
            }
        finally
        {
            // ObjectFinallyHandler runs with the event args whether CREATE succeeds or throws, and
            // any exception goes to ObjectCatchHandler rather than leaving the handler.
            ObjectFinallyHandler( e );
        }
        return this;
        }
        
    /// <summary>
    /// Runs once at startup and sets a blank state before any input change. The combined string
    /// carries the three markers with a space in each section, and the three separate outputs are
    /// empty.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 127;
            NOWPLAYING__DOLLAR__  .UpdateValue ( "\u001B! \u001B\" \u001B# "  ) ; 
            __context__.SourceCodeLine = 128;
            NOWPLAYINGLINE1__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 129;
            NOWPLAYINGLINE2__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 130;
            NOWPLAYINGTRANSPORT__DOLLAR__  .UpdateValue ( ""  ) ; 
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    public override void LogosSplusInitialize()
    {
        // Each signal is built with its index from the fields above and added to the matching list
        // under that same index; the change handlers are attached after all signals exist.
        _SplusNVRAM = new SplusNVRAM( this );
        
        POWERINGON = new DigitalInput( POWERINGON__DigitalInput__, this );
        m_DigitalInputList.Add( POWERINGON__DigitalInput__, POWERINGON );
        
        POWERON = new DigitalInput( POWERON__DigitalInput__, this );
        m_DigitalInputList.Add( POWERON__DigitalInput__, POWERON );
        
        DOWNLOADINGGUIDE = new DigitalInput( DOWNLOADINGGUIDE__DigitalInput__, this );
        m_DigitalInputList.Add( DOWNLOADINGGUIDE__DigitalInput__, DOWNLOADINGGUIDE );
        
        // Both text lines are sized to 100 characters, which, together with transport, sets the
        // 207-character maximum that TEMPSTRING must hold.
        LINE1__DOLLAR__ = new StringInput( LINE1__DOLLAR____AnalogSerialInput__, 100, this );
        m_StringInputList.Add( LINE1__DOLLAR____AnalogSerialInput__, LINE1__DOLLAR__ );
        
        LINE2__DOLLAR__ = new StringInput( LINE2__DOLLAR____AnalogSerialInput__, 100, this );
        m_StringInputList.Add( LINE2__DOLLAR____AnalogSerialInput__, LINE2__DOLLAR__ );
        
        TRANSPORT__DOLLAR__ = new StringInput( TRANSPORT__DOLLAR____AnalogSerialInput__, 1, this );
        m_StringInputList.Add( TRANSPORT__DOLLAR____AnalogSerialInput__, TRANSPORT__DOLLAR__ );
        
        NOWPLAYING__DOLLAR__ = new StringOutput( NOWPLAYING__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( NOWPLAYING__DOLLAR____AnalogSerialOutput__, NOWPLAYING__DOLLAR__ );
        
        NOWPLAYINGLINE1__DOLLAR__ = new StringOutput( NOWPLAYINGLINE1__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( NOWPLAYINGLINE1__DOLLAR____AnalogSerialOutput__, NOWPLAYINGLINE1__DOLLAR__ );
        
        NOWPLAYINGLINE2__DOLLAR__ = new StringOutput( NOWPLAYINGLINE2__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( NOWPLAYINGLINE2__DOLLAR____AnalogSerialOutput__, NOWPLAYINGLINE2__DOLLAR__ );
        
        NOWPLAYINGTRANSPORT__DOLLAR__ = new StringOutput( NOWPLAYINGTRANSPORT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( NOWPLAYINGTRANSPORT__DOLLAR____AnalogSerialOutput__, NOWPLAYINGTRANSPORT__DOLLAR__ );
        // All six subscriptions point to the same handler, so a change on any serial or digital
        // input triggers a full recompute of every output.
        LINE1__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        LINE2__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        TRANSPORT__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        POWERINGON.OnDigitalChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        POWERON.OnDigitalChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        DOWNLOADINGGUIDE.OnDigitalChange.Add( new InputChangeHandlerWrapper( LINE1__DOLLAR___OnChange_0, false ) );
        
        // NVRAM holds the module's persistent variables; SplusNVRAM below declares no fields of
        // its own.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public CrestronModuleClass_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// An empty structure derived from SplusStructureBase that serves as the module's NVRAM object
    /// and adds no fields.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) { }
}


/// <summary>
/// Wraps CEvent so that Reset, Set and Wait report success as 1 and failure as 0 instead of true
/// and false; Wait takes its timeout in milliseconds.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public new int Reset() { if(!base.Reset()) return 0; return 1; }
    public new int Set() { if(!base.Set()) return 0; return 1; } 
    public new int Wait( int timeOutInMs ) { if(!base.Wait( timeOutInMs)) return 0; return 1; }
}
/// <summary>
/// Wraps CMutex the same way: WaitForMutex returns 1 when the base call returns true and 0
/// otherwise, while Close and ReleaseMutex forward to the base class.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
   public new  int WaitForMutex() { if(!base.WaitForMutex()) return 0; return 1; }
  
};
}
}
