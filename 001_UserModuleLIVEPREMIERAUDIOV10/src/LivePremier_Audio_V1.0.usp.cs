/*
 * Connects a Crestron control program to an audio device reached through libAnalogway, covering
 * channel mute, signal-level detection and output source routing. Pushes and analog changes on the
 * 1-based command arrays become JSON replace messages sent through SENDTODEVICE. FunctionMain
 * registers path templates with libAnalogway so device replies come back through the *CALLBACK
 * methods. Those callbacks turn each reply path into a flat index, (slot - 1) * 8 + channel, and
 * set the matching feedback output. REFRESHINFOSFN runs on a REFRESHINFOS push or a library
 * request: it asks for input and output availability, waits, then queries mute, level and source
 * for the available ones, with the INPUTAVAILABLE and OUTPUTAVAILABLE arrays carrying availability
 * between the two phases.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using libAnalogway;

namespace UserModule_LIVEPREMIER_AUDIO_V1_0
{
	public class UserModuleClass_LIVEPREMIER_AUDIO_V1_0 : SplusObject
	{
		/// <summary>
		/// Static, so every instance of this module class shares this one critical section object.
		/// </summary>
		static CCriticalSection g_criticalSection = new CCriticalSection();
		
		
		// Analog/Serial Input Variable Constants
		const uint OUTSRC_CMD__AnalogSerialInput__ = 0;
		/// <summary>
		/// Analog input joins: OUTSRC_CMD uses joins 0 to 159 (20 outputs times 8 channels), so
		/// DANTEOUTSRC_CMD starts right after at 160 and covers 160 to 223 (8 slots times 8
		/// channels).
		/// </summary>
		const uint DANTEOUTSRC_CMD__AnalogSerialInput__ = 160;
		
		// Digital Input Variable Constants
		const uint REFRESHINFOS__DigitalInput__ = 0;
		/// <summary>
		/// Each constant is the first join of a block, and the next constant equals this one plus
		/// the block size: 1 + 192 = 193, 193 + 192 = 385, 385 + 64 = 449, and so on. Resizing one
		/// array in LogosSplusInitialize means shifting every constant after it, or two blocks will
		/// claim the same joins.
		/// </summary>
		const uint INMUTEON_CMD__DigitalInput__ = 1;
		/// <summary>
		/// Same 192-signal size as INMUTEON_CMD: 24 inputs times 8 channels.
		/// </summary>
		const uint INMUTEOFF_CMD__DigitalInput__ = 193;
		/// <summary>
		/// DANTE blocks are 64 signals wide: 8 slots times 8 channels.
		/// </summary>
		const uint DANTEINMUTEON_CMD__DigitalInput__ = 385;
		const uint DANTEINMUTEOFF_CMD__DigitalInput__ = 449;
		/// <summary>
		/// Output blocks are 160 signals wide: 20 outputs times 8 channels, giving 513 + 160 = 673
		/// for the next block.
		/// </summary>
		const uint OUTMUTEON_CMD__DigitalInput__ = 513;
		const uint OUTMUTEOFF_CMD__DigitalInput__ = 673;
		const uint DANTEOUTMUTEON_CMD__DigitalInput__ = 833;
		const uint DANTEOUTMUTEOFF_CMD__DigitalInput__ = 897;
		
		// Analog/Serial Output Variable Constants
		const uint OUTSRC_FB__AnalogSerialOutput__ = 0;
		/// <summary>
		/// OUTSRC_FB fills 0 to 159, so the DANTE source feedback starts at 160 and ends at 223.
		/// </summary>
		const uint DANTEOUTSRC_FB__AnalogSerialOutput__ = 160;
		/// <summary>
		/// ERROR_TXT takes the single serial output join after the last DANTE source feedback (160
		/// + 64 = 224).
		/// </summary>
		const uint ERROR_TXT__AnalogSerialOutput__ = 224;
		
		// Digital Output Variable Constants
		const uint BUSY__DigitalOutput__ = 0;
		/// <summary>
		/// Digital output blocks follow the same rule as the inputs: BUSY takes join 0, and each
		/// block starts where the previous one ends, e.g. 1 + 192 = 193 and 193 + 64 = 257.
		/// </summary>
		const uint INMUTEISON_FB__DigitalOutput__ = 1;
		const uint DANTEINMUTEISON_FB__DigitalOutput__ = 193;
		const uint OUTMUTEISON_FB__DigitalOutput__ = 257;
		const uint DANTEOUTMUTEISON_FB__DigitalOutput__ = 417;
		/// <summary>
		/// The level-detect blocks reuse the mute block sizes: 481 + 192 = 673 for DANTE inputs,
		/// 673 + 64 = 737 for outputs, 737 + 160 = 897 for DANTE outputs.
		/// </summary>
		const uint INAUDIODETECTED_FB__DigitalOutput__ = 481;
		const uint DANTEINAUDIODETECTED_FB__DigitalOutput__ = 673;
		const uint OUTAUDIODETECTED_FB__DigitalOutput__ = 737;
		const uint DANTEOUTAUDIODETECTED_FB__DigitalOutput__ = 897;
		
		/// <summary>
		/// A single push input that starts a full status refresh through REFRESHINFOSFN.
		/// </summary>
		Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
		/// <summary>
		/// Each per-channel array is 1-based. Element n stands for slot (n - 1) / 8 + 1, channel (n
		/// - 1) % 8 + 1, matching GETSLOTNUM and GETCHANNELNUM.
		/// </summary>
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> INMUTEON_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> INMUTEOFF_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DANTEINMUTEON_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DANTEINMUTEOFF_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTMUTEON_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTMUTEOFF_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DANTEOUTMUTEON_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DANTEOUTMUTEOFF_CMD;
		/// <summary>
		/// Analog inputs whose value is a source id in the scheme GETSOURCENAME decodes: 0 for
		/// NONE, 1 to 192 for INPUT channels, above 192 for DANTE channels.
		/// </summary>
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> OUTSRC_CMD;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> DANTEOUTSRC_CMD;
		Crestron.Logos.SplusObjects.DigitalOutput BUSY;
		/// <summary>
		/// Feedback arrays are written only by the callbacks, at the flat index computed from the
		/// reply path.
		/// </summary>
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> INMUTEISON_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> DANTEINMUTEISON_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTMUTEISON_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> DANTEOUTMUTEISON_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> INAUDIODETECTED_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> DANTEINAUDIODETECTED_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTAUDIODETECTED_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> DANTEOUTAUDIODETECTED_FB;
		/// <summary>
		/// Holds the current source id of each output channel, in the same id scheme as OUTSRC_CMD
		/// values.
		/// </summary>
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> OUTSRC_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> DANTEOUTSRC_FB;
		Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
		
		/// <summary>
		/// Indexed directly by input number 1 to 24, so element 0 is never read by the refresh
		/// loop. Holds 1 or 0 as stored by INPUTAVAILABLECALLBACK.
		/// </summary>
		ushort [] INPUTAVAILABLE;
		/// <summary>
		/// Indexed by output number 1 to 20, filled by OUTPUTAVAILABLECALLBACK and read by
		/// REFRESHINFOSFN.
		/// </summary>
		ushort [] OUTPUTAVAILABLE;
		
		/// <summary>
		/// The NVRAM structure declares no fields, so nothing is kept across restarts.
		/// </summary>
		SplusNVRAM _SplusNVRAM;
		
		// User-defined Functions
		
		void LOG( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
		{
			// Builds one line of up to 256 ASCII characters, prefixed with "AnalogwayAudio:", and
			// sends it to Trace only. Unlike WARN and ERR it does not pass the text to the
			// library.
			CrestronString fullMessage;
			fullMessage  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			__context__.SourceCodeLine = 109;
			MakeString ( fullMessage , "{0}: {1} {2}" , "AnalogwayAudio" , MSG1, MSG2 ) ; 
			
			__context__.SourceCodeLine = 110;
			Trace( "{0}\r\n", fullMessage);
			return;
			
		}
		
		
		/// <summary>
		/// Same format as LOG with a "-WARN" tag. The text also goes to
		/// AnalogwayInterface.displayMessage before it is traced.
		/// </summary>
		void WARN( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
		{
			CrestronString fullMessage;
			fullMessage  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			__context__.SourceCodeLine = 115;
			MakeString ( fullMessage , "{0}-WARN: {1} {2}" , "AnalogwayAudio" , MSG1, MSG2 ) ; 
			__context__.SourceCodeLine = 116;
			libAnalogway.AnalogwayInterface.displayMessage( fullMessage.ToString() ) ; 
			
			__context__.SourceCodeLine = 117;
			Trace( "{0}\r\n", fullMessage);
			return;
			
		}
		
		
		/// <summary>
		/// Same as WARN but tagged "-ERROR". Both the library display call and Trace get the same
		/// composed text.
		/// </summary>
		void ERR( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
		{
			CrestronString fullMessage;
			fullMessage  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			__context__.SourceCodeLine = 122;
			MakeString ( fullMessage , "{0}-ERROR: {1} {2}" , "AnalogwayAudio" , MSG1, MSG2 ) ; 
			__context__.SourceCodeLine = 123;
			libAnalogway.AnalogwayInterface.displayMessage( fullMessage.ToString() ) ; 
			
			__context__.SourceCodeLine = 124;
			Trace( "{0}\r\n", fullMessage);
			return;
			
		}
		
		
		/// <summary>
		/// Every outgoing message goes through here: commands built by the SET* methods and the
		/// event handlers, and GET requests built by REFRESHINFOSFN.
		/// </summary>
		void SENDTODEVICE( SplusExecutionContext __context__, CrestronString TOSEND )
		{
			libAnalogway.AnalogwayInterface.send( TOSEND.ToString() ) ; 
			__context__.SourceCodeLine = 131;
			// Pauses for one Delay unit after each send. This paces the long request bursts in
			// REFRESHINFOSFN instead of handing them to the library all at once.
			Functions.Delay (  (int) ( 1 )  ) ; 
			
		}
		
		
		/// <summary>
		/// Turns an rx reply into a flat input index. dataElts[0] is expected to be a name like
		/// INPUT_3_CHANNEL_5, which splits on "_" into INPUT, 3, CHANNEL, 5 and gives (3 - 1) * 8 +
		/// 5 = 21. DANTE_2_CHANNEL_1 gives (2 - 1) * 8 + 1 = 9 in the same way.
		/// </summary>
		ushort FINDINPUTINDEX( SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP )
		{
			ushort INDEX;
			INDEX = 0;
			libAnalogway.ResponseStruct obj;
			obj = new libAnalogway.ResponseStruct();
			
			
			// The split result goes into a fresh ResponseStruct, so elements 1 and 3 are the slot
			// and channel numbers of that name.
			libAnalogway.StringHelper.splitData( RESP.dataElts[0].ToString() , "_" , ref obj  ) ; 
			__context__.SourceCodeLine = 140;
			INDEX = (ushort) ( ( Functions.Atoi( obj.dataElts[1] ) - 1 ) * 8 + Functions.Atoi( obj.dataElts[3] ) ) ; 
			
			__context__.SourceCodeLine = 142;
			return (ushort)( INDEX )  ; 
			
		}
		
		
		/// <summary>
		/// Turns a tx reply into a flat output index. The slot comes from the item name and the
		/// channel from the second captured element. For OUTPUT_2 and channel 4 this gives (2 - 1)
		/// * 8 + 4 = 12.
		/// </summary>
		ushort FINDOUTPUTINDEX( SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP )
		{
			ushort INDEX;
			INDEX = 0;
			libAnalogway.ResponseStruct obj;
			obj = new libAnalogway.ResponseStruct();
			
			
			libAnalogway.StringHelper.splitData( RESP.dataElts[0].ToString() , "_" , ref obj  ) ; 
			__context__.SourceCodeLine = 151;
			// Only element 1 of the split name (the slot number) is used here. The channel is read
			// from RESP itself, because tx paths hold the channel as a separate path segment.
			INDEX = (ushort) ( ( Functions.Atoi( obj.dataElts[1] ) - 1 ) * 8 + Functions.Atoi( RESP.dataElts[1] ) ) ; 
			
			__context__.SourceCodeLine = 153;
			return (ushort)( INDEX )  ; 
			
		}
		
		
		/// <summary>
		/// Turns a reply value naming a source into the numeric id used on OUTSRC_FB and
		/// DANTEOUTSRC_FB. The inverse of GETSOURCENAME.
		/// </summary>
		ushort GETOUTPUTSOURCE( SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP )
		{
			ushort IDSOURCE;
			IDSOURCE = 0;
			libAnalogway.ResponseStruct obj;
			obj = new libAnalogway.ResponseStruct();
			
			
			libAnalogway.StringHelper.splitData( RESP.value.ToString() , "_" , ref obj  ) ; 
			__context__.SourceCodeLine = 161;
			// INPUT is tested first. "INPUT_2_CHANNEL_3" gives (2 - 1) * 8 + 3 = 11.
			if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , obj.dataElts[0] ) )  ) ) 
				{ 
				__context__.SourceCodeLine = 162;
				IDSOURCE = (ushort) ( ( Functions.Atoi( obj.getElt( (ushort)( 1 ) ) ) - 1 ) * 8 + Functions.Atoi( obj.getElt( (ushort)( 3 ) ) ) ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 163;
				// DANTE ids are moved above the 192 INPUT ids. "DANTE_1_CHANNEL_4" gives (1 - 1) *
				// 8 + 4 + 192 = 196.
				if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , obj.dataElts[0] ) )  ) ) 
					{ 
					__context__.SourceCodeLine = 164;
					IDSOURCE = (ushort) ( ( Functions.Atoi( obj.getElt( (ushort)( 1 ) ) ) - 1 ) * 8 + Functions.Atoi( obj.getElt( (ushort)( 3 ) ) ) + 192 ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 166;
					// Any other value, including one naming no source, maps to 0, which
					// GETSOURCENAME prints as NONE.
					IDSOURCE = (ushort) ( 0 ) ; 
					} 
				
				} 
			
			
			__context__.SourceCodeLine = 167;
			return (ushort)( IDSOURCE )  ; 
			
		}
		
		
		/// <summary>
		/// Converts a 1-based flat index into its slot number, rounding up by groups of 8. 16 gives
		/// 2 (exact multiple), 17 gives 16 / 8 + 1 = 3, and an index of 0 gives 0.
		/// </summary>
		ushort GETSLOTNUM( SplusExecutionContext __context__, ushort OUTPUTID )
		{
			__context__.SourceCodeLine = 172;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Mod( OUTPUTID  , 8 ) == 0) )  ) ) 
				{ 
				__context__.SourceCodeLine = 173;
				return (ushort)( (OUTPUTID / 8) ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 174;
				return (ushort)( (OUTPUTID / 8) + 1 ) ; 
				} 
			
			
		}
		
		
		/// <summary>
		/// Converts a 1-based flat index into a channel from 1 to 8. A remainder of 0 means the
		/// last channel, so 16 gives 8, 17 gives 1, and 0 gives 8.
		/// </summary>
		ushort GETCHANNELNUM( SplusExecutionContext __context__, ushort OUTPUTID )
		{
			ushort MYCHANNEL;
			MYCHANNEL = 0;
			
			
			__context__.SourceCodeLine = 180;
			MYCHANNEL = (ushort) ( Mod( OUTPUTID  , 8 ) ) ; 
			__context__.SourceCodeLine = 181;
			if ( Functions.TestForTrue  ( ( MYCHANNEL )  ) ) 
				{ 
				__context__.SourceCodeLine = 182;
				return (ushort)( MYCHANNEL ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 184;
				return (ushort)( 8 ) ; 
				} 
			
			
		}
		
		
		/// <summary>
		/// Builds the device source name from an id, the reverse of GETOUTPUTSOURCE. The result is
		/// limited to 32 ASCII characters.
		/// </summary>
		CrestronString GETSOURCENAME( SplusExecutionContext __context__, ushort SOURCEID )
		{
			CrestronString SOURCENAME;
			SOURCENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
			
			ushort NUMINPUT;
			NUMINPUT = 0;
			
			ushort NUMCHANNEL;
			NUMCHANNEL = 0;
			
			
			__context__.SourceCodeLine = 192;
			// Id 0 short-circuits to the literal NONE, so the arithmetic below never sees 0.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SOURCEID == 0))  ) ) 
				{ 
				__context__.SourceCodeLine = 193;
				return ( "NONE" ) ; 
				} 
			
			__context__.SourceCodeLine = 195;
			// The channel is derived the same way as in GETCHANNELNUM: 11 % 8 = 3, while 16 % 8 =
			// 0 becomes channel 8.
			NUMCHANNEL = (ushort) ( Mod( SOURCEID  , 8 ) ) ; 
			__context__.SourceCodeLine = 196;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMCHANNEL == 0))  ) ) 
				{ 
				__context__.SourceCodeLine = 197;
				NUMCHANNEL = (ushort) ( 8 ) ; 
				} 
			
			__context__.SourceCodeLine = 199;
			// Ids above 192 are DANTE sources. 196 gives input 1 + (196 - 193) / 8 = 1 and channel
			// 4, so DANTE_1_CHANNEL_4. 192 itself stays in the INPUT branch as INPUT_24_CHANNEL_8.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SOURCEID > 192))  ) ) 
				{ 
				__context__.SourceCodeLine = 201;
				NUMINPUT = (ushort) ( 1 + (SOURCEID - 193) / 8 ) ; 
				__context__.SourceCodeLine = 202;
				MakeString ( SOURCENAME , "DANTE_{0:d}_CHANNEL_{1:d}" , (object)(NUMINPUT), (object)(NUMCHANNEL)) ; 
				
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 206;
				// For INPUT ids, 11 gives 1 + 10 / 8 = 2, so INPUT_2_CHANNEL_3.
				NUMINPUT = (ushort) ( 1 + (SOURCEID - 1) / 8 ) ; 
				__context__.SourceCodeLine = 207;
				MakeString ( SOURCENAME , "INPUT_{0:d}_CHANNEL_{1:d}" , (object)(NUMINPUT), (object)(NUMCHANNEL)) ; 
				
				} 
			
			
			__context__.SourceCodeLine = 209;
			return ( SOURCENAME ) ; 
			
		}
		
		
		void SETOUTMUTESTATE( SplusExecutionContext __context__, ushort INDEX , CrestronString TYPE , CrestronString STATE )
		{
			CrestronString SENDSTR;
			SENDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			__context__.SourceCodeLine = 215;
			// STATE is placed without quotes, so the handlers' "true" and "false" arrive as JSON
			// booleans. Source values in the OnChange handlers are quoted strings instead.
			SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/" + TYPE  + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) )  ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
			__context__.SourceCodeLine = 216;
			SENDTODEVICE (  __context__ , SENDSTR ) ; 
			
			
		}
		
		
		void SETINMUTESTATE( SplusExecutionContext __context__, ushort INDEX , CrestronString TYPE , CrestronString STATE )
		{
			CrestronString SENDSTR;
			SENDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			__context__.SourceCodeLine = 221;
			SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$rx/@items/" + TYPE  + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) )  ) + "_CHANNEL_" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) )  ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
			__context__.SourceCodeLine = 222;
			SENDTODEVICE (  __context__ , SENDSTR ) ; 
			
			
		}
		
		
		/// <summary>
		/// Called by libAnalogway for replies that match the input isAvailable template. It records
		/// whether that input number is available so the next phase of REFRESHINFOSFN can test it.
		/// </summary>
		public void INPUTAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 231;
				// The captured element is the input number from the IN_ path segment, used
				// directly as the array index. isValueTrue reduces the reply value to the 1 or 0
				// stored here.
				INPUTAVAILABLE [ Functions.Atoi( RESP.dataElts[0] ) ]  = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
				
			}
			
			finally
			{
				
				// The finally block ends the thread context opened above even when the body
				// throws. No catch is present, so an exception still leaves this method.
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Mirror of INPUTAVAILABLECALLBACK for output numbers 1 to 20, writing OUTPUTAVAILABLE.
		/// </summary>
		public void OUTPUTAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 235;
				OUTPUTAVAILABLE [ Functions.Atoi( RESP.dataElts[0] ) ]  = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Handles isLevelDetected replies on tx channels and sets either the output or the DANTE
		/// output detection feedback at the flat index.
		/// </summary>
		public void OUTPUTAUDIODETECTEDCALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			ushort IDXOUTPUT = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 240;
				// The index is computed before the name is checked, so a reply for OUTPUT_2
				// channel 4 and one for DANTE_2 channel 4 both give 12. They differ only in which
				// array receives it.
				IDXOUTPUT  = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
				__context__.SourceCodeLine = 241;
				// OUTPUT is tested before DANTE. A name containing neither leaves every feedback
				// unchanged.
				if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , RESP.dataElts[0] ) )  ) ) 
					{ 
					
					__context__.SourceCodeLine = 242;
					OUTAUDIODETECTED_FB [ IDXOUTPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 243;
					if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[0] ) )  ) ) 
						{ 
						
						__context__.SourceCodeLine = 244;
						DANTEOUTAUDIODETECTED_FB [ IDXOUTPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
						} 
					
					} 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Same flow as OUTPUTAUDIODETECTEDCALLBACK, but for tx mute replies, writing
		/// OUTMUTEISON_FB or DANTEOUTMUTEISON_FB.
		/// </summary>
		public void OUTPUTAUDIOMUTECALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			ushort IDXOUTPUT = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 249;
				IDXOUTPUT  = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
				__context__.SourceCodeLine = 250;
				if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , RESP.dataElts[0] ) )  ) ) 
					{ 
					
					__context__.SourceCodeLine = 251;
					OUTMUTEISON_FB [ IDXOUTPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 252;
					if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[0] ) )  ) ) 
						{ 
						
						__context__.SourceCodeLine = 253;
						DANTEOUTMUTEISON_FB [ IDXOUTPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
						} 
					
					} 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Handles rx isLevelDetected replies. FINDINPUTINDEX gives the flat index from the
		/// combined name, e.g. INPUT_3_CHANNEL_5 gives 21.
		/// </summary>
		public void INPUTAUDIODETECTEDCALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			ushort IDXINPUT = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 258;
				IDXINPUT  = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
				__context__.SourceCodeLine = 259;
				// INPUT is tested first, then DANTE. Any other item name leaves the feedback
				// unchanged.
				if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , RESP.dataElts[0] ) )  ) ) 
					{ 
					
					__context__.SourceCodeLine = 260;
					INAUDIODETECTED_FB [ IDXINPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 261;
					if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[0] ) )  ) ) 
						{ 
						
						__context__.SourceCodeLine = 262;
						DANTEINAUDIODETECTED_FB [ IDXINPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
						} 
					
					} 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Same flow as INPUTAUDIODETECTEDCALLBACK for rx mute replies, writing INMUTEISON_FB or
		/// DANTEINMUTEISON_FB.
		/// </summary>
		public void INPUTAUDIOMUTECALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			ushort IDXINPUT = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 267;
				IDXINPUT  = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
				__context__.SourceCodeLine = 268;
				if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , RESP.dataElts[0] ) )  ) ) 
					{ 
					
					__context__.SourceCodeLine = 269;
					INMUTEISON_FB [ IDXINPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 270;
					if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[0] ) )  ) ) 
						{ 
						
						__context__.SourceCodeLine = 271;
						DANTEINMUTEISON_FB [ IDXINPUT]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
						} 
					
					} 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Handles tx source replies. It decodes the source name in RESP.value into an id and
		/// writes it to the matching source feedback.
		/// </summary>
		public void OUTPUTCURRENTSOURCECALLBACK ( libAnalogway.ResponseStruct RESP )
		{
			
			ushort IDXOUTPUT = 0;
			ushort IDXSOURCE = 0;
			
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 277;
				// This index relies on Atoi reading the digits of an item name such as OUTPUT_2,
				// combined with the channel element. OUTPUT_2 with channel 4 gives (2 - 1) * 8 + 4
				// = 12, the same as FINDOUTPUTINDEX.
				IDXOUTPUT  = (ushort) ( (Functions.Atoi( RESP.dataElts[0] ) - 1) * 8 +Functions.Atoi( RESP.dataElts[1] ) ) ; 
				__context__.SourceCodeLine = 278;
				// An unrecognised value gives id 0, which is then written like any other id when
				// it differs from the current feedback.
				IDXSOURCE  = (ushort) ( GETOUTPUTSOURCE( __context__ , RESP ) ) ; 
				__context__.SourceCodeLine = 279;
				// Writes only when the new id differs from the value already on OUTSRC_FB, so
				// repeated identical replies do not re-drive the output.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue( Functions.Find( "OUTPUT" , RESP.dataElts[0] ) ) && Functions.TestForTrue( Functions.BoolToInt( !( Functions.BoolToInt (OUTSRC_FB[ IDXOUTPUT].Value == IDXSOURCE) == 1 )) )))  ) ) 
					{ 
					__context__.SourceCodeLine = 280;
					OUTSRC_FB [ IDXOUTPUT]  .Value = (ushort) ( IDXSOURCE ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 281;
					// Reached when the name lacks OUTPUT or the OUTPUT value already matches. It
					// applies only to DANTE names, with the same change-only rule.
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue( Functions.Find( "DANTE" , RESP.dataElts[0] ) ) && Functions.TestForTrue( Functions.BoolToInt( !( Functions.BoolToInt (DANTEOUTSRC_FB[ IDXOUTPUT].Value == IDXSOURCE) == 1 )) )))  ) ) 
						{ 
						__context__.SourceCodeLine = 282;
						DANTEOUTSRC_FB [ IDXOUTPUT]  .Value = (ushort) ( IDXSOURCE ) ; 
						} 
					
					} 
				
			}
			
			finally
			{
				
				ObjectFinallyHandler( ) ; 
				
			}
			
			
		}
		
		/// <summary>
		/// Full status poll in two phases. It first requests availability for all inputs and
		/// outputs. After a fixed wait it queries per-channel state only for those the availability
		/// callbacks marked as present, and for every DANTE slot.
		/// </summary>
		void REFRESHINFOSFN(  SplusExecutionContext __context__ ) 
			{
			ushort IDXINPUT = 0;
			ushort IDXOUTPUT = 0;
			ushort CHANNEL = 0;
			
			// One 256-character buffer is reused for every path. Each UpdateValue replaces its
			// content before the path is wrapped by buildGetFunction and sent.
			CrestronString TOSEND;
			TOSEND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 290;
			{
			    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__1 = (ushort) ( 24 ) ; 
			    int __FN_FORSTEP_VAL__1 = (int) 1; 
			    // Inputs 1 to 24 match the 25-element INPUTAVAILABLE array and the 192 = 24 * 8
			    // per-channel input signals.
			    for ( IDXINPUT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IDXINPUT  >= __FN_FORSTART_VAL__1) && (IDXINPUT  <= __FN_FOREND_VAL__1) ) : ( (IDXINPUT  <= __FN_FORSTART_VAL__1) && (IDXINPUT  >= __FN_FOREND_VAL__1) ) ; IDXINPUT  += (ushort)__FN_FORSTEP_VAL__1) 
				    { 
				    __context__.SourceCodeLine = 292;
				    // Input availability uses the IN_ item name and plug 1. Its reply carries the
				    // input number that INPUTAVAILABLECALLBACK uses as the array index.
				    TOSEND  .UpdateValue ( "DeviceObject/$input/@items/IN_" + Functions.ItoA (  (int) ( IDXINPUT )  ) + "/$plug/@items/1/status/@props/isAvailable"  ) ; 
				    __context__.SourceCodeLine = 293;
				    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
				    
				    } 
				
			}
			
			
			__context__.SourceCodeLine = 295;
			{
			    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__2 = (ushort) ( 20 ) ; 
			    int __FN_FORSTEP_VAL__2 = (int) 1; 
			    // Outputs 1 to 20 match OUTPUTAVAILABLE and the 160 = 20 * 8 per-channel output
			    // signals.
			    for ( IDXOUTPUT  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (IDXOUTPUT  >= __FN_FORSTART_VAL__2) && (IDXOUTPUT  <= __FN_FOREND_VAL__2) ) : ( (IDXOUTPUT  <= __FN_FORSTART_VAL__2) && (IDXOUTPUT  >= __FN_FOREND_VAL__2) ) ; IDXOUTPUT  += (ushort)__FN_FORSTEP_VAL__2) 
				    { 
				    __context__.SourceCodeLine = 297;
				    TOSEND  .UpdateValue ( "DeviceObject/$output/@items/" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/status/@props/isAvailable"  ) ; 
				    __context__.SourceCodeLine = 298;
				    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
				    
				    } 
				
			}
			
			
			__context__.SourceCodeLine = 300;
			// The availability replies are handled asynchronously by the callbacks. This wait
			// gives them time to fill INPUTAVAILABLE and OUTPUTAVAILABLE before the loops below
			// read those arrays. An input whose reply has not arrived by then keeps its previous
			// flag.
			Functions.Delay (  (int) ( 70 )  ) ; 
			__context__.SourceCodeLine = 302;
			{
			    ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__3 = (ushort) ( 24 ) ; 
			    int __FN_FORSTEP_VAL__3 = (int) 1; 
			    for ( IDXINPUT  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (IDXINPUT  >= __FN_FORSTART_VAL__3) && (IDXINPUT  <= __FN_FOREND_VAL__3) ) : ( (IDXINPUT  <= __FN_FORSTART_VAL__3) && (IDXINPUT  >= __FN_FOREND_VAL__3) ) ; IDXINPUT  += (ushort)__FN_FORSTEP_VAL__3) 
				    { 
				    __context__.SourceCodeLine = 304;
				    // Skips every channel of an input flagged 0, which also holds for inputs that
				    // have never replied since start-up.
				    if ( Functions.TestForTrue  ( ( INPUTAVAILABLE[ IDXINPUT] )  ) ) 
					    { 
					    __context__.SourceCodeLine = 306;
					    {
					        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ; 
					        ushort __FN_FOREND_VAL__4 = (ushort) ( 8 ) ; 
					        int __FN_FORSTEP_VAL__4 = (int) 1; 
					        // Each available input gets 8 channels times 2 requests (mute and
					        // level), so 24 available inputs send 384 requests, each followed by
					        // the SENDTODEVICE pause.
					        for ( CHANNEL  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (CHANNEL  >= __FN_FORSTART_VAL__4) && (CHANNEL  <= __FN_FOREND_VAL__4) ) : ( (CHANNEL  <= __FN_FORSTART_VAL__4) && (CHANNEL  >= __FN_FOREND_VAL__4) ) ; CHANNEL  += (ushort)__FN_FORSTEP_VAL__4) 
						        { 
						        __context__.SourceCodeLine = 309;
						        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$rx/@items/INPUT_" + Functions.ItoA (  (int) ( IDXINPUT )  ) + "_CHANNEL_" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/mute"  ) ; 
						        __context__.SourceCodeLine = 310;
						        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
						        __context__.SourceCodeLine = 311;
						        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$rx/@items/INPUT_" + Functions.ItoA (  (int) ( IDXINPUT )  ) + "_CHANNEL_" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/status/@props/isLevelDetected"  ) ; 
						        __context__.SourceCodeLine = 313;
						        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
						        } 
					
					}
					
					
					} 
				
				
				
				    } 
				
			}
			
			
			__context__.SourceCodeLine = 318;
			{
			    ushort __FN_FORSTART_VAL__5 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__5 = (ushort) ( 8 ) ; 
			    int __FN_FORSTEP_VAL__5 = (int) 1; 
			    // DANTE receive slots 1 to 8 are always queried. No availability flag exists for
			    // them.
			    for ( IDXINPUT  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (IDXINPUT  >= __FN_FORSTART_VAL__5) && (IDXINPUT  <= __FN_FOREND_VAL__5) ) : ( (IDXINPUT  <= __FN_FORSTART_VAL__5) && (IDXINPUT  >= __FN_FOREND_VAL__5) ) ; IDXINPUT  += (ushort)__FN_FORSTEP_VAL__5) 
				    { 
				    __context__.SourceCodeLine = 320;
				    {
				        ushort __FN_FORSTART_VAL__6 = (ushort) ( 1 ) ; 
				        ushort __FN_FOREND_VAL__6 = (ushort) ( 8 ) ; 
				        int __FN_FORSTEP_VAL__6 = (int) 1; 
				        for ( CHANNEL  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (CHANNEL  >= __FN_FORSTART_VAL__6) && (CHANNEL  <= __FN_FOREND_VAL__6) ) : ( (CHANNEL  <= __FN_FORSTART_VAL__6) && (CHANNEL  >= __FN_FOREND_VAL__6) ) ; CHANNEL  += (ushort)__FN_FORSTEP_VAL__6) 
					        { 
					        __context__.SourceCodeLine = 323;
					        // DANTE paths use the same combined slot and channel item name as the
					        // INPUT paths, so the replies go through the same rx callbacks.
					        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$rx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXINPUT )  ) + "_CHANNEL_" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/mute"  ) ; 
					        __context__.SourceCodeLine = 324;
					        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
					        __context__.SourceCodeLine = 325;
					        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$rx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXINPUT )  ) + "_CHANNEL_" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/status/@props/isLevelDetected"  ) ; 
					        __context__.SourceCodeLine = 326;
					        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
					        } 
				
				}
				
				
				} 
				
			}
			
			
			__context__.SourceCodeLine = 329;
			{
			    ushort __FN_FORSTART_VAL__7 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__7 = (ushort) ( 20 ) ; 
			    int __FN_FORSTEP_VAL__7 = (int) 1; 
			    for ( IDXOUTPUT  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (IDXOUTPUT  >= __FN_FORSTART_VAL__7) && (IDXOUTPUT  <= __FN_FOREND_VAL__7) ) : ( (IDXOUTPUT  <= __FN_FORSTART_VAL__7) && (IDXOUTPUT  >= __FN_FOREND_VAL__7) ) ; IDXOUTPUT  += (ushort)__FN_FORSTEP_VAL__7) 
				    { 
				    __context__.SourceCodeLine = 331;
				    // Per-output queries run only for outputs flagged available. Each channel
				    // sends three requests: mute, level and current source.
				    if ( Functions.TestForTrue  ( ( OUTPUTAVAILABLE[ IDXOUTPUT] )  ) ) 
					    { 
					    __context__.SourceCodeLine = 333;
					    {
					        ushort __FN_FORSTART_VAL__8 = (ushort) ( 1 ) ; 
					        ushort __FN_FOREND_VAL__8 = (ushort) ( 8 ) ; 
					        int __FN_FORSTEP_VAL__8 = (int) 1; 
					        for ( CHANNEL  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (CHANNEL  >= __FN_FORSTART_VAL__8) && (CHANNEL  <= __FN_FOREND_VAL__8) ) : ( (CHANNEL  <= __FN_FORSTART_VAL__8) && (CHANNEL  >= __FN_FOREND_VAL__8) ) ; CHANNEL  += (ushort)__FN_FORSTEP_VAL__8) 
						        { 
						        __context__.SourceCodeLine = 336;
						        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/OUTPUT_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/mute"  ) ; 
						        __context__.SourceCodeLine = 337;
						        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
						        __context__.SourceCodeLine = 338;
						        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/OUTPUT_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/status/@props/isLevelDetected"  ) ; 
						        __context__.SourceCodeLine = 339;
						        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
						        __context__.SourceCodeLine = 340;
						        // The source request is answered through
						        // OUTPUTCURRENTSOURCECALLBACK, which turns the reply back into a
						        // numeric id on OUTSRC_FB.
						        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/OUTPUT_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/source"  ) ; 
						        __context__.SourceCodeLine = 341;
						        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
						        } 
					
					}
					
					
					} 
				
				
				
				    } 
				
			}
			
			
			__context__.SourceCodeLine = 346;
			{
			    ushort __FN_FORSTART_VAL__9 = (ushort) ( 1 ) ; 
			    ushort __FN_FOREND_VAL__9 = (ushort) ( 8 ) ; 
			    int __FN_FORSTEP_VAL__9 = (int) 1; 
			    // DANTE transmit slots 1 to 8 are polled without an availability check, with the
			    // same three requests per channel as the OUTPUT loop.
			    for ( IDXOUTPUT  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (IDXOUTPUT  >= __FN_FORSTART_VAL__9) && (IDXOUTPUT  <= __FN_FOREND_VAL__9) ) : ( (IDXOUTPUT  <= __FN_FORSTART_VAL__9) && (IDXOUTPUT  >= __FN_FOREND_VAL__9) ) ; IDXOUTPUT  += (ushort)__FN_FORSTEP_VAL__9) 
				    { 
				    __context__.SourceCodeLine = 348;
				    {
				        ushort __FN_FORSTART_VAL__10 = (ushort) ( 1 ) ; 
				        ushort __FN_FOREND_VAL__10 = (ushort) ( 8 ) ; 
				        int __FN_FORSTEP_VAL__10 = (int) 1; 
				        for ( CHANNEL  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (CHANNEL  >= __FN_FORSTART_VAL__10) && (CHANNEL  <= __FN_FOREND_VAL__10) ) : ( (CHANNEL  <= __FN_FORSTART_VAL__10) && (CHANNEL  >= __FN_FOREND_VAL__10) ) ; CHANNEL  += (ushort)__FN_FORSTEP_VAL__10) 
					        { 
					        __context__.SourceCodeLine = 351;
					        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/mute"  ) ; 
					        __context__.SourceCodeLine = 352;
					        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
					        __context__.SourceCodeLine = 353;
					        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/status/@props/isLevelDetected"  ) ; 
					        __context__.SourceCodeLine = 354;
					        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
					        __context__.SourceCodeLine = 355;
					        TOSEND  .UpdateValue ( "DeviceObject/audio/control/$tx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXOUTPUT )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( CHANNEL )  ) + "/control/@props/source"  ) ; 
					        __context__.SourceCodeLine = 356;
					        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString()) ) ; 
					        } 
				
				}
				
				
				} 
				
			}
			
			
			}
			
		/// <summary>
		/// Push handler for REFRESHINFOS. It runs the full poll on this event's thread context, and
		/// any exception goes to ObjectCatchHandler.
		/// </summary>
		object REFRESHINFOS_OnPush_0 ( object __EventInfo__ )
		
			{
			Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
			try
				{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				
				__context__.SourceCodeLine = 366;
				REFRESHINFOSFN (  __context__  ) ; 
				
				}
				
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
			}
			
	/// <summary>
	/// Handed to libAnalogway as retrieveInfoFn in FunctionMain, so the library can start the same
	/// poll as the REFRESHINFOS push. It opens a delegate thread context instead of a signal one.
	/// </summary>
	public void REFRESHINFOSCALLBACK ( )
	
		{
		
		try
		{
			SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
			
			__context__.SourceCodeLine = 360;
			REFRESHINFOSFN (  __context__  ) ; 
			
		}
		
		finally
		{
			ObjectFinallyHandler( );
			
		}
		
		
	}
	
	/// <summary>
	/// Runs when any OUTSRC_CMD element changes. The index of that element picks the output and
	/// channel, and its value picks the source.
	/// </summary>
	object OUTSRC_CMD_OnChange_1 ( object __EventInfo__ )
	
		{
		Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
		try
			{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			ushort IDXINPUT = 0;
			ushort IDXCHANNEL = 0;
			ushort IDXSOURCE = 0;
			
			
			CrestronString SOURCENAME;
			SOURCENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
			
			CrestronString TOSEND;
			TOSEND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 376;
			// All 160 elements share this handler, so the element that fired comes from the event
			// args, not from the handler.
			IDXINPUT  = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
			__context__.SourceCodeLine = 377;
			// Despite its name, IDXSOURCE holds the output slot number here. Element 12 gives slot
			// 2 and channel 4.
			IDXSOURCE  = (ushort) ( GETSLOTNUM( __context__ , (ushort)( IDXINPUT ) ) ) ; 
			__context__.SourceCodeLine = 378;
			IDXCHANNEL  = (ushort) ( GETCHANNELNUM( __context__ , (ushort)( IDXINPUT ) ) ) ; 
			__context__.SourceCodeLine = 379;
			// The analog value is decoded with GETSOURCENAME, so 11 becomes INPUT_2_CHANNEL_3 and
			// 0 becomes NONE.
			SOURCENAME  .UpdateValue ( GETSOURCENAME( __context__ , (ushort)( OUTSRC_CMD[ IDXINPUT] .UshortValue ) )  ) ; 
			__context__.SourceCodeLine = 380;
			// For element 12 with value 11 this sends a replace on
			// .../$tx/@items/OUTPUT_2/$channel/@items/4/control/@props/source with the value
			// "INPUT_2_CHANNEL_3".
			TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/OUTPUT_" + Functions.ItoA (  (int) ( IDXSOURCE )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( IDXCHANNEL )  ) + "/control/@props/source\", \"value\":\"" + SOURCENAME  + "\"}"  ) ; 
			__context__.SourceCodeLine = 381;
			SENDTODEVICE (  __context__ , TOSEND ) ; 
			
			
			}
			
		catch(Exception e) { ObjectCatchHandler(e); }
		finally { ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same as OUTSRC_CMD_OnChange_1 for the 64 DANTE transmit channels, using the DANTE_ item prefix
/// in the path.
/// </summary>
object DANTEOUTSRC_CMD_OnChange_2 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		ushort IDXINPUT = 0;
		ushort IDXCHANNEL = 0;
		ushort IDXSOURCE = 0;
		
		
		CrestronString SOURCENAME;
		SOURCENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
		
		CrestronString TOSEND;
		TOSEND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
		
		
		__context__.SourceCodeLine = 390;
		IDXINPUT  = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
		__context__.SourceCodeLine = 391;
		IDXSOURCE  = (ushort) ( GETSLOTNUM( __context__ , (ushort)( IDXINPUT ) ) ) ; 
		__context__.SourceCodeLine = 392;
		IDXCHANNEL  = (ushort) ( GETCHANNELNUM( __context__ , (ushort)( IDXINPUT ) ) ) ; 
		__context__.SourceCodeLine = 393;
		SOURCENAME  .UpdateValue ( GETSOURCENAME( __context__ , (ushort)( DANTEOUTSRC_CMD[ IDXINPUT] .UshortValue ) )  ) ; 
		__context__.SourceCodeLine = 394;
		// Element 9 with value 196 targets
		// .../$tx/@items/DANTE_2/$channel/@items/1/control/@props/source with the value
		// "DANTE_1_CHANNEL_4".
		TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/DANTE_" + Functions.ItoA (  (int) ( IDXSOURCE )  ) + "/$channel/@items/" + Functions.ItoA (  (int) ( IDXCHANNEL )  ) + "/control/@props/source\", \"value\":\"" + SOURCENAME  + "\"}"  ) ; 
		__context__.SourceCodeLine = 395;
		SENDTODEVICE (  __context__ , TOSEND ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
/// <summary>
/// The eight mute handlers differ only in the helper (tx or rx), the item prefix and the literal
/// state. Each one passes the index of the element that fired straight to the helper.
/// </summary>
object OUTMUTEON_CMD_OnPush_3 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 397;
		// Element 12 of OUTMUTEON_CMD mutes OUTPUT_2 channel 4.
		SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_", "true"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object OUTMUTEOFF_CMD_OnPush_4 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 398;
		// Sends false to the same path that OUTMUTEON_CMD would set to true.
		SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_", "false"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object DANTEOUTMUTEON_CMD_OnPush_5 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 399;
		// Goes through SETOUTMUTESTATE, so DANTE transmit channels use the $channel path layout.
		SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "true"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object DANTEOUTMUTEOFF_CMD_OnPush_6 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 400;
		SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "false"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object INMUTEON_CMD_OnPush_7 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 401;
		// Element 21 mutes the rx item INPUT_3_CHANNEL_5.
		SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_", "true"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object INMUTEOFF_CMD_OnPush_8 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 402;
		SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_", "false"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object DANTEINMUTEON_CMD_OnPush_9 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 403;
		// Goes through SETINMUTESTATE, so DANTE receive channels use the combined
		// DANTE_slot_CHANNEL_channel item name.
		SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "true"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}
object DANTEINMUTEOFF_CMD_OnPush_10 ( object __EventInfo__ )

	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		
		__context__.SourceCodeLine = 404;
		SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "false"  ) ; 
		
		
		}
		
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler( __SignalEventArg__ ); }
	return this;
	
}

/// <summary>
/// Registers this module with libAnalogway: one CallbackRegister holds the path templates, the
/// handler set after each template, and the refresh function. The register is handed over only
/// after WaitForInitializationComplete returns.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    libAnalogway.parser.CallbackRegister CBR;
    CBR = new libAnalogway.parser.CallbackRegister();
    
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 414;
        // The register name is the same prefix LOG, WARN and ERR put in front of their messages.
        CBR .name = ((object)("AnalogwayAudio"))  .ToString() ; 
        __context__.SourceCodeLine = 415;
        // Registration waits here until initialization completes, so the feedback arrays built in
        // LogosSplusInitialize exist before any reply can reach a callback.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 418;
        // In each template the _?_VAL_!_ marker stands where a path segment varies. The callbacks
        // read those segments from dataElts in order: one for rx and availability paths, two (item
        // and channel) for tx paths.
        CBR .addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 419;
        // Each handler is assigned right after its template, keeping template and handler
        // adjacent. New templates should follow the same pattern.
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( INPUTAVAILABLECALLBACK ) ; 
        __context__.SourceCodeLine = 421;
        CBR .addParserTemplate( "\"DeviceObject/audio/control/$rx/@items/_?_VAL_!_/status/@props/isLevelDetected\"" ) ; 
        __context__.SourceCodeLine = 422;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( INPUTAUDIODETECTEDCALLBACK ) ; 
        __context__.SourceCodeLine = 424;
        CBR .addParserTemplate( "\"DeviceObject/audio/control/$rx/@items/_?_VAL_!_/control/@props/mute\"" ) ; 
        __context__.SourceCodeLine = 425;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( INPUTAUDIOMUTECALLBACK ) ; 
        __context__.SourceCodeLine = 427;
        CBR .addParserTemplate( "\"DeviceObject/$output/@items/_?_VAL_!_/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 428;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( OUTPUTAVAILABLECALLBACK ) ; 
        __context__.SourceCodeLine = 430;
        // tx templates have two markers, item name and channel number, which is why
        // FINDOUTPUTINDEX reads the channel from RESP.dataElts[1].
        CBR .addParserTemplate( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/status/@props/isLevelDetected\"" ) ; 
        __context__.SourceCodeLine = 431;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( OUTPUTAUDIODETECTEDCALLBACK ) ; 
        __context__.SourceCodeLine = 433;
        CBR .addParserTemplate( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/mute\"" ) ; 
        __context__.SourceCodeLine = 434;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( OUTPUTAUDIOMUTECALLBACK ) ; 
        __context__.SourceCodeLine = 436;
        CBR .addParserTemplate( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/source\"" ) ; 
        __context__.SourceCodeLine = 437;
        CBR .parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( OUTPUTCURRENTSOURCECALLBACK ) ; 
        __context__.SourceCodeLine = 442;
        // Lets the library trigger the same full poll as the REFRESHINFOS input.
        CBR .retrieveInfoFn = new libAnalogway.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ; 
        __context__.SourceCodeLine = 443;
        // Hands the fully built register to the library. Templates or handlers added after this
        // line would not be part of what was passed.
        libAnalogway.AnalogwayInterface.addFunctionRegister (  CBR ) ; 
        
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    
}

/// <summary>
/// Creates every signal object, assigns its join from the constants above, adds it to the
/// framework's lookup lists, and attaches the event handlers.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Sized one past the largest input and output numbers (24 and 20) because the refresh loops
    // index them from 1.
    INPUTAVAILABLE  = new ushort[ 25 ];
    OUTPUTAVAILABLE  = new ushort[ 21 ];
    
    REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
    
    // InOutArray elements are 1-based, so loop counter i fills element i + 1 with join constant +
    // i. Element 1 of INMUTEON_CMD is join 1 and element 192 is join 192.
    INMUTEON_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 192, this );
    for( uint i = 0; i < 192; i++ )
    {
        // The second constructor argument is the block's first join, tying each element back to
        // its array.
        INMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD[i+1] );
    }
    
    INMUTEOFF_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 192, this );
    for( uint i = 0; i < 192; i++ )
    {
        INMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD[i+1] );
    }
    
    DANTEINMUTEON_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEINMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD[i+1] );
    }
    
    DANTEINMUTEOFF_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEINMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD[i+1] );
    }
    
    OUTMUTEON_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD[i+1] );
    }
    
    OUTMUTEOFF_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD[i+1] );
    }
    
    DANTEOUTMUTEON_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD[i+1] );
    }
    
    DANTEOUTMUTEOFF_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD[i+1] );
    }
    
    // BUSY is created and registered here like the other outputs.
    BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
    
    INMUTEISON_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 192, this );
    for( uint i = 0; i < 192; i++ )
    {
        INMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INMUTEISON_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( INMUTEISON_FB__DigitalOutput__ + i, INMUTEISON_FB[i+1] );
    }
    
    DANTEINMUTEISON_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEINMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEINMUTEISON_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DANTEINMUTEISON_FB__DigitalOutput__ + i, DANTEINMUTEISON_FB[i+1] );
    }
    
    OUTMUTEISON_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTMUTEISON_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( OUTMUTEISON_FB__DigitalOutput__ + i, OUTMUTEISON_FB[i+1] );
    }
    
    DANTEOUTMUTEISON_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, DANTEOUTMUTEISON_FB[i+1] );
    }
    
    INAUDIODETECTED_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 192, this );
    for( uint i = 0; i < 192; i++ )
    {
        INAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INAUDIODETECTED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( INAUDIODETECTED_FB__DigitalOutput__ + i, INAUDIODETECTED_FB[i+1] );
    }
    
    DANTEINAUDIODETECTED_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEINAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, DANTEINAUDIODETECTED_FB[i+1] );
    }
    
    OUTAUDIODETECTED_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( OUTAUDIODETECTED_FB__DigitalOutput__ + i, OUTAUDIODETECTED_FB[i+1] );
    }
    
    DANTEOUTAUDIODETECTED_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, DANTEOUTAUDIODETECTED_FB[i+1] );
    }
    
    // Analog input joins start at 0, separate from the digital numbering, so OUTSRC_CMD element n
    // is analog join n - 1.
    OUTSRC_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD[i+1] );
    }
    
    DANTEOUTSRC_CMD = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD[i+1] );
    }
    
    OUTSRC_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 160, this );
    for( uint i = 0; i < 160; i++ )
    {
        OUTSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTSRC_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTSRC_FB__AnalogSerialOutput__ + i, OUTSRC_FB[i+1] );
    }
    
    DANTEOUTSRC_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        DANTEOUTSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, DANTEOUTSRC_FB[i+1] );
    }
    
    // A one-element string array on serial output join 224.
    ERROR_TXT = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
    }
    
    
    // Handlers are attached only to REFRESHINFOS, the source arrays and the mute command arrays.
    // Each element of an array shares one handler, which recovers the element index from the event
    // args.
    REFRESHINFOS.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
    for( uint i = 0; i < 160; i++ )
        OUTSRC_CMD[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( OUTSRC_CMD_OnChange_1, false ) );
        
    for( uint i = 0; i < 64; i++ )
        DANTEOUTSRC_CMD[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DANTEOUTSRC_CMD_OnChange_2, false ) );
        
    for( uint i = 0; i < 160; i++ )
        OUTMUTEON_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( OUTMUTEON_CMD_OnPush_3, false ) );
        
    for( uint i = 0; i < 160; i++ )
        OUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( OUTMUTEOFF_CMD_OnPush_4, false ) );
        
    for( uint i = 0; i < 64; i++ )
        DANTEOUTMUTEON_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DANTEOUTMUTEON_CMD_OnPush_5, false ) );
        
    for( uint i = 0; i < 64; i++ )
        DANTEOUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DANTEOUTMUTEOFF_CMD_OnPush_6, false ) );
        
    for( uint i = 0; i < 192; i++ )
        INMUTEON_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( INMUTEON_CMD_OnPush_7, false ) );
        
    for( uint i = 0; i < 192; i++ )
        INMUTEOFF_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( INMUTEOFF_CMD_OnPush_8, false ) );
        
    for( uint i = 0; i < 64; i++ )
        DANTEINMUTEON_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DANTEINMUTEON_CMD_OnPush_9, false ) );
        
    for( uint i = 0; i < 64; i++ )
        DANTEINMUTEOFF_CMD[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DANTEINMUTEOFF_CMD_OnPush_10, false ) );
        
    
    // Builds the NVRAM attribute list, which is empty because SplusNVRAM has no fields, and then
    // installs it as the module's NVRAM.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// No setup happens here. All initialization is in LogosSplusInitialize and FunctionMain.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding straight to the SplusObject base.
/// </summary>
public UserModuleClass_LIVEPREMIER_AUDIO_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }


/// <summary>
/// Empty NVRAM structure. The attribute arguments and the base class are the only content.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    

    
}

/// <summary>
/// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of bool. Wait's timeout is passed
/// through unchanged.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; } 
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps CMutex in the same way: WaitForMutex returns 1 or 0, and Close and ReleaseMutex forward to
/// the base.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 
}
}
