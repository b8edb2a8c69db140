/*
 * Connects a tuner's digital, analog and serial signals to AmFmSystem, AmFmTransport and AmFmList
 * objects from AMFM_Tuner. LogosSplusInitialize builds the signals and input handlers.
 * FunctionMain then registers the objects, sizes and fills the transport's property and action
 * tables, wires the callback delegates and opens the G_CLASSINI gate. Client requests arrive
 * through those delegates and leave as pulses or analog values on the outputs. Tuner feedback
 * arrives as input changes and is copied into transport metadata, the provider name and list rows.
 * Named waits guarded by flags merge bursts of changes, so the transport and the list each raise
 * one event after the inputs settle.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.SimplSharpPro;                       	// For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.CrestronThread;        	// For Threading

using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using AMFM_Tuner;

namespace CrestronModule_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2
{
    /// <summary>
    /// One instance per module. Outputs are driven only from the delegate methods. Every input
    /// handler except the FROM_CLIENT one skips or defers its work until COMPLETESTARTUP has set
    /// G_CLASSINI.
    /// </summary>
    public class CrestronModuleClass_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2 : SplusObject
    {
        /// <summary>
        /// Signal index constants. LogosSplusInitialize uses each number both to construct the
        /// signal and as its key in the matching m_*List. Digital inputs, analog/serial inputs,
        /// digital outputs and analog/serial outputs are each numbered separately from 0.
        /// </summary>
        const uint BAND_IS_FM__DigitalInput__ = 0;
        const uint BAND_IS_AM__DigitalInput__ = 1;
        const uint EUROPEAN__DigitalInput__ = 2;
        const uint SCANNING__DigitalInput__ = 3;
        const uint PRESETS_SUPPORTED__AnalogSerialInput__ = 0;
        const uint CURRENT_FREQUENCY__DOLLAR____AnalogSerialInput__ = 1;
        const uint PROGRAM_SERVICE__AnalogSerialInput__ = 2;
        const uint RADIO_TEXT__AnalogSerialInput__ = 3;
        const uint PROGRAM_TYPE__AnalogSerialInput__ = 4;
        const uint FROM_CLIENT__AnalogSerialInput__ = 5;
        /// <summary>
        /// Base index for the preset names. LogosSplusInitialize creates 20 consecutive string
        /// inputs, numbered 6 through 25, and stores them at BAND_PRESETS[1] through [20].
        /// </summary>
        const uint BAND_PRESETS__AnalogSerialInput__ = 6;
        const uint BAND__DigitalOutput__ = 0;
        const uint TUNE_UP__DigitalOutput__ = 1;
        const uint TUNE_DOWN__DigitalOutput__ = 2;
        const uint SCAN_UP__DigitalOutput__ = 3;
        const uint SCAN_DOWN__DigitalOutput__ = 4;
        const uint RECALL_PRESET__AnalogSerialOutput__ = 0;
        const uint SAVE_PRESET__AnalogSerialOutput__ = 1;
        const uint CLEAR_PRESET__AnalogSerialOutput__ = 2;
        const uint TUNE_AM__AnalogSerialOutput__ = 3;
        const uint TUNE_FM__AnalogSerialOutput__ = 4;
        const uint TO_CLIENT__AnalogSerialOutput__ = 5;
        /// <summary>
        /// Signal objects created and registered in LogosSplusInitialize. The inputs are feedback
        /// from the tuner logic, and the outputs carry the requests built by the delegate methods.
        /// </summary>
        private DigitalInput BAND_IS_FM;
        private DigitalInput BAND_IS_AM;
        private DigitalInput EUROPEAN;
        private DigitalInput SCANNING;
        private AnalogInput PRESETS_SUPPORTED;
        private StringInput CURRENT_FREQUENCY__DOLLAR__;
        private StringInput PROGRAM_SERVICE;
        private StringInput RADIO_TEXT;
        private StringInput PROGRAM_TYPE;
        private StringInput FROM_CLIENT;
        /// <summary>
        /// Used from index 1 to 20. The preset number that the list, RECALL_PRESET, SAVE_PRESET and
        /// CLEAR_PRESET all use can therefore index this array directly.
        /// </summary>
        private InOutArray<StringInput> BAND_PRESETS;
        private DigitalOutput BAND;
        private DigitalOutput TUNE_UP;
        private DigitalOutput TUNE_DOWN;
        private DigitalOutput SCAN_UP;
        private DigitalOutput SCAN_DOWN;
        private AnalogOutput RECALL_PRESET;
        private AnalogOutput SAVE_PRESET;
        private AnalogOutput CLEAR_PRESET;
        private AnalogOutput TUNE_AM;
        private AnalogOutput TUNE_FM;
        private StringOutput TO_CLIENT;
        /// <summary>
        /// Created in LogosSplusInitialize and registered together in REGISTERCRPC. SYSTEM carries
        /// raw client text in and out, while TRANSPORT and LIST hold the player state and the
        /// preset list presented to the client.
        /// </summary>
        AmFmSystem SYSTEM;
        AmFmTransport TRANSPORT;
        AmFmList LIST;

		/// <summary>
		/// Delegate for a client band request. It compares the requested name with the current band
		/// and pulses BAND once when they differ, and never drives a band by name. An empty name
		/// also pulses, so it acts as a toggle. Example: "AM" while BAND_IS_FM is high lowers to
		/// "am", Find returns 1, and BAND pulses. "FM" while BAND_IS_FM is high matches neither
		/// test, so nothing happens.
		/// </summary>
		public void BANDSELECT (  SimplSharpString _BAND ) 
			{ 
			CrestronString BANDNAME;
			// Local strings are ASCII with fixed capacities: 3 characters for a band name, 6 for a
			// frequency.
			BANDNAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 3, this );
			
			try
			{
				// Each delegate method opens an execution context here and pairs it with
				// ObjectFinallyHandler in its finally block.
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 84;
				BANDNAME  = ( CrestronString )( _BAND . ToString ( ) ) ; 
				__context__.SourceCodeLine = 86;
				// Find returns a 1-based position or 0, and the name is lowered first. Any name
				// containing the band text in any case therefore counts, so "Am" and "AM1" both
				// match "am".
				if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Length( BANDNAME ) == 0) )  ) || Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Find( "am" , Functions.Lower( BANDNAME ) ))  ) && Functions.TestForTrue  ( ( BAND_IS_FM  .Value)  ))  )  )  ) || Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Find( "fm" , Functions.Lower( BANDNAME ) ))  ) && Functions.TestForTrue  ( ( BAND_IS_AM  .Value)  ))  )  )  ) 
					{ 
					__context__.SourceCodeLine = 87;
					Functions.Pulse ( 1, BAND ) ; 
					} 
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate for tuning to a band and frequency. It switches band first if needed, then
		/// writes the parsed frequency to TUNE_AM or TUNE_FM depending on BAND_IS_AM at that
		/// moment. FM values are range-checked, and an out-of-range value is dropped with no output
		/// change. AM values are sent as parsed, with no range check.
		/// </summary>
		public void DIRECTTUNE (  SimplSharpString BAND, SimplSharpString FREQUENCY ) 
			{ 
			CrestronString _BAND;
			CrestronString _FREQUENCY;
			_BAND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 3, this );
			_FREQUENCY  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 95;
				_BAND  = ( CrestronString )( BAND . ToString ( ) ) ; 
				__context__.SourceCodeLine = 96;
				_FREQUENCY  = ( CrestronString )( FREQUENCY . ToString ( ) ) ; 
				__context__.SourceCodeLine = 98;
				if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Lower( _BAND ) == "am" ))  ) && Functions.TestForTrue  ( ( BAND_IS_FM  .Value)  ))  )  ) 
					{ 
					__context__.SourceCodeLine = 100;
					BANDSELECT (  (SimplSharpString)( "am" )) ; 
					__context__.SourceCodeLine = 101;
					// Pauses after the band pulse before the band inputs are read below. The
					// branch taken next depends on how BAND_IS_AM reads once this delay ends.
					Functions.Delay (  (int) ( 50 ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 104;
					if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Lower( _BAND ) == "fm" ))  ) && Functions.TestForTrue  ( ( BAND_IS_AM  .Value)  ))  )  ) 
						{ 
						__context__.SourceCodeLine = 106;
						BANDSELECT (  (SimplSharpString)( "fm" )) ; 
						__context__.SourceCodeLine = 107;
						Functions.Delay (  (int) ( 50 ) ) ; 
						} 
					
					} 
				
				__context__.SourceCodeLine = 110;
				// Any state other than BAND_IS_AM high is handled as FM here, including both band
				// inputs low.
				if ( Functions.TestForTrue  ( ( BAND_IS_AM  .Value)  ) ) 
					{ 
					__context__.SourceCodeLine = 112;
					TUNE_AM . Value = (ushort) ( Functions.Atoi( _FREQUENCY ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 116;
					// In European mode the frequency is expected already in the output's scale and
					// is passed through unchanged. For example, "10150" lies within 8750..10801
					// and is sent as 10150.
					if ( Functions.TestForTrue  ( ( EUROPEAN  .Value)  ) ) 
						{ 
						__context__.SourceCodeLine = 118;
						if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) >= 8750)  ) && Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) <= 10801)  )) ) ) 
							{ 
							__context__.SourceCodeLine = 119;
							TUNE_FM . Value = (ushort) ( Functions.Atoi( _FREQUENCY ) ) ; 
							} 
						
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 123;
						// In non-European mode the value has one digit fewer and is multiplied by
						// 10, so both modes feed TUNE_FM in the same scale. For example, "1015"
						// passes 880..1081 and is sent as 10150. This path can only produce
						// 8800..10810.
						if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) >= 880)  ) && Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) <= 1081)  )) ) ) 
							{ 
							__context__.SourceCodeLine = 124;
							TUNE_FM . Value = (ushort) ( (Functions.Atoi( _FREQUENCY ) * 10) ) ; 
							} 
						
						} 
					
					}
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// TUNEUP, TUNEDOWN, SCANUP and SCANDOWN each answer one transport delegate with a single
		/// pulse on the matching digital output. They read and keep no state.
		/// </summary>
		public void TUNEUP (  ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 131;
				Functions.Pulse ( 1, TUNE_UP ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		public void TUNEDOWN (  ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 136;
				Functions.Pulse ( 1, TUNE_DOWN ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		public void SCANUP (  ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 141;
				Functions.Pulse ( 1, SCAN_UP ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		public void SCANDOWN (  ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 146;
				Functions.Pulse ( 1, SCAN_DOWN ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// 1-based slot of the preset last recalled through cycling or SELECT. It is reset to 0 on
		/// a band push, so the next cycle lands on slot 1 going forward or on the last slot going
		/// backward.
		/// </summary>
		private int G_PRESETPOINTER = 0;
		/// <summary>
		/// Preset number from the last press-and-hold. STATUSMSGRESPONSE reads it to know which
		/// slot the user's choice applies to.
		/// </summary>
		private int G_LASTITEM = 0;
		/// <summary>
		/// G_PRESETCHANGING, G_TRANSPORTSTATECHANGE, G_LISTSTATECHANGE and G_LISTUPDATING each mark
		/// that their named wait is pending. While a flag is set, a further trigger retimes that
		/// wait instead of creating a second one.
		/// </summary>
		private ushort G_PRESETCHANGING = 0;
		private ushort G_TRANSPORTSTATECHANGE = 0;
		private ushort G_LISTSTATECHANGE = 0;
		private ushort G_LISTUPDATING = 0;
		/// <summary>
		/// Startup gate. It stays 0 until COMPLETESTARTUP finishes, and the input handlers test it
		/// before touching TRANSPORT.
		/// </summary>
		private ushort G_CLASSINI = 0;
		/// <summary>
		/// Set when a band input is pushed before startup finishes. COMPLETESTARTUP then sets the
		/// provider name that the push handler skipped.
		/// </summary>
		private ushort G_HWBANDPOSTPROC = 0;
		/// <summary>
		/// Wait callbacks created once in LogosSplusInitialize and passed to CreateWait together
		/// with the wait's name.
		/// </summary>
		private WaitFunction W_TSTATECHANGE_Callback;
		private WaitFunction W_LSTATECHANGE_Callback;
		private WaitFunction W_LISTUPDATE_Callback;
		private WaitFunction W_PRESETUPDATE_Callback;
		private SplusNVRAM _SplusNVRAM = null;
		
		/// <summary>
		/// Delegate for next/previous preset. DIRECTION is added to G_PRESETPOINTER with
		/// wrap-around inside 1..PRESETS_SUPPORTED. Slots whose text contains "Preset" are stepped
		/// over until one without it is found and recalled. The loop runs at most PRESETS_SUPPORTED
		/// times. If every slot contains "Preset", nothing is recalled and the pointer stays
		/// wherever the stepping stopped.
		/// </summary>
		public void CYCLEPRESET (  int DIRECTION ) 
			{ 
			ushort J = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 153;
				G_PRESETPOINTER = (int) ( G_PRESETPOINTER + DIRECTION ) ; 
				__context__.SourceCodeLine = 155;
				// Wraps before the first lookup. With 6 presets, pointer 0 and DIRECTION -1 give
				// -1, which becomes 6; pointer 6 and DIRECTION 1 give 7, which becomes 1. With
				// PRESETS_SUPPORTED at 0, the loop below does not run and nothing is recalled.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_PRESETPOINTER < 1))  ) ) 
					{ 
					__context__.SourceCodeLine = 156;
					G_PRESETPOINTER = (int) ( PRESETS_SUPPORTED  .IntValue ) ; 
					} 
				
				__context__.SourceCodeLine = 157;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_PRESETPOINTER > PRESETS_SUPPORTED  .UshortValue))  ) ) 
					{ 
					__context__.SourceCodeLine = 158;
					G_PRESETPOINTER = (int) ( 1 ) ; 
					} 
				
				__context__.SourceCodeLine = 160;
				ushort __FN_FORSTART_VAL__1 = (ushort) 1;
				ushort __FN_FOREND_VAL__1 = (ushort)PRESETS_SUPPORTED.UshortValue; 
				int __FN_FORSTEP_VAL__1 = (int)1; 
				// J only counts attempts. The slot tested on each pass is whatever G_PRESETPOINTER
				// holds at that point.
				for ( J  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (J  >= __FN_FORSTART_VAL__1) && (J  <= __FN_FOREND_VAL__1) ) : ( (J  <= __FN_FORSTART_VAL__1) && (J  >= __FN_FOREND_VAL__1) ) ; J  += (ushort)__FN_FORSTEP_VAL__1) 
					{ 
					__context__.SourceCodeLine = 162;
					// Example with 6 presets, DIRECTION 1 and the pointer at 1. If slot 1's text
					// contains "Preset", the pointer moves to 2 and the next pass tests slot 2. If
					// slot 2 lacks it, RECALL_PRESET is set to 2 and the loop ends.
					if ( Functions.TestForTrue  ( ( Functions.Find( "Preset" , BAND_PRESETS[ (int)( G_PRESETPOINTER ) ] ))  ) ) 
						{ 
						__context__.SourceCodeLine = 164;
						G_PRESETPOINTER = (int) ( G_PRESETPOINTER + DIRECTION ) ; 
						__context__.SourceCodeLine = 166;
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_PRESETPOINTER < 1))  ) ) 
							{ 
							__context__.SourceCodeLine = 167;
							G_PRESETPOINTER = (int) ( PRESETS_SUPPORTED  .IntValue ) ; 
							} 
						
						__context__.SourceCodeLine = 168;
						// Re-applies the same wrap after each skip, so stepping past the last slot
						// continues at slot 1 and stepping below slot 1 continues at the last
						// slot.
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_PRESETPOINTER > PRESETS_SUPPORTED  .UshortValue))  ) ) 
							{ 
							__context__.SourceCodeLine = 169;
							G_PRESETPOINTER = (int) ( 1 ) ; 
							} 
						
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 173;
						// LowWord keeps the low 16 bits for the analog output. The pointer is
						// already inside 1..PRESETS_SUPPORTED at this point.
						RECALL_PRESET  .Value = (ushort) ( Functions.LowWord( (uint)( G_PRESETPOINTER ) ) ) ; 
						__context__.SourceCodeLine = 174;
						break ; 
						} 
					
					__context__.SourceCodeLine = 160;
					} 
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate for a tap on a list row. It recalls that preset number and moves
		/// G_PRESETPOINTER to it, so the next CYCLEPRESET steps from the chosen slot. The slot's
		/// text and PRESETS_SUPPORTED are not checked.
		/// </summary>
		public void SELECT (  int ITEM ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 188;
				RECALL_PRESET  .Value = (ushort) ( Functions.LowWord( (uint)( ITEM ) ) ) ; 
				__context__.SourceCodeLine = 189;
				G_PRESETPOINTER = (int) ( Functions.LowWord( (uint)( ITEM ) ) ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate for a long press on a list row. It stores the row in G_LASTITEM and raises a
		/// confirmation prompt whose buttons depend on the slot. A slot whose text contains
		/// "Preset" gets Save and Cancel; any other slot gets Save, Clear and Cancel. The answer
		/// returns through STATUSMSGRESPONSE, which reads G_LASTITEM. A second press-and-hold
		/// before that answer therefore redirects it to the newer row.
		/// </summary>
		public void PRESSANDHOLD (  int ITEM ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 194;
				G_LASTITEM = (int) ( ITEM ) ; 
				__context__.SourceCodeLine = 196;
				if ( Functions.TestForTrue  ( ( Functions.Find( "Preset" , BAND_PRESETS[ ITEM ] ))  ) ) 
					{ 
					__context__.SourceCodeLine = 198;
					// The button count is set first, then each label by its 0-based position, and
					// the prompt is raised only after every label is in place.
					TRANSPORT . SetButtonCount (  (int) ( 2 ) ) ; 
					__context__.SourceCodeLine = 199;
					TRANSPORT . SetStatusMsgItems (  (int) ( 0 ), "Save" ) ; 
					__context__.SourceCodeLine = 200;
					TRANSPORT . SetStatusMsgItems (  (int) ( 1 ), "Cancel" ) ; 
					__context__.SourceCodeLine = 204;
					TRANSPORT . _TriggerStatusMsgEvent ( "What would you like to do?" , (int)60, "confirmation", "", (int)1, (int)1) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 208;
					TRANSPORT . SetButtonCount (  (int) ( 3 ) ) ; 
					__context__.SourceCodeLine = 209;
					TRANSPORT . SetStatusMsgItems (  (int) ( 0 ), "Save" ) ; 
					__context__.SourceCodeLine = 210;
					TRANSPORT . SetStatusMsgItems (  (int) ( 1 ), "Clear" ) ; 
					__context__.SourceCodeLine = 211;
					TRANSPORT . SetStatusMsgItems (  (int) ( 2 ), "Cancel" ) ; 
					__context__.SourceCodeLine = 214;
					TRANSPORT . _TriggerStatusMsgEvent ( "What would you like to do?" , (int)60, "confirmation", "", (int)1, (int)1) ; 
					} 
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate for list rows. It copies preset slots START through START+COUNT-1 into list
		/// rows numbered from 0. Example: START 3 and COUNT 2 write slot 3 to row 0 and slot 4 to
		/// row 1; COUNT 0 writes nothing. START is used as a 1-based slot number because
		/// BAND_PRESETS starts at 1.
		/// </summary>
		public void GETDATA (  int START, int COUNT ) 
			{ 
			int I = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 229;
				int __FN_FORSTART_VAL__1 = (int) START;
				int __FN_FOREND_VAL__1 = (int)(START + COUNT - 1); 
				int __FN_FORSTEP_VAL__1 = (int)1; 
				for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (int)__FN_FORSTEP_VAL__1) 
					{ 
					__context__.SourceCodeLine = 230;
					LIST . SetData (  (int) ( (I - START) ) , BAND_PRESETS[ I ].ToString() ) ; 
					__context__.SourceCodeLine = 229;
					} 
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate for a frequency typed on the client keypad. It uses the same ranges and scaling
		/// as DIRECTTUNE but never switches band.
		/// </summary>
		public void KEYPADINPUT (  SimplSharpString FREQUENCY ) 
			{ 
			CrestronString _FREQUENCY;
			_FREQUENCY  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 237;
				_FREQUENCY  = ( CrestronString )( FREQUENCY . ToString ( ) ) ; 
				__context__.SourceCodeLine = 239;
				if ( Functions.TestForTrue  ( ( BAND_IS_AM  .Value)  ) ) 
					{ 
					__context__.SourceCodeLine = 240;
					TUNE_AM . Value = (ushort) ( Functions.Atoi( _FREQUENCY ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 242;
					// The pass-through rule applies only when BAND_IS_FM and EUROPEAN are both
					// high. Any other non-AM state, including both band inputs low, uses the
					// times-10 rule below even when EUROPEAN is high.
					if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( BAND_IS_FM  .Value) && Functions.TestForTrue  ( EUROPEAN  .Value) )  ) ) 
						{ 
						__context__.SourceCodeLine = 244;
						if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) >= 8750)  ) && Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) <= 10801)  )) ) ) 
							{ 
							__context__.SourceCodeLine = 245;
							TUNE_FM . Value = (ushort) ( Functions.Atoi( _FREQUENCY ) ) ; 
							} 
						
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 249;
						if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) >= 880)  ) && Functions.TestForTrue  ( ( Functions.Atoi( _FREQUENCY ) <= 1081)  )) ) ) 
							{ 
							__context__.SourceCodeLine = 250;
							TUNE_FM . Value = (ushort) ( (Functions.Atoi( _FREQUENCY ) * 10) ) ; 
							} 
						
						} 
					
					}
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Answer to the PRESSANDHOLD prompt. Selection 1 saves to G_LASTITEM and selection 2
		/// clears it, matching the Save/Clear order of the three-button prompt. For a slot
		/// containing "Preset", the two-button prompt puts Cancel second, so the Find test refuses
		/// selection 2 and nothing happens. Any other selection drives no output.
		/// </summary>
		public void STATUSMSGRESPONSE (  int SELECTION, SimplSharpString USERINPUT, int STATE ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 257;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SELECTION == 1))  ) ) 
					{ 
					__context__.SourceCodeLine = 258;
					SAVE_PRESET  .Value = (ushort) ( Functions.LowWord( (uint)( G_LASTITEM ) ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 259;
					if ( Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.Find( "Preset" , BAND_PRESETS[ G_LASTITEM ] ) == 0)  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (SELECTION == 2))  )) ) ) 
						{ 
						__context__.SourceCodeLine = 260;
						CLEAR_PRESET  .Value = (ushort) ( Functions.LowWord( (uint)( G_LASTITEM ) ) ) ; 
						} 
					
					} 
				
				__context__.SourceCodeLine = 262;
				// When STATE is 1, an empty status message with zero values is sent after the
				// selection has been handled.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATE == 1))  ) ) 
					{ 
					__context__.SourceCodeLine = 263;
					TRANSPORT . _TriggerStatusMsgEvent ( "" , (int)0, "", "", (int)0, (int)0) ; 
					} 
				
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Delegate that SYSTEM calls with text for the client. The text is copied into a
		/// 255-character string and driven on the TO_CLIENT serial output. FROM_CLIENT_OnChange_0
		/// handles the opposite direction.
		/// </summary>
		public void _TO_CLIENT (  SimplSharpString TOCLIENT ) 
			{ 
			CrestronString CLIENTDATA;
			CLIENTDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 269;
				CLIENTDATA  = ( CrestronString )( TOCLIENT . ToString ( ) ) ; 
				__context__.SourceCodeLine = 271;
				TO_CLIENT  .UpdateValue ( CLIENTDATA  ) ; 
			}
			finally
				{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Returns 1 as soon as any slot from 1 to PRESETS_SUPPORTED holds text, otherwise 0. Text
		/// containing "Preset" counts as non-empty here. With PRESETS_SUPPORTED at 0, the loop does
		/// not run and the result is 0.
		/// </summary>
		private ushort PRESETSNOTEMPTY (  SplusExecutionContext __context__ ) 
			{ 
			ushort I = 0;
			ushort RESULT = 0;
			
			
			__context__.SourceCodeLine = 281;
			ushort __FN_FORSTART_VAL__1 = (ushort) 1;
			ushort __FN_FOREND_VAL__1 = (ushort)PRESETS_SUPPORTED.UshortValue; 
			int __FN_FORSTEP_VAL__1 = (int)1; 
			for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
				{ 
				__context__.SourceCodeLine = 283;
				if ( Functions.TestForTrue  ( ( Functions.Length( BAND_PRESETS[ I ] ))  ) ) 
					{ 
					__context__.SourceCodeLine = 285;
					RESULT = (ushort) ( 1 ) ; 
					__context__.SourceCodeLine = 286;
					break ; 
					} 
				
				__context__.SourceCodeLine = 281;
				} 
			
			__context__.SourceCodeLine = 289;
			return (ushort) ( RESULT ) ; 
			
			}
			
		/// <summary>
		/// Points each TRANSPORT, LIST and SYSTEM delegate at the matching method in this class, so
		/// client calls land here. COMPLETESTARTUP runs this after both Initialize calls.
		/// </summary>
		private void REGISTERDELEGATES (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 296;
			TRANSPORT . d_BandSelect = new DelegateFnString( BANDSELECT ) ; 
			__context__.SourceCodeLine = 297;
			TRANSPORT . d_DirectTune = new DelegateFn2Strings( DIRECTTUNE ) ; 
			__context__.SourceCodeLine = 298;
			TRANSPORT . d_TuneUp = new DelegateFnNoParams( TUNEUP ) ; 
			__context__.SourceCodeLine = 299;
			TRANSPORT . d_TuneDown = new DelegateFnNoParams( TUNEDOWN ) ; 
			__context__.SourceCodeLine = 300;
			TRANSPORT . d_ScanUp = new DelegateFnNoParams( SCANUP ) ; 
			__context__.SourceCodeLine = 301;
			TRANSPORT . d_ScanDown = new DelegateFnNoParams( SCANDOWN ) ; 
			__context__.SourceCodeLine = 304;
			TRANSPORT . d_CyclePreset = new DelegateFnInt( CYCLEPRESET ) ; 
			__context__.SourceCodeLine = 305;
			TRANSPORT . d_StatusMsgResponse = new DelegateFnIntStringInt( STATUSMSGRESPONSE ) ; 
			__context__.SourceCodeLine = 308;
			LIST . d_Select = new DelegateFnInt( SELECT ) ; 
			__context__.SourceCodeLine = 309;
			LIST . d_PressAndHold = new DelegateFnInt( PRESSANDHOLD ) ; 
			__context__.SourceCodeLine = 311;
			LIST . d_GetData = new DelegateFn2Ints( GETDATA ) ; 
			__context__.SourceCodeLine = 312;
			LIST . d_KeypadInput = new DelegateFnString( KEYPADINPUT ) ; 
			__context__.SourceCodeLine = 314;
			SYSTEM . d_ToClient = new DelegateFnString( _TO_CLIENT ) ; 
			
			}
			
		/// <summary>
		/// Builds the ActionsAvailable table in two modes: EXECUTE 0 only counts entries, while
		/// EXECUTE 1 also writes them, and both return the same count. Six tuning actions are
		/// always listed, then five preset entries. Those are the full set when any preset slot has
		/// text, or SavePreset followed by four empty strings otherwise. Both branches add five, so
		/// the total is 11 either way and always matches the size passed to TRANSPORT.Initialize.
		/// </summary>
		private ushort _ACTIONSAVAILABLE (  SplusExecutionContext __context__, ushort EXECUTE ) 
			{ 
			ushort I = 0;
			
			
			__context__.SourceCodeLine = 320;
			I = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 323;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 323;
				TRANSPORT . ActionsAvailable [ I] = "BandSelect" + "" ; }
			
			__context__.SourceCodeLine = 323;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 324;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 324;
				TRANSPORT . ActionsAvailable [ I] = "DirectTune" + "" ; }
			
			__context__.SourceCodeLine = 324;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 325;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 325;
				TRANSPORT . ActionsAvailable [ I] = "TuneUp" + "" ; }
			
			__context__.SourceCodeLine = 325;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 326;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 326;
				TRANSPORT . ActionsAvailable [ I] = "TuneDown" + "" ; }
			
			__context__.SourceCodeLine = 326;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 327;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 327;
				TRANSPORT . ActionsAvailable [ I] = "ScanUp" + "" ; }
			
			__context__.SourceCodeLine = 327;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 328;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 328;
				TRANSPORT . ActionsAvailable [ I] = "ScanDown" + "" ; }
			
			__context__.SourceCodeLine = 328;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 331;
			// The branch depends on the preset text at the time of the call.
			// W_PRESETUPDATE_CallbackFn calls this again with EXECUTE 1 after presets change, so
			// the table follows the slots.
			if ( Functions.TestForTrue  ( ( PRESETSNOTEMPTY( __context__ ))  ) ) 
				{ 
				__context__.SourceCodeLine = 333;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 333;
					TRANSPORT . ActionsAvailable [ I] = "SavePreset" + "" ; }
				
				__context__.SourceCodeLine = 333;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 334;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 334;
					TRANSPORT . ActionsAvailable [ I] = "ClearPreset" + "" ; }
				
				__context__.SourceCodeLine = 334;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 335;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 335;
					TRANSPORT . ActionsAvailable [ I] = "RecallPreset" + "" ; }
				
				__context__.SourceCodeLine = 335;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 336;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 336;
					TRANSPORT . ActionsAvailable [ I] = "NextPreset" + "" ; }
				
				__context__.SourceCodeLine = 336;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 337;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 337;
					TRANSPORT . ActionsAvailable [ I] = "PreviousPreset" + "" ; }
				
				__context__.SourceCodeLine = 337;
				I = (ushort) ( (I + 1) ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 341;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 341;
					TRANSPORT . ActionsAvailable [ I] = "SavePreset" + "" ; }
				
				__context__.SourceCodeLine = 341;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 342;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 342;
					// Empty strings keep all five entries occupied, so the table length stays the
					// same in both branches.
					TRANSPORT . ActionsAvailable [ I] = "" + "" ; }
				
				__context__.SourceCodeLine = 342;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 343;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 343;
					TRANSPORT . ActionsAvailable [ I] = "" + "" ; }
				
				__context__.SourceCodeLine = 343;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 344;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 344;
					TRANSPORT . ActionsAvailable [ I] = "" + "" ; }
				
				__context__.SourceCodeLine = 344;
				I = (ushort) ( (I + 1) ) ; 
				__context__.SourceCodeLine = 345;
				if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
					{__context__.SourceCodeLine = 345;
					TRANSPORT . ActionsAvailable [ I] = "" + "" ; }
				
				__context__.SourceCodeLine = 345;
				I = (ushort) ( (I + 1) ) ; 
				} 
			
			__context__.SourceCodeLine = 348;
			return (ushort) ( I ) ; 
			
			}
			
		/// <summary>
		/// Same count-then-write pattern as _ACTIONSAVAILABLE, for a fixed list of eight supported
		/// actions, returned as 8. The order here differs from the available list.
		/// </summary>
		private ushort _ACTIONSSUPPORTED (  SplusExecutionContext __context__, ushort EXECUTE ) 
			{ 
			ushort I = 0;
			
			
			__context__.SourceCodeLine = 354;
			I = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 356;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 356;
				TRANSPORT . ActionsSupported [ I] = "TuneUp" + "" ; }
			
			__context__.SourceCodeLine = 356;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 357;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 357;
				TRANSPORT . ActionsSupported [ I] = "TuneDown" + "" ; }
			
			__context__.SourceCodeLine = 357;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 358;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 358;
				TRANSPORT . ActionsSupported [ I] = "ScanUp" + "" ; }
			
			__context__.SourceCodeLine = 358;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 359;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 359;
				TRANSPORT . ActionsSupported [ I] = "ScanDown" + "" ; }
			
			__context__.SourceCodeLine = 359;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 360;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 360;
				TRANSPORT . ActionsSupported [ I] = "NextPreset" + "" ; }
			
			__context__.SourceCodeLine = 360;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 361;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 361;
				TRANSPORT . ActionsSupported [ I] = "PreviousPreset" + "" ; }
			
			__context__.SourceCodeLine = 361;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 362;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 362;
				TRANSPORT . ActionsSupported [ I] = "BandSelect" + "" ; }
			
			__context__.SourceCodeLine = 362;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 363;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 363;
				TRANSPORT . ActionsSupported [ I] = "DirectTune" + "" ; }
			
			__context__.SourceCodeLine = 363;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 365;
			return (ushort) ( I ) ; 
			
			}
			
		/// <summary>
		/// Same count-then-write pattern for 13 property names. TRANSPORT.Initialize receives the
		/// count from the EXECUTE 0 call, so adding a name here also changes the size passed there.
		/// </summary>
		private ushort _PROPERTIESSUPPORTED (  SplusExecutionContext __context__, ushort EXECUTE ) 
			{ 
			ushort I = 0;
			
			
			__context__.SourceCodeLine = 371;
			I = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 373;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 373;
				TRANSPORT . PropertiesSupported [ I] = "Version" + "" ; }
			
			__context__.SourceCodeLine = 373;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 374;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 374;
				TRANSPORT . PropertiesSupported [ I] = "Instance" + "" ; }
			
			__context__.SourceCodeLine = 374;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 375;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 375;
				TRANSPORT . PropertiesSupported [ I] = "Language" + "" ; }
			
			__context__.SourceCodeLine = 375;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 376;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 376;
				TRANSPORT . PropertiesSupported [ I] = "ActionsSupported" + "" ; }
			
			__context__.SourceCodeLine = 376;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 377;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 377;
				TRANSPORT . PropertiesSupported [ I] = "ActionsAvailable" + "" ; }
			
			__context__.SourceCodeLine = 377;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 378;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 378;
				TRANSPORT . PropertiesSupported [ I] = "Band" + "" ; }
			
			__context__.SourceCodeLine = 378;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 379;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 379;
				TRANSPORT . PropertiesSupported [ I] = "ProviderName" + "" ; }
			
			__context__.SourceCodeLine = 379;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 380;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 380;
				TRANSPORT . PropertiesSupported [ I] = "PlayerIcon" + "" ; }
			
			__context__.SourceCodeLine = 380;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 381;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 381;
				TRANSPORT . PropertiesSupported [ I] = "PlayerName" + "" ; }
			
			__context__.SourceCodeLine = 381;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 383;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 383;
				TRANSPORT . PropertiesSupported [ I] = "MediaType" + "" ; }
			
			__context__.SourceCodeLine = 383;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 384;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 384;
				TRANSPORT . PropertiesSupported [ I] = "MediaReady" + "" ; }
			
			__context__.SourceCodeLine = 384;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 385;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 385;
				TRANSPORT . PropertiesSupported [ I] = "TextLines" + "" ; }
			
			__context__.SourceCodeLine = 385;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 386;
			if ( Functions.TestForTrue  ( ( EXECUTE)  ) ) 
				{__context__.SourceCodeLine = 386;
				TRANSPORT . PropertiesSupported [ I] = "Busy" + "" ; }
			
			__context__.SourceCodeLine = 386;
			I = (ushort) ( (I + 1) ) ; 
			__context__.SourceCodeLine = 388;
			return (ushort) ( I ) ; 
			
			}
			
		/// <summary>
		/// Sets the fixed identity and list properties. ItemCnt and MaxReqItems both come from
		/// PRESETS_SUPPORTED, so the list offers as many rows as the module reports presets. The
		/// providers AM and FM are the same names the band handlers later write to ProviderName.
		/// </summary>
		private void SETPROPERTIES (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 394;
			TRANSPORT . Version = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 395;
			TRANSPORT . Instance = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 396;
			TRANSPORT . Language = "English" ; 
			__context__.SourceCodeLine = 397;
			TRANSPORT . PlayerIcon = (ushort) ( 3 ) ; 
			__context__.SourceCodeLine = 398;
			TRANSPORT . PlayerName = "Tuner" ; 
			__context__.SourceCodeLine = 399;
			TRANSPORT . MediaType = "audio" ; 
			__context__.SourceCodeLine = 401;
			TRANSPORT . SetProviders (  (int) ( 0 ), "AM" ) ; 
			__context__.SourceCodeLine = 402;
			TRANSPORT . SetProviders (  (int) ( 1 ), "FM" ) ; 
			__context__.SourceCodeLine = 404;
			LIST . Version = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 405;
			LIST . Instance = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 406;
			LIST . Language = "English" ; 
			__context__.SourceCodeLine = 407;
			LIST . Title = "Presets" ; 
			__context__.SourceCodeLine = 408;
			LIST . ItemCnt = (int) ( PRESETS_SUPPORTED  .IntValue ) ; 
			__context__.SourceCodeLine = 409;
			LIST . FindDesired = "" ; 
			__context__.SourceCodeLine = 410;
			LIST . FindSupported [ 0] = "" ; 
			__context__.SourceCodeLine = 412;
			LIST . Level = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 413;
			LIST . Sorted = "none" ; 
			__context__.SourceCodeLine = 414;
			LIST . MaxReqItems = (int) ( PRESETS_SUPPORTED  .IntValue ) ; 
			__context__.SourceCodeLine = 415;
			LIST . ListSpecificFunctions [ 0] = "" ; 
			
			}
			
		/// <summary>
		/// Merges bursts of changes into one TriggerStateChangedEvent. The first call sets the flag
		/// and starts the named wait at 50, and each later call before it expires restarts that
		/// wait at 50. Example: changes at time units 0, 20 and 40 produce a single event at 90.
		/// </summary>
		void TRANSPORTSTATECHANGE (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 448;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_TRANSPORTSTATECHANGE == 0))  ) ) 
				{ 
				__context__.SourceCodeLine = 450;
				G_TRANSPORTSTATECHANGE = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 451;
				CreateWait ( "W_TSTATECHANGE" , 50 , W_TSTATECHANGE_Callback ) ;
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 458;
				RetimeWait ( 50 , "W_TSTATECHANGE" ) ; 
				} 
			
			
			}
			
		public void W_TSTATECHANGE_CallbackFn( object stateInfo )
		{
		
			try
			{
				// The wait is taken from the callback argument, given its own context and removed
				// from the module's wait list before the flag is reset.
				Wait __LocalWait__ = (Wait)stateInfo;
				SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
				__LocalWait__.RemoveFromList();
				
			
				__context__.SourceCodeLine = 453;
				// The flag clears before the event fires, so a change that arrives while it fires
				// starts a new wait.
				G_TRANSPORTSTATECHANGE = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 454;
				TRANSPORT . TriggerStateChangedEvent ( ) ; 
				
			
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(); }
			
		}
		
		/// <summary>
		/// Same flag-and-retime debounce as TRANSPORTSTATECHANGE, with a 30 wait, ending in
		/// LIST.TriggerStateChangedEvent.
		/// </summary>
		void LISTSTATECHANGE (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 463;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_LISTSTATECHANGE == 0))  ) ) 
				{ 
				__context__.SourceCodeLine = 465;
				G_LISTSTATECHANGE = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 466;
				CreateWait ( "W_LSTATECHANGE" , 30 , W_LSTATECHANGE_Callback ) ;
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 473;
				RetimeWait ( 30 , "W_LSTATECHANGE" ) ; 
				} 
			
			
			}
			
		public void W_LSTATECHANGE_CallbackFn( object stateInfo )
		{
		
			try
			{
				Wait __LocalWait__ = (Wait)stateInfo;
				SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
				__LocalWait__.RemoveFromList();
				
			
				__context__.SourceCodeLine = 468;
				// Resetting the flag before the event fires means a change that arrives during the
				// event starts a fresh wait instead of being absorbed.
				G_LISTSTATECHANGE = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 469;
				LIST . TriggerStateChangedEvent ( ) ; 
				
			
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(); }
			
		}
		
		/// <summary>
		/// Asks the list to refresh rows 1 through PRESETS_SUPPORTED, which is the whole preset
		/// list, not only the slot that changed.
		/// </summary>
		void TRIGGERLISTUPDATE (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 478;
			LIST . TriggerUpdateEvent ( (int)1, (int)PRESETS_SUPPORTED  .IntValue) ; 
			
			}
			
		/// <summary>
		/// Debounce in front of TRIGGERLISTUPDATE, using G_LISTUPDATING and the W_LISTUPDATE wait
		/// of 30. It is reached from W_PRESETUPDATE_CallbackFn, so a preset change passes through
		/// two waits before the list refresh.
		/// </summary>
		void LISTUPDATE (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 483;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_LISTUPDATING == 0))  ) ) 
				{ 
				__context__.SourceCodeLine = 485;
				G_LISTUPDATING = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 486;
				CreateWait ( "W_LISTUPDATE" , 30 , W_LISTUPDATE_Callback ) ;
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 493;
				RetimeWait ( 30 , "W_LISTUPDATE" ) ; 
				} 
			
			
			}
			
		public void W_LISTUPDATE_CallbackFn( object stateInfo )
		{
		
			try
			{
				Wait __LocalWait__ = (Wait)stateInfo;
				SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
				__LocalWait__.RemoveFromList();
				
			
				__context__.SourceCodeLine = 488;
				G_LISTUPDATING = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 489;
				TRIGGERLISTUPDATE (  __context__  ) ; 
				
			
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(); }
			
		}
		
		/// <summary>
		/// Writes the frequency text to metadata slot 0 and raises the state event at once. SETPS,
		/// SETRT and SETPT instead go through the debounced TRANSPORTSTATECHANGE. Slots 0 to 3 hold
		/// frequency, program service, radio text and program type.
		/// </summary>
		void SETFREQ (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 498;
			TRANSPORT . SetMetaData (  (int) ( 0 ), CURRENT_FREQUENCY__DOLLAR__ . ToString ( ) ) ; 
			__context__.SourceCodeLine = 500;
			TRANSPORT . TriggerStateChangedEvent ( ) ; 
			
			}
			
		void SETPS (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 505;
			TRANSPORT . SetMetaData (  (int) ( 1 ), PROGRAM_SERVICE . ToString ( ) ) ; 
			__context__.SourceCodeLine = 506;
			TRANSPORTSTATECHANGE (  __context__  ) ; 
			
			}
			
		void SETRT (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 511;
			TRANSPORT . SetMetaData (  (int) ( 2 ), RADIO_TEXT . ToString ( ) ) ; 
			__context__.SourceCodeLine = 512;
			TRANSPORTSTATECHANGE (  __context__  ) ; 
			
			}
			
		void SETPT (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 517;
			TRANSPORT . SetMetaData (  (int) ( 3 ), PROGRAM_TYPE . ToString ( ) ) ; 
			__context__.SourceCodeLine = 518;
			TRANSPORTSTATECHANGE (  __context__  ) ; 
			
			}
			
		/// <summary>
		/// Runs once from FunctionMain, after REGISTERCRPC. The table builders are first called
		/// with EXECUTE 0 only to size TRANSPORT.Initialize (13, 8 and 11). They are called again
		/// with EXECUTE 1 to fill the tables after the delegates and fixed properties are set.
		/// G_CLASSINI is raised only near the end, so input changes during startup are skipped
		/// rather than reaching a transport that is not yet set up.
		/// </summary>
		void COMPLETESTARTUP (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 524;
			// The sizes come from the EXECUTE 0 calls, so each builder's count must stay equal in
			// both modes. Otherwise the tables written later would not match the sizes given here.
			TRANSPORT . Initialize (  (int) ( _PROPERTIESSUPPORTED (  __context__ , (ushort)( 0 )) ), (int)_ACTIONSSUPPORTED( __context__ , (ushort)( 0 )), (int)_ACTIONSAVAILABLE( __context__ , (ushort)( 0 )), (int)4, (int)2) ; 
			__context__.SourceCodeLine = 525;
			LIST . Initialize (  (int) ( 1 ), (int)1, (int)PRESETS_SUPPORTED  .IntValue) ; 
			__context__.SourceCodeLine = 527;
			REGISTERDELEGATES (  __context__  ) ; 
			__context__.SourceCodeLine = 528;
			SETPROPERTIES (  __context__  ) ; 
			__context__.SourceCodeLine = 529;
			_PROPERTIESSUPPORTED (  __context__ , (ushort)( 1 )) ; 
			__context__.SourceCodeLine = 530;
			_ACTIONSSUPPORTED (  __context__ , (ushort)( 1 )) ; 
			__context__.SourceCodeLine = 531;
			_ACTIONSAVAILABLE (  __context__ , (ushort)( 1 )) ; 
			__context__.SourceCodeLine = 533;
			// A band push that arrived before startup only set G_HWBANDPOSTPROC. The provider name
			// is set here from BAND_IS_FM, and any other state is reported as AM.
			if ( Functions.TestForTrue  ( ( G_HWBANDPOSTPROC)  ) ) 
				{ 
				__context__.SourceCodeLine = 535;
				G_HWBANDPOSTPROC = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 536;
				if ( Functions.TestForTrue  ( ( BAND_IS_FM  .Value)  ) ) 
					{ 
					__context__.SourceCodeLine = 537;
					TRANSPORT . ProviderName = "FM" ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 539;
					TRANSPORT . ProviderName = "AM" ; 
					} 
				
				} 
			
			__context__.SourceCodeLine = 542;
			// The gate opens before SETFREQ, so the frequency present during startup is published
			// once. Program service, radio text and program type are not republished here and
			// appear only on their next change.
			G_CLASSINI = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 543;
			SETFREQ (  __context__  ) ; 
			
			}
			
		/// <summary>
		/// Starts the SYSTEM service, adds a transport and registers TRANSPORT and LIST with it.
		/// FunctionMain calls this before COMPLETESTARTUP initializes those two objects.
		/// </summary>
		void REGISTERCRPC (  SplusExecutionContext __context__ ) 
			{ 
			
			__context__.SourceCodeLine = 548;
			SYSTEM . Initialize ( "CRPC Service" ) ; 
			__context__.SourceCodeLine = 549;
			SYSTEM . AddTransport ( ) ; 
			__context__.SourceCodeLine = 550;
			SYSTEM . RegisterObjects ( TRANSPORT , LIST ) ; 
			
			
			}
			
		/// <summary>
		/// Passes each client message straight to SYSTEM. Unlike the other handlers, it does not
		/// test G_CLASSINI.
		/// </summary>
		object FROM_CLIENT_OnChange_0 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 559;
				SYSTEM . FromClient ( FROM_CLIENT .ToString() ) ; 
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// Each metadata handler forwards only after startup. Earlier changes are dropped, and only
		/// the frequency is refreshed at the end of COMPLETESTARTUP.
		/// </summary>
		object CURRENT_FREQUENCY__DOLLAR___OnChange_1 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 573;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 574;
					SETFREQ (  __context__  ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		object PROGRAM_SERVICE_OnChange_2 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 579;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 580;
					SETPS (  __context__  ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		object RADIO_TEXT_OnChange_3 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 585;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 586;
					SETRT (  __context__  ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		object PROGRAM_TYPE_OnChange_4 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 591;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 592;
					SETPT (  __context__  ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// Sets StreamState to "Scanning" while the input is high and to a single space when it
		/// drops, then schedules a debounced state event. Changes before startup are ignored.
		/// </summary>
		object SCANNING_OnChange_5 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 609;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 611;
					if ( Functions.TestForTrue  ( ( SCANNING  .Value)  ) ) 
						{ 
						__context__.SourceCodeLine = 612;
						TRANSPORT . StreamState = "Scanning" ; 
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 614;
						TRANSPORT . StreamState = " " ; 
						} 
					
					__context__.SourceCodeLine = 616;
					TRANSPORTSTATECHANGE (  __context__  ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// On an FM push after startup, it reports the provider, schedules a state event and resets
		/// G_PRESETPOINTER, so preset cycling restarts from an end of the list. Before startup it
		/// only sets G_HWBANDPOSTPROC for COMPLETESTARTUP.
		/// </summary>
		object BAND_IS_FM_OnPush_6 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 622;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 624;
					TRANSPORT . ProviderName = "FM" ; 
					__context__.SourceCodeLine = 628;
					TRANSPORTSTATECHANGE (  __context__  ) ; 
					__context__.SourceCodeLine = 629;
					G_PRESETPOINTER = (int) ( 0 ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 633;
					G_HWBANDPOSTPROC = (ushort) ( 1 ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// Same as BAND_IS_FM_OnPush_6, but reports AM as the provider.
		/// </summary>
		object BAND_IS_AM_OnPush_7 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 638;
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 640;
					TRANSPORT . ProviderName = "AM" ; 
					__context__.SourceCodeLine = 644;
					TRANSPORTSTATECHANGE (  __context__  ) ; 
					__context__.SourceCodeLine = 645;
					G_PRESETPOINTER = (int) ( 0 ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 649;
					G_HWBANDPOSTPROC = (ushort) ( 1 ) ; 
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// One handler serves all 20 preset inputs. Any slot change starts or retimes the
		/// W_PRESETUPDATE wait of 30, so several slot changes in a row produce one update pass.
		/// </summary>
		object BAND_PRESETS_OnChange_8 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				__context__.SourceCodeLine = 654;
				// Preset changes before startup are ignored; COMPLETESTARTUP checks the slots
				// itself, and GETDATA reads them whenever the list asks for rows.
				if ( Functions.TestForTrue  ( ( G_CLASSINI)  ) ) 
					{ 
					__context__.SourceCodeLine = 656;
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_PRESETCHANGING == 0))  ) ) 
						{ 
						__context__.SourceCodeLine = 658;
						G_PRESETCHANGING = (ushort) ( 1 ) ; 
						__context__.SourceCodeLine = 659;
						CreateWait ( "W_PRESETUPDATE" , 30 , W_PRESETUPDATE_Callback ) ;
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 670;
						RetimeWait ( 30 , "W_PRESETUPDATE" ) ; 
						} 
					
					} 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(__SignalEventArg__); }
			return this;
			
		}
		
		
		/// <summary>
		/// Runs once the presets have settled. It clears the flag, schedules the list refresh,
		/// rewrites ActionsAvailable from the new slot text, schedules a transport state event and
		/// sends a busy event with zeros. The action table changes at once, while the list and
		/// state events go out only after their own waits expire.
		/// </summary>
		public void W_PRESETUPDATE_CallbackFn( object stateInfo )
		{
		
			try
			{
				Wait __LocalWait__ = (Wait)stateInfo;
				SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
				__LocalWait__.RemoveFromList();
				
			
				__context__.SourceCodeLine = 661;
				G_PRESETCHANGING = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 663;
				LISTUPDATE (  __context__  ) ; 
				__context__.SourceCodeLine = 664;
				_ACTIONSAVAILABLE (  __context__ , (ushort)( 1 )) ; 
				__context__.SourceCodeLine = 665;
				TRANSPORTSTATECHANGE (  __context__  ) ; 
				__context__.SourceCodeLine = 666;
				TRANSPORT . _TriggerBusyEvent ( (int)0, (int)0) ; 
				
			
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(); }
			
		}
		
		
		/// <summary>
		/// Module entry point. It clears the startup gate and the transport flag, then waits for
		/// initialization to complete before COMPLETESTARTUP reads PRESETS_SUPPORTED and the preset
		/// slots. Registration with CRPC must come before COMPLETESTARTUP, because that step
		/// initializes the objects REGISTERCRPC registered.
		/// </summary>
		public override object FunctionMain (  object __obj__ ) 
			{ 
			try
			{
				SplusExecutionContext __context__ = SplusFunctionMainStartCode();
				
				__context__.SourceCodeLine = 687;
				G_CLASSINI = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 688;
				
				__context__.SourceCodeLine = 689;
				G_TRANSPORTSTATECHANGE = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 692;
				WaitForInitializationComplete ( ) ; 
				__context__.SourceCodeLine = 693;
				REGISTERCRPC (  __context__  ) ; 
				__context__.SourceCodeLine = 695;
				COMPLETESTARTUP (  __context__  ) ; 
				
				
			}
			catch(System.Exception ExceptionObject)
				{ ObjectCatchHandler(ExceptionObject); }
			finally
				{ ObjectFinallyHandler(); }
			return __obj__;
			}
			
		/// <summary>
		/// Builds every signal and registers it under its index constant, creates the three AMFM
		/// objects and the wait callbacks, and attaches the input handlers.
		/// </summary>
		public override void LogosSplusInitialize()
		{
			 	SocketInfo __socketinfo__ = new SocketInfo( 1, this );
			InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
			_SplusNVRAM = new SplusNVRAM( this );
			
			SYSTEM  = new AmFmSystem();
			TRANSPORT  = new AmFmTransport();
			LIST  = new AmFmList();
			
			BAND_IS_FM = new DigitalInput( BAND_IS_FM__DigitalInput__, this );
			m_DigitalInputList.Add( BAND_IS_FM__DigitalInput__, BAND_IS_FM );
			
			BAND_IS_AM = new DigitalInput( BAND_IS_AM__DigitalInput__, this );
			m_DigitalInputList.Add( BAND_IS_AM__DigitalInput__, BAND_IS_AM );
			
			EUROPEAN = new DigitalInput( EUROPEAN__DigitalInput__, this );
			m_DigitalInputList.Add( EUROPEAN__DigitalInput__, EUROPEAN );
			
			SCANNING = new DigitalInput( SCANNING__DigitalInput__, this );
			m_DigitalInputList.Add( SCANNING__DigitalInput__, SCANNING );
			
			BAND = new DigitalOutput( BAND__DigitalOutput__, this );
			m_DigitalOutputList.Add( BAND__DigitalOutput__, BAND );
			
			TUNE_UP = new DigitalOutput( TUNE_UP__DigitalOutput__, this );
			m_DigitalOutputList.Add( TUNE_UP__DigitalOutput__, TUNE_UP );
			
			TUNE_DOWN = new DigitalOutput( TUNE_DOWN__DigitalOutput__, this );
			m_DigitalOutputList.Add( TUNE_DOWN__DigitalOutput__, TUNE_DOWN );
			
			SCAN_UP = new DigitalOutput( SCAN_UP__DigitalOutput__, this );
			m_DigitalOutputList.Add( SCAN_UP__DigitalOutput__, SCAN_UP );
			
			SCAN_DOWN = new DigitalOutput( SCAN_DOWN__DigitalOutput__, this );
			m_DigitalOutputList.Add( SCAN_DOWN__DigitalOutput__, SCAN_DOWN );
			
			PRESETS_SUPPORTED = new AnalogInput( PRESETS_SUPPORTED__AnalogSerialInput__, this );
			m_AnalogInputList.Add( PRESETS_SUPPORTED__AnalogSerialInput__, PRESETS_SUPPORTED );
			
			RECALL_PRESET = new AnalogOutput( RECALL_PRESET__AnalogSerialOutput__, this );
			m_AnalogOutputList.Add( RECALL_PRESET__AnalogSerialOutput__, RECALL_PRESET );
			
			SAVE_PRESET = new AnalogOutput( SAVE_PRESET__AnalogSerialOutput__, this );
			m_AnalogOutputList.Add( SAVE_PRESET__AnalogSerialOutput__, SAVE_PRESET );
			
			CLEAR_PRESET = new AnalogOutput( CLEAR_PRESET__AnalogSerialOutput__, this );
			m_AnalogOutputList.Add( CLEAR_PRESET__AnalogSerialOutput__, CLEAR_PRESET );
			
			TUNE_AM = new AnalogOutput( TUNE_AM__AnalogSerialOutput__, this );
			m_AnalogOutputList.Add( TUNE_AM__AnalogSerialOutput__, TUNE_AM );
			
			TUNE_FM = new AnalogOutput( TUNE_FM__AnalogSerialOutput__, this );
			m_AnalogOutputList.Add( TUNE_FM__AnalogSerialOutput__, TUNE_FM );
			
			// String inputs get fixed capacities: 14 for frequency, 8 for program service, 64 for
			// radio text, 31 for program type, 255 for client text and 13 for each preset name.
			CURRENT_FREQUENCY__DOLLAR__ = new StringInput( CURRENT_FREQUENCY__DOLLAR____AnalogSerialInput__, 14, this );
			m_StringInputList.Add( CURRENT_FREQUENCY__DOLLAR____AnalogSerialInput__, CURRENT_FREQUENCY__DOLLAR__ );
			
			PROGRAM_SERVICE = new StringInput( PROGRAM_SERVICE__AnalogSerialInput__, 8, this );
			m_StringInputList.Add( PROGRAM_SERVICE__AnalogSerialInput__, PROGRAM_SERVICE );
			
			RADIO_TEXT = new StringInput( RADIO_TEXT__AnalogSerialInput__, 64, this );
			m_StringInputList.Add( RADIO_TEXT__AnalogSerialInput__, RADIO_TEXT );
			
			PROGRAM_TYPE = new StringInput( PROGRAM_TYPE__AnalogSerialInput__, 31, this );
			m_StringInputList.Add( PROGRAM_TYPE__AnalogSerialInput__, PROGRAM_TYPE );
			
			FROM_CLIENT = new StringInput( FROM_CLIENT__AnalogSerialInput__, 255, this );
			m_StringInputList.Add( FROM_CLIENT__AnalogSerialInput__, FROM_CLIENT );
			
			// An array of 20 used from index 1. Loop value i creates signal number 6+i and stores
			// it at BAND_PRESETS[i+1].
			BAND_PRESETS = new InOutArray<StringInput>( 20, this );
			for( uint i = 0; i < 20; i++ )
			{
			    BAND_PRESETS[i+1] = new StringInput( BAND_PRESETS__AnalogSerialInput__ + i, BAND_PRESETS__AnalogSerialInput__, 13, this );
			    m_StringInputList.Add( BAND_PRESETS__AnalogSerialInput__ + i, BAND_PRESETS[i+1] );
			}
			
			
			TO_CLIENT = new StringOutput( TO_CLIENT__AnalogSerialOutput__, this );
			m_StringOutputList.Add( TO_CLIENT__AnalogSerialOutput__, TO_CLIENT );
			
			
			W_TSTATECHANGE_Callback = new WaitFunction( W_TSTATECHANGE_CallbackFn );
			W_LSTATECHANGE_Callback = new WaitFunction( W_LSTATECHANGE_CallbackFn );
			W_LISTUPDATE_Callback = new WaitFunction( W_LISTUPDATE_CallbackFn );
			W_PRESETUPDATE_Callback = new WaitFunction( W_PRESETUPDATE_CallbackFn );
			
			
			// The band inputs react only to a push, SCANNING reacts to any change, and the serial
			// inputs react to each new string.
			FROM_CLIENT.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_CLIENT_OnChange_0, false ) );
			CURRENT_FREQUENCY__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( CURRENT_FREQUENCY__DOLLAR___OnChange_1, false ) );
			PROGRAM_SERVICE.OnSerialChange.Add( new InputChangeHandlerWrapper( PROGRAM_SERVICE_OnChange_2, false ) );
			RADIO_TEXT.OnSerialChange.Add( new InputChangeHandlerWrapper( RADIO_TEXT_OnChange_3, false ) );
			PROGRAM_TYPE.OnSerialChange.Add( new InputChangeHandlerWrapper( PROGRAM_TYPE_OnChange_4, false ) );
			SCANNING.OnDigitalChange.Add( new InputChangeHandlerWrapper( SCANNING_OnChange_5, false ) );
			BAND_IS_FM.OnDigitalPush.Add( new InputChangeHandlerWrapper( BAND_IS_FM_OnPush_6, false ) );
			BAND_IS_AM.OnDigitalPush.Add( new InputChangeHandlerWrapper( BAND_IS_AM_OnPush_7, false ) );
			for( uint i = 0; i < 20; i++ )
			    BAND_PRESETS[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( BAND_PRESETS_OnChange_8, false ) );
			
			_SplusNVRAM.PopulateCustomAttributeList( true );
			
			NVRAM = _SplusNVRAM;
		}
		
		/// <summary>
		/// Wrappers that turn the bool results of CEvent and CMutex into 1 or 0.
		/// </summary>
		public class __CEvent__ : CEvent
		{
			public __CEvent__() : base() {}
			
			
			
			public new int Reset()
			{ return base.Reset() ? 1 : 0; }
			
			public new int Set()
			{ return base.Set() ? 1 : 0; }
			  
			public new int Wait( int timeOutInMs )
			{ return base.Wait( timeOutInMs ) ? 1 : 0; }
			
		}
		public class __CMutex__ : CMutex
		{
			public __CMutex__() : base() {}
			
			
			
			public new void Close()
			{ base.Close(); }
			
			public new void ReleaseMutex()
			{ base.ReleaseMutex(); }
			
			public new int WaitForMutex()
			{ return base.WaitForMutex() ? 1 : 0; }
		}
		
		/// <summary>
		/// Empty non-volatile structure. No field of this module is stored in it.
		/// </summary>
		[SplusStructAttribute(-1, true, false)]
		public class SplusNVRAM : SplusStructureBase
		{
		
		    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
			
			
		}
		
		/// <summary>
		/// Only passes the instance name, reference ID and encoding to SplusObject. All setup
		/// happens in LogosSplusInitialize and FunctionMain.
		/// </summary>
		public CrestronModuleClass_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
		
	}
	
}
