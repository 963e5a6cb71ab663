/*
 * Mirrors the state of 48 still images on an Analog Way device onto SIMPL digital, analog and
 * serial outputs, one slot per image number. FunctionMain fills a CallbackRegister with device
 * path templates, each paired with a handler, and hands it to AnalogwayInterface. When a response
 * matches, the handler reads the image number from dataElts[0] and writes that slot of the
 * matching output array. A refresh, started by a REFRESHINFOS push or through retrieveInfoFn, asks
 * for every image's status and then asks for capability and label only for images already flagged
 * available and valid. Width and height updates also rebuild the "WxH" format text through
 * DISPLAYFORMAT.
 */
using System;
using Crestron.SimplSharp;                          // For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libAnalogway;
using libAnalogway.parser;
using libAnalogway.json.images;

namespace UserModule_LIVEPREMIER_IMAGES_V1_0
{
    /// <summary>
    /// S+ module object whose outputs are created in LogosSplusInitialize and whose device handlers
    /// are wired up in FunctionMain.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_IMAGES_V1_0 : SplusObject
    {
        /// <summary>
        /// Static, so every instance of this module in the program shares this one critical section
        /// object.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Rising edge starts a full refresh through REFRESHINFOS_OnPush_0.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        /// <summary>
        /// Each feedback array below holds 48 entries, indexed 1 to 48 by image number as it
        /// appears in the device path.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AVAILABLE_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> VALID_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPROGRAM_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPREVIEW_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTOFCAPABILITIES_FB;
        /// <summary>
        /// Analog feedback for pixel size; DISPLAYFORMAT reads this array and IMAGEHEIGHT_FB to
        /// compose FORMAT_FB.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEWIDTH_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEHEIGHT_FB;
        /// <summary>
        /// Text like "1920x1080", built only while the image is flagged available.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> FORMAT_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> CAPABILITIES_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> LABEL_FB;
        /// <summary>
        /// One-entry serial output array, placed at analog/serial offset 240, after the 48-entry
        /// LABEL_FB block.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
        
        /// <summary>
        /// Builds "AnalogwayImages: MSG1 MSG2" in a 256-character ASCII buffer and writes it to the
        /// trace console only, unlike WARN and ERR.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 76;
            MakeString ( TRACE , "{0}: {1} {2}", "AnalogwayImages", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 77;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Same as LOG with a "-WARN" tag, e.g. MSG1 "a", MSG2 "b" gives "AnalogwayImages-WARN: a
        /// b", and the text is also passed to AnalogwayInterface.displayMessage before tracing.
        /// </summary>
        private void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 82;
            MakeString ( TRACE , "{0}-WARN: {1} {2}", "AnalogwayImages", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 83;
            AnalogwayInterface.displayMessage( TRACE .ToString()) ; 
            __context__.SourceCodeLine = 84;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Same pattern as WARN with an "-ERROR" tag, sent both to
        /// AnalogwayInterface.displayMessage and to trace.
        /// </summary>
        private void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 89;
            MakeString ( TRACE , "{0}-ERROR: {1} {2}", "AnalogwayImages", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 90;
            AnalogwayInterface.displayMessage( TRACE .ToString()) ; 
            __context__.SourceCodeLine = 91;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Every outgoing request goes through here; after each send it waits Delay(1), one
        /// hundredth of a second, so the 48-request loops in REFRESHINFOSFN take at least about
        /// half a second each.
        /// </summary>
        private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            
            AnalogwayInterface.send( TOSEND .ToString()) ; 
            __context__.SourceCodeLine = 98;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Writes FORMAT_FB only when the image is available; otherwise the previous text stays on
        /// the output. With width 1920 and height 1080 the result is "1920x1080".
        /// </summary>
        private void DISPLAYFORMAT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 105;
            if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ INDEX ].Value)  ) ) 
                {
                __context__.SourceCodeLine = 106;
                FORMAT_FB [ INDEX] .UpdateValue ( Functions.ItoA (  (int) ( IMAGEWIDTH_FB[ INDEX ].Value ) ) + "x" + Functions.ItoA (  (int) ( IMAGEHEIGHT_FB[ INDEX ].Value ) )  ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Handles a full status object for one image, deserialized from JSON, and updates every
        /// status output of that slot from it.
        /// </summary>
        public void IMAGESTATECALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort INDEX = 0;
            ushort TEMPVAL = 0;
            
            ImageStatusValue MYSTATUS;
            MYSTATUS  = new libAnalogway.json.images.ImageStatusValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 114;
                // Values shorter than 20 characters are ignored and leave all outputs as they
                // were.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( RESP.value ) < 20) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 115;
                    return;
                    }
                
                __context__.SourceCodeLine = 116;
                // The image number comes from the first matched path element, the same index every
                // other handler uses.
                INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 117;
                // MYSTATUS is a fresh object each call, so no field carries over from an earlier
                // response.
                MYSTATUS . deserialize ( RESP.value ) ; 
                __context__.SourceCodeLine = 118;
                // Each output is written only when the new value differs from the current one, so
                // unchanged values raise no new output change.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AVAILABLE_FB[ INDEX ].Value != MYSTATUS.value.props.uIsAvailable) ))  ) 
                    {
                    __context__.SourceCodeLine = 119;
                    AVAILABLE_FB[ INDEX ] . Value = (int) ( MYSTATUS.value.props.uIsAvailable ) ; 
                    }
                
                __context__.SourceCodeLine = 121;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALID_FB[ INDEX ].Value != MYSTATUS.value.props.uIsValid) ))  ) 
                    {
                    __context__.SourceCodeLine = 122;
                    VALID_FB[ INDEX ] . Value = (int) ( MYSTATUS.value.props.uIsValid ) ; 
                    }
                
                __context__.SourceCodeLine = 124;
                // Availability and validity are stored first; if either is off, the call stops
                // here and out-of-capability, program, preview, width, height and format keep
                // their earlier values.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue(Functions.Not( AVAILABLE_FB[ INDEX ].Value )) || Functions.TestForTrue(Functions.Not( VALID_FB[ INDEX ].Value ))) ))  ) 
                    {
                    __context__.SourceCodeLine = 125;
                    return;
                    }
                
                __context__.SourceCodeLine = 127;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTOFCAPABILITIES_FB[ INDEX ].Value != MYSTATUS.value.props.uOutOfCapability) ))  ) 
                    {
                    __context__.SourceCodeLine = 128;
                    OUTOFCAPABILITIES_FB[ INDEX ] . Value = (int) ( MYSTATUS.value.props.uOutOfCapability ) ; 
                    }
                
                __context__.SourceCodeLine = 130;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (USEDINPROGRAM_FB[ INDEX ].Value != MYSTATUS.value.props.uIsOnProgram) ))  ) 
                    {
                    __context__.SourceCodeLine = 131;
                    USEDINPROGRAM_FB[ INDEX ] . Value = (int) ( MYSTATUS.value.props.uIsOnProgram ) ; 
                    }
                
                __context__.SourceCodeLine = 133;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (USEDINPREVIEW_FB[ INDEX ].Value != MYSTATUS.value.props.uIsOnPreview) ))  ) 
                    {
                    __context__.SourceCodeLine = 134;
                    USEDINPREVIEW_FB[ INDEX ] . Value = (int) ( MYSTATUS.value.props.uIsOnPreview ) ; 
                    }
                
                __context__.SourceCodeLine = 136;
                // The width goes through uint then ushort, keeping only the low 16 bits in the
                // default unchecked context, so 1920 stays 1920 while 70000 would become 4464.
                TEMPVAL = (ushort) ( (uint)( MYSTATUS.value.props.imageWidth ) ) ; 
                __context__.SourceCodeLine = 137;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IMAGEWIDTH_FB[ INDEX ].Value != TEMPVAL) ))  ) 
                    {
                    __context__.SourceCodeLine = 138;
                    IMAGEWIDTH_FB[ INDEX ] . Value = TEMPVAL ; 
                    }
                
                __context__.SourceCodeLine = 139;
                TEMPVAL = (ushort) ( (uint)( MYSTATUS.value.props.imageHeight ) ) ; 
                __context__.SourceCodeLine = 140;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IMAGEHEIGHT_FB[ INDEX ].Value != TEMPVAL) ))  ) 
                    {
                    __context__.SourceCodeLine = 141;
                    IMAGEHEIGHT_FB[ INDEX ] . Value = TEMPVAL ; 
                    }
                
                __context__.SourceCodeLine = 143;
                // Runs after both dimensions are stored, so the format text uses the width and
                // height just received.
                DISPLAYFORMAT (  __context__ , (ushort)( INDEX )) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Single-property handler: sets the availability bit for the image number in dataElts[0]
        /// from isValueTrue on the response value. The validity, program, preview and
        /// out-of-capability handlers below follow the same pattern.
        /// </summary>
        public void IMAGEAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 149;
                AVAILABLE_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (int) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGEVALIDCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 153;
                VALID_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (int) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Stores the parsed width, then rebuilds the format text; the image index is parsed again
        /// from dataElts[0] for the second call. IMAGEHEIGHTCALLBACK mirrors this for height.
        /// </summary>
        public void IMAGEWIDTHCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 157;
                IMAGEWIDTH_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = Functions.Atoi( RESP.value ) ; 
                __context__.SourceCodeLine = 157;
                DISPLAYFORMAT (  __context__ , (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ))) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGEHEIGHTCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 161;
                IMAGEHEIGHT_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = Functions.Atoi( RESP.value ) ; 
                __context__.SourceCodeLine = 161;
                DISPLAYFORMAT (  __context__ , (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ))) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGEONPROGCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 165;
                USEDINPROGRAM_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (int) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGEONPREVCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 169;
                USEDINPREVIEW_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (int) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGEOUTOFCAPABILITIESCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 173;
                OUTOFCAPABILITIES_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (int) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Writes the string that extractValueString takes from the response into that image's
        /// capability output; IMAGELABELCALLBACK does the same for labels.
        /// </summary>
        public void IMAGECAPABILITIESCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 177;
                CAPABILITIES_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . UpdateValue ( AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        public void IMAGELABELCALLBACK ( libAnalogway.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 181;
                LABEL_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . UpdateValue ( AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Two-pass refresh shared by the REFRESHINFOS push and the retrieveInfoFn callback: status
        /// for all 48 images first, then capability and label for those flagged available and
        /// valid.
        /// </summary>
        private void REFRESHINFOSFN ( SplusExecutionContext __context__ ) 
            { 
            ushort X = 0;
            
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 189;
            // Delay counts hundredths of a second, so this waits a random 0.2 to 2 seconds before
            // the first request.
            Functions.Delay (  (int) ( Functions.Random (  (ushort) ( 20 ), (ushort)( 200 )) ) ) ; 
            
            __context__.SourceCodeLine = 191;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 48 ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            // Counts X from 1 to 48 inclusive; the X >= start test also ends the loop if the
            // counter wraps.
            for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 194;
                // X is formatted as a decimal number into the status path, e.g. X = 5 gives
                // "DeviceObject/$still/@items/5/status".
                MakeString ( CMD , "DeviceObject/$still/@items/{0:d}/status", (short)X) ; 
                __context__.SourceCodeLine = 195;
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( CMD .ToString())) ; 
                __context__.SourceCodeLine = 191;
                }
            
            __context__.SourceCodeLine = 197;
            // A further 0.2 second pause after the status burst gives replies time to arrive
            // before the second pass reads the flags.
            Functions.Delay (  (int) ( 20 ) ) ; 
            __context__.SourceCodeLine = 198;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort) ( 48 ) ;
            int __FN_FORSTEP_VAL__2 = (int)( 1 ) ;
            for ( X  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (X  >= __FN_FORSTART_VAL__2) && (X  <= __FN_FOREND_VAL__2) ) : ( (X  <= __FN_FORSTART_VAL__2) && (X  >= __FN_FOREND_VAL__2) ) ; X  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 200;
                // Reads the flags as they stand now, set by status replies already handled; an
                // image whose reply has not yet arrived is skipped in this pass and gets no
                // capability or label request.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue(AVAILABLE_FB[ X ].Value) && Functions.TestForTrue(VALID_FB[ X ].Value)) ))  ) 
                    {
                    __context__.SourceCodeLine = 203;
                    // Capability is read under the preconfig/stills/current branch, matching the
                    // capability template registered in FunctionMain.
                    MakeString ( CMD , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", (short)X) ; 
                    __context__.SourceCodeLine = 204;
                    SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( CMD .ToString())) ; 
                    __context__.SourceCodeLine = 206;
                    // CMD is reused, and MakeString rebuilds it for the label path under
                    // control/@props before the second send.
                    MakeString ( CMD , "DeviceObject/$still/@items/{0:d}/control/@props/label", (short)X) ; 
                    __context__.SourceCodeLine = 207;
                    SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( CMD .ToString())) ; 
                    }
                
                __context__.SourceCodeLine = 198;
                }
            
            
            }
            
        /// <summary>
        /// Entry point given to the interface as retrieveInfoFn; it sets up an execution context
        /// and runs the same refresh as a REFRESHINFOS push.
        /// </summary>
        public void REFRESHINFOSCALLBACK (  ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 211;
                REFRESHINFOSFN (  __context__  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Push handler for REFRESHINFOS; exceptions are passed to ObjectCatchHandler and the
        /// signal event arguments are always handed to ObjectFinallyHandler.
        /// </summary>
        private object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ ) 
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
                
                __context__.SourceCodeLine = 217;
                REFRESHINFOSFN (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Builds the handler table once at startup and registers it with AnalogwayInterface, after
    /// which incoming responses are sent to the handlers above.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        CallbackRegister MYREGISTER;
        MYREGISTER  = new CallbackRegister();
        
        
        __context__.SourceCodeLine = 228;
        // The register is named after the module, the same text used as the prefix in LOG, WARN
        // and ERR.
        MYREGISTER . name = "AnalogwayImages"; 
        __context__.SourceCodeLine = 229;
        // Registration waits until WaitForInitializationComplete returns, so the outputs built in
        // LogosSplusInitialize exist before any handler can write them.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 232;
        // Templates and handlers are added in pairs, each parserFn set just after its template,
        // with the per-image part of the path written as _?_VAL_!_; the handlers read the image
        // number back from dataElts[0].
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 233;
        MYREGISTER . parserFn = IMAGEAVAILABLECALLBACK ; 
        __context__.SourceCodeLine = 235;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isValid\"" ) ; 
        __context__.SourceCodeLine = 236;
        MYREGISTER . parserFn = IMAGEVALIDCALLBACK ; 
        __context__.SourceCodeLine = 238;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageWidth\"" ) ; 
        __context__.SourceCodeLine = 239;
        MYREGISTER . parserFn = IMAGEWIDTHCALLBACK ; 
        __context__.SourceCodeLine = 241;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageHeight\"" ) ; 
        __context__.SourceCodeLine = 242;
        MYREGISTER . parserFn = IMAGEHEIGHTCALLBACK ; 
        __context__.SourceCodeLine = 244;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnProgram\"" ) ; 
        __context__.SourceCodeLine = 245;
        MYREGISTER . parserFn = IMAGEONPROGCALLBACK ; 
        __context__.SourceCodeLine = 247;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnPreview\"" ) ; 
        __context__.SourceCodeLine = 248;
        MYREGISTER . parserFn = IMAGEONPREVCALLBACK ; 
        __context__.SourceCodeLine = 250;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/outOfCapability\"" ) ; 
        __context__.SourceCodeLine = 251;
        MYREGISTER . parserFn = IMAGEOUTOFCAPABILITIESCALLBACK ; 
        __context__.SourceCodeLine = 253;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/preconfig/stills/current/$still/@items/_?_VAL_!_/status/@props/capability\"" ) ; 
        __context__.SourceCodeLine = 254;
        MYREGISTER . parserFn = IMAGECAPABILITIESCALLBACK ; 
        __context__.SourceCodeLine = 256;
        MYREGISTER . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/control/@props/label\"" ) ; 
        __context__.SourceCodeLine = 257;
        MYREGISTER . parserFn = IMAGELABELCALLBACK ; 
        __context__.SourceCodeLine = 261;
        // The whole-status template is added with addParserTemplateNoRegister, not
        // addParserTemplate as for the others, and is paired with IMAGESTATECALLBACK.
        MYREGISTER . addParserTemplateNoRegister ( "\"DeviceObject/$still/@items/_?_VAL_!_/status\"" ) ; 
        __context__.SourceCodeLine = 262;
        MYREGISTER . parserFn = IMAGESTATECALLBACK ; 
        __context__.SourceCodeLine = 265;
        // Gives the interface a way to start this module's refresh without a REFRESHINFOS push.
        MYREGISTER . retrieveInfoFn = REFRESHINFOSCALLBACK ; 
        __context__.SourceCodeLine = 266;
        // Hands over the completed register; every template and handler must be added before this
        // call.
        AnalogwayInterface.addFunctionRegister( MYREGISTER) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Creates each input and output with its join offset and adds it to the module's signal lists;
    /// arrays are filled at positions i+1 because they are used 1-based.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM(this);
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        // Availability bits take digital outputs 1 to 48, right after BUSY at 0; each following
        // digital array starts 48 higher.
        AVAILABLE_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
        }
        
        VALID_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            VALID_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
        }
        
        USEDINPROGRAM_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPROGRAM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
        }
        
        USEDINPREVIEW_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPREVIEW_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
        }
        
        OUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            OUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
        }
        
        // Analog and serial outputs share one numbering: widths at 0 to 47, heights at 48 to 95,
        // then the serial arrays from 96 onward.
        IMAGEWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, IMAGEWIDTH_FB[i+1] );
        }
        
        IMAGEHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, IMAGEHEIGHT_FB[i+1] );
        }
        
        FORMAT_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            FORMAT_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
        CAPABILITIES_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            CAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        // A single serial output at offset 240, so its loop runs just once.
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        // Hooks the rising edge of REFRESHINFOS to the push handler.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
    }
    
    public UserModuleClass_LIVEPREMIER_IMAGES_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    /// <summary>
    /// Join offsets: each 48-entry block starts 48 after the one before it, e.g. VALID_FB at 49 = 1
    /// + 48, and ERROR_TXT at 240 = 192 + 48.
    /// </summary>
    const uint REFRESHINFOS__DigitalInput__ = 0;
    const uint BUSY__DigitalOutput__ = 0;
    const uint AVAILABLE_FB__DigitalOutput__ = 1;
    const uint VALID_FB__DigitalOutput__ = 49;
    const uint USEDINPROGRAM_FB__DigitalOutput__ = 97;
    const uint USEDINPREVIEW_FB__DigitalOutput__ = 145;
    const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 193;
    const uint IMAGEWIDTH_FB__AnalogSerialOutput__ = 0;
    const uint IMAGEHEIGHT_FB__AnalogSerialOutput__ = 48;
    const uint FORMAT_FB__AnalogSerialOutput__ = 96;
    const uint CAPABILITIES_FB__AnalogSerialOutput__ = 144;
    const uint LABEL_FB__AnalogSerialOutput__ = 192;
    const uint ERROR_TXT__AnalogSerialOutput__ = 240;
    
    /// <summary>
    /// Created in LogosSplusInitialize and also assigned to NVRAM; the structure declares no
    /// fields.
    /// </summary>
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Wraps the boolean results of CEvent's Reset, Set and Wait as 1 or 0 integers.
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
    /// Same 1-or-0 wrapping for CMutex's WaitForMutex, with Close and ReleaseMutex passed straight
    /// through.
    /// </summary>
    public class __CMutex__ : CMutex
    { 
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
 }
    
    /// <summary>
    /// Returns 1 for null and 0 for any other object.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    }
    
    }
