/*
 * Connects this S+ module's joins to a video processor's preset bank through the libAnalogway
 * library. A change on one of the four preset command arrays either recalls or saves a preset: the
 * code builds a JSON replace operation and sends it through SENDTODEVICE. FunctionMain registers
 * path templates with a reply handler for each, and each handler turns a matching device reply
 * into feedback on the output joins. REFRESHINFOS, or the library's retrieve-info hook, polls slot
 * validity, T-bar state, preset ids and modification flags. The T-bar lists are shared state:
 * TBARSTATECALLBACK writes them, and the id and modification handlers read them to decide whether
 * layer A or B is preview or program.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_SCREENPRESETS_V1_0
{
    /// <summary>
    /// S+ module class. The base SplusObject holds the join lists that LogosSplusInitialize fills
    /// and dispatches input events to the OnPush and OnChange handlers registered there.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_SCREENPRESETS_V1_0 : SplusObject
    {
        /// <summary>
        /// Static, so a single instance is shared by every instance of this module class in the
        /// program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join numbers are zero-based offsets within each signal kind. Array joins take
        /// consecutive offsets from their base, so screen preview commands use analog inputs 0..23,
        /// screen program 24..47, aux preview 48..67 and aux program 68..87.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint SAVEPRESET_CMD__DigitalInput__ = 1;
        const uint SCREENPREVPRESET_CMD__AnalogSerialInput__ = 0;
        const uint SCREENPRGPRESET_CMD__AnalogSerialInput__ = 24;
        const uint AUXPREVPRESET_CMD__AnalogSerialInput__ = 48;
        const uint AUXPRGPRESET_CMD__AnalogSerialInput__ = 68;
        /// <summary>
        /// AVAILABLE_FB starts at 3 and spans 100 joins (3..102), so the next block begins at 103.
        /// The four modified-flag blocks then take 24, 24, 20 and 20 joins, ending at 190. Resizing
        /// any array means shifting every base that follows it.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint RECALLING_FB__DigitalOutput__ = 1;
        const uint SAVINGMODE_FB__DigitalOutput__ = 2;
        const uint AVAILABLE_FB__DigitalOutput__ = 3;
        const uint SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 103;
        const uint SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 127;
        const uint AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 151;
        const uint AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 171;
        /// <summary>
        /// The preset-number outputs take 24, 24, 20 and 20 joins (0..87). Width and height take
        /// 100 each (88..187 and 188..287). Labels take 288..387 and are registered as string
        /// outputs, not analog ones.
        /// </summary>
        const uint SCREENPREVPRESET_FB__AnalogSerialOutput__ = 0;
        const uint SCREENPRGPRESET_FB__AnalogSerialOutput__ = 24;
        const uint AUXPREVPRESET_FB__AnalogSerialOutput__ = 48;
        const uint AUXPROGRAMPRESET_FB__AnalogSerialOutput__ = 68;
        const uint PRESETSCREENWIDTH_FB__AnalogSerialOutput__ = 88;
        const uint PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ = 188;
        const uint LABEL_FB__AnalogSerialOutput__ = 288;
        
        /// <summary>
        /// REFRESHINFOS starts a full poll and SAVEPRESET_CMD toggles save mode. Each element of
        /// the four command arrays carries a preset slot number for one screen (1..24) or one aux
        /// (1..20), indexed from 1.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalInput SAVEPRESET_CMD;
        InOutArray<AnalogInput> SCREENPREVPRESET_CMD;
        InOutArray<AnalogInput> SCREENPRGPRESET_CMD;
        InOutArray<AnalogInput> AUXPREVPRESET_CMD;
        InOutArray<AnalogInput> AUXPRGPRESET_CMD;
        /// <summary>
        /// Single flags plus feedback arrays, indexed from 1 by slot (1..100), screen (1..24) or
        /// aux (1..20). The slot-indexed arrays are filled by the isValid, label, width and height
        /// replies.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        Crestron.Logos.SplusObjects.DigitalOutput RECALLING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SAVINGMODE_FB;
        InOutArray<DigitalOutput> AVAILABLE_FB;
        InOutArray<DigitalOutput> SCREENPREVIEWPRESETMODIFIED_FB;
        InOutArray<DigitalOutput> SCREENPROGRAMPRESETMODIFIED_FB;
        InOutArray<DigitalOutput> AUXPREVIEWPRESETMODIFIED_FB;
        InOutArray<DigitalOutput> AUXPROGRAMPRESETMODIFIED_FB;
        InOutArray<AnalogOutput> SCREENPREVPRESET_FB;
        InOutArray<AnalogOutput> SCREENPRGPRESET_FB;
        InOutArray<AnalogOutput> AUXPREVPRESET_FB;
        InOutArray<AnalogOutput> AUXPROGRAMPRESET_FB;
        InOutArray<AnalogOutput> PRESETSCREENWIDTH_FB;
        InOutArray<AnalogOutput> PRESET_SCREENHEIGHT_FB;
        InOutArray<StringOutput> LABEL_FB;
        /// <summary>
        /// Per-screen and per-aux T-bar mapping. Each holds 25 entries so numbers 1..24 can index
        /// it directly. An entry records which layer letter currently acts as PREVIEW and which as
        /// PROGRAM, and only TBARSTATECALLBACK sets these.
        /// </summary>
        STTBAR [] SCREENTBARPOSITIONLIST;
        STTBAR [] AUXTBARPOSITIONLIST;
        /// <summary>
        /// Created in LogosSplusInitialize and handed to the base NVRAM property; the structure
        /// declares no fields.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Formats "AnalogwayScreenPreset: MSG1 MSG2" into a 256-character ASCII buffer and writes
        /// it to the trace console only, unlike WARN and ERR.
        /// </summary>
        private void LOG ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString LOGSTRING;
            LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            
            __context__.SourceCodeLine = 122;
            MakeString ( LOGSTRING , "{0}: {1} {2}", "AnalogwayScreenPreset" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 123;
            Trace( "{0}\r\n", LOGSTRING ) ; 
            
            }
            
        
        /// <summary>
        /// Same format as LOG with a -WARN tag. It also passes the text to the library's
        /// displayMessage before tracing it, so the message reaches both outputs. TBARSTATECALLBACK
        /// uses it for a zero index.
        /// </summary>
        private void WARN ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString LOGSTRING;
            LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            
            __context__.SourceCodeLine = 128;
            MakeString ( LOGSTRING , "{0}-WARN: {1} {2}", "AnalogwayScreenPreset" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 129;
            libAnalogway . AnalogwayInterface . displayMessage ( LOGSTRING.ToString() ) ; 
            __context__.SourceCodeLine = 130;
            Trace( "{0}\r\n", LOGSTRING ) ; 
            
            }
            
        
        /// <summary>
        /// Same as WARN with an -ERROR tag. The apply functions call it when they reject a preset
        /// number, and then return without sending anything.
        /// </summary>
        private void ERR ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString LOGSTRING;
            LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            
            __context__.SourceCodeLine = 135;
            MakeString ( LOGSTRING , "{0}-ERROR: {1} {2}", "AnalogwayScreenPreset" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 136;
            libAnalogway . AnalogwayInterface . displayMessage ( LOGSTRING.ToString() ) ; 
            __context__.SourceCodeLine = 137;
            Trace( "{0}\r\n", LOGSTRING ) ; 
            
            }
            
        
        /// <summary>
        /// Every outgoing request in this module passes through here. The short Delay after each
        /// send spaces out bursts, such as the 320 requests a refresh issues, rather than handing
        /// them to the library back to back.
        /// </summary>
        private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            
            libAnalogway . AnalogwayInterface . send ( TOSEND . ToString() ) ; 
            __context__.SourceCodeLine = 144;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Handles load xRequest replies. Its dataElts follow the template's placeholders: 0 is the
        /// slot number, 1 is the screen or aux item such as S3 or A3, and 2 is the layer name. For
        /// example, slot 12, S3, PREVIEW writes 12 to SCREENPREVPRESET_FB[3].
        /// </summary>
        public void PRESETCALLEDCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            ushort ISSCREEN = 0;
            
            CrestronString RECALLED;
            RECALLED  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 32 ), this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 153;
                // Replies with fewer than two elements are ignored entirely, so no feedback
                // changes for them.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( RESP.count >= 2 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 155;
                    // Atoi keeps only the digits, so S3 or A3 both give 3. Despite its name,
                    // ISSCREEN holds this screen or aux number and is used only as the output
                    // index; the screen-or-aux choice is made below by searching the same element
                    // for S.
                    ISSCREEN = (ushort) ( Functions.Atoi( RESP.dataElts[ 1] ) ) ; 
                    __context__.SourceCodeLine = 156;
                    // The slot text is kept as a string and converted with Atoi when it is
                    // written, so each branch below writes the same number.
                    RECALLED = ( CrestronString ) RESP . dataElts [ 0 ] . ToString ( ) ; 
                    __context__.SourceCodeLine = 157;
                    // Find returns the 1-based position of the match or 0. Any layer text
                    // containing PREVIEW goes to the preview outputs, and everything else,
                    // including PROGRAM, goes to the program outputs.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP.dataElts[ 2 ] ))  ) ) 
                        {
                        __context__.SourceCodeLine = 159;
                        // An S anywhere in the item selects the 24-element screen arrays; any
                        // other item is treated as an aux and written to the 20-element aux
                        // arrays.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "S" , RESP.dataElts[ 1 ] ))  ) ) 
                            {
                            __context__.SourceCodeLine = 160;
                            SCREENPREVPRESET_FB [ ISSCREEN ]  .Value = (ushort) ( Functions.Atoi( RECALLED ) ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 162;
                            AUXPREVPRESET_FB [ ISSCREEN ]  .Value = (ushort) ( Functions.Atoi( RECALLED ) ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 166;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "S" , RESP.dataElts[ 1 ] ))  ) ) 
                            {
                            __context__.SourceCodeLine = 167;
                            SCREENPRGPRESET_FB [ ISSCREEN ]  .Value = (ushort) ( Functions.Atoi( RECALLED ) ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 169;
                            AUXPROGRAMPRESET_FB [ ISSCREEN ]  .Value = (ushort) ( Functions.Atoi( RECALLED ) ) ; 
                            }
                        
                        }
                    
                    }
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles isNotModified replies. Element 0 is the screen or aux item, and element 1 is the
        /// layer letter A or B. The result becomes a modified flag on the preview or program output
        /// of that screen or aux.
        /// </summary>
        public void PRESETMODIFICATIONCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            ushort INDEX = 0;
            
            ushort VALUE = 0;
            
            ushort ISSCREEN = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 179;
                // The screen/aux flag is taken from the first path element, for example "S4" or
                // "A2". The preview/program choice is made by matching the layer letter in the
                // second element against the current T-bar mapping of that screen or aux.
                ISSCREEN = (ushort) ( Functions.Find( "S" , RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 181;
                // VALUE is what isValueFalse returns for the reply text. It is copied unchanged to
                // whichever modified flag is chosen below.
                VALUE = (ushort) ( libAnalogway.AnalogwayInterface.isValueFalse( RESP . value . ToString ( ) )  ) ; 
                __context__.SourceCodeLine = 183;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( RESP.count >= 2 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 185;
                    // Digits of the item only, so A2 gives 2 and S14 gives 14. This is the same
                    // number used to index both the T-bar list and the output array.
                    INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    __context__.SourceCodeLine = 186;
                    // Worked case: S4 with its T-bar AT_UP has PREVIEW "A" and PROGRAM "B". A
                    // reply for layer A lands on SCREENPREVIEWPRESETMODIFIED_FB[4], and one for
                    // layer B lands on the program flag. A letter matching neither entry changes
                    // nothing.
                    if ( Functions.TestForTrue  ( ( Functions.Find( ( ISSCREEN != 0 ? SCREENTBARPOSITIONLIST : AUXTBARPOSITIONLIST ) [ INDEX ] . PREVIEW , RESP.dataElts[ 1 ] ))  ) ) 
                        {
                        __context__.SourceCodeLine = 189;
                        if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                            {
                            __context__.SourceCodeLine = 190;
                            SCREENPREVIEWPRESETMODIFIED_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 192;
                            AUXPREVIEWPRESETMODIFIED_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 194;
                        if ( Functions.TestForTrue  ( ( Functions.Find( ( ISSCREEN != 0 ? SCREENTBARPOSITIONLIST : AUXTBARPOSITIONLIST ) [ INDEX ] . PROGRAM , RESP.dataElts[ 1 ] ))  ) ) 
                            {
                            __context__.SourceCodeLine = 197;
                            if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                                {
                                __context__.SourceCodeLine = 198;
                                SCREENPROGRAMPRESETMODIFIED_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 200;
                                AUXPROGRAMPRESETMODIFIED_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles isValid replies for the preset bank. Element 0 is the slot number, 1..100 when
        /// the reply answers REFRESHINFOSFN's loop.
        /// </summary>
        public void ISVALIDCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            ushort INDEX = 0;
            
            CrestronString LOCATION;
            LOCATION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 208;
                INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 209;
                // This flag is also the gate APPLYRECALLPRESET checks, so recalls to a slot are
                // refused until a reply here has marked it valid.
                AVAILABLE_FB [ INDEX ]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP . value . ToString ( ) )  ) ; 
                __context__.SourceCodeLine = 210;
                // Only valid slots trigger the three follow-up gets for label, width and height,
                // whose replies return through LABELCALLBACK, WIDTHCALLBACK and HEIGHTCALLBACK. An
                // invalid slot keeps whatever label and size were last reported for it.
                if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ INDEX ] .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 213;
                    // {0:d} writes the slot in decimal. The one LOCATION buffer is overwritten
                    // before each of the three sends, so the order of build then send must stay
                    // paired.
                    MakeString ( LOCATION , "DeviceObject/presetBank/$bank/@items/{0:d}/control/@props/label", (int)INDEX) ; 
                    __context__.SourceCodeLine = 214;
                    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                    __context__.SourceCodeLine = 216;
                    MakeString ( LOCATION , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/screenWidth", (int)INDEX) ; 
                    __context__.SourceCodeLine = 217;
                    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                    __context__.SourceCodeLine = 219;
                    MakeString ( LOCATION , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/screenHeight", (int)INDEX) ; 
                    __context__.SourceCodeLine = 220;
                    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                    }
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Writes the label text extracted from the reply value into LABEL_FB at the slot number
        /// parsed from element 0. The cast exposes the string output's UpdateValue.
        /// </summary>
        public void LABELCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 225;
                ((CrestronString)LABEL_FB[ Functions.Atoi( RESP.dataElts[ 0] ) ]) . UpdateValue ( libAnalogway . AnalogwayInterface . extractValueString ( RESP.value . ToString() )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// The slot comes from element 0, and the width is Atoi of the raw reply value cast to
        /// ushort, so only the digit run is used.
        /// </summary>
        public void WIDTHCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 229;
                PRESETSCREENWIDTH_FB [ Functions.Atoi( RESP.dataElts[ 0] ) ]  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Mirrors WIDTHCALLBACK for the height property, writing the digit run of the reply into
        /// PRESET_SCREENHEIGHT_FB at the slot parsed from element 0.
        /// </summary>
        public void HEIGHTCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 233;
                PRESET_SCREENHEIGHT_FB [ Functions.Atoi( RESP.dataElts[ 0] ) ]  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles isLoading replies. The slot, screen and layer elements are ignored, so the one
        /// RECALLING_FB flag is shared by every load and reflects whichever isLoading reply arrived
        /// last.
        /// </summary>
        public void RECALLINGCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 237;
                RECALLING_FB .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP . value . ToString ( ) )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles transition replies for a screen-group item such as S5 or A5. It records which
        /// layer letter currently serves as preview and which as program, and the id and
        /// modification handlers depend on that.
        /// </summary>
        public void TBARSTATECALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            ushort INDEX = 0;
            
            ushort ISSCREEN = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 243;
                INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 244;
                ISSCREEN = (ushort) ( Functions.Find( "S" , RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 245;
                // An item without digits parses to 0, and entry 0 of the lists is never used, so
                // the reply is reported through WARN and dropped.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( INDEX == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 247;
                    WARN (  __context__ , "Tbar state index is 0", "") ; 
                    __context__.SourceCodeLine = 248;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 250;
                // Worked case: S5 with AT_UP sets SCREENTBARPOSITIONLIST[5] to PREVIEW "A" and
                // PROGRAM "B", while AT_DOWN swaps them. Find is a substring test, so the state
                // may appear anywhere in the value text; any other value leaves the entry as it
                // was.
                if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                    {
                    __context__.SourceCodeLine = 252;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 254;
                        SCREENTBARPOSITIONLIST [ INDEX] . PREVIEW  = ( CrestronString ) "B" ; 
                        __context__.SourceCodeLine = 255;
                        SCREENTBARPOSITIONLIST [ INDEX] . PROGRAM  = ( CrestronString ) "A" ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 257;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 259;
                            SCREENTBARPOSITIONLIST [ INDEX] . PREVIEW  = ( CrestronString ) "A" ; 
                            __context__.SourceCodeLine = 260;
                            SCREENTBARPOSITIONLIST [ INDEX] . PROGRAM  = ( CrestronString ) "B" ; 
                            }
                        
                        }
                    
                    }
                
                else 
                    {
                    // Aux items take the same AT_DOWN and AT_UP letter mapping as screens, stored
                    // in AUXTBARPOSITIONLIST at the aux number.
                    __context__.SourceCodeLine = 265;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 267;
                        AUXTBARPOSITIONLIST [ INDEX] . PREVIEW  = ( CrestronString ) "B" ; 
                        __context__.SourceCodeLine = 268;
                        AUXTBARPOSITIONLIST [ INDEX] . PROGRAM  = ( CrestronString ) "A" ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 270;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 272;
                            AUXTBARPOSITIONLIST [ INDEX] . PREVIEW  = ( CrestronString ) "A" ; 
                            __context__.SourceCodeLine = 273;
                            AUXTBARPOSITIONLIST [ INDEX] . PROGRAM  = ( CrestronString ) "B" ; 
                            }
                        
                        }
                    
                    }
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles presetId id replies. Element 0 is the screen or aux item and element 1 is the
        /// layer letter, and the value is the preset number now on that layer. The layer is routed
        /// to preview or program through the T-bar mapping.
        /// </summary>
        public void LASTPRESETCALLEDCALLBACK ( libAnalogway.ResponseStruct RESP )
            { 
            ushort INDEX = 0;
            
            ushort ISSCREEN = 0;
            
            ushort ISPREVIEW = 0;
            
            ushort VALUE = 0;
            
            CrestronString RECALLED;
            RECALLED  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 32 ), this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 285;
                RECALLED = ( CrestronString ) RESP . dataElts [ 0 ] . ToString ( ) ; 
                __context__.SourceCodeLine = 286;
                INDEX = (ushort) ( Functions.Atoi( RECALLED ) ) ; 
                __context__.SourceCodeLine = 287;
                ISSCREEN = (ushort) ( Functions.Find( "S" , RECALLED ) ) ; 
                __context__.SourceCodeLine = 288;
                // The signed value from the library is cast to ushort and written unchanged as the
                // preset-number feedback.
                VALUE = (ushort) ( libAnalogway.AnalogwayInterface.getSignedValueFromString( RESP . value . ToString ( ) )  ) ; 
                __context__.SourceCodeLine = 289;
                if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                    {
                    __context__.SourceCodeLine = 291;
                    // Worked case: S2 layer B while S2's T-bar is AT_DOWN (PREVIEW "B") writes to
                    // SCREENPREVPRESET_FB[2], and layer A writes to SCREENPRGPRESET_FB[2]. Unlike
                    // PRESETMODIFICATIONCALLBACK, any layer that does not match PREVIEW goes to
                    // program without checking the PROGRAM letter.
                    ISPREVIEW = (ushort) ( Functions.Find( SCREENTBARPOSITIONLIST[ INDEX ] .PREVIEW , RESP.dataElts[ 1 ] ) ) ; 
                    __context__.SourceCodeLine = 292;
                    if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                        {
                        __context__.SourceCodeLine = 293;
                        SCREENPREVPRESET_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 295;
                        SCREENPRGPRESET_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 299;
                    // The aux branch routes by AUXTBARPOSITIONLIST the same way, writing
                    // AUXPREVPRESET_FB or AUXPROGRAMPRESET_FB at the aux number.
                    ISPREVIEW = (ushort) ( Functions.Find( AUXTBARPOSITIONLIST[ INDEX ] .PREVIEW , RESP.dataElts[ 1 ] ) ) ; 
                    __context__.SourceCodeLine = 300;
                    if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                        {
                        __context__.SourceCodeLine = 301;
                        AUXPREVPRESET_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 303;
                        AUXPROGRAMPRESET_FB [ INDEX ]  .Value = (ushort) ( VALUE  ) ; 
                        }
                    
                    }
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        
        /// <summary>
        /// Builds and sends a load request. ISSCREEN 1 gives an S item and 0 gives an A item.
        /// SCREENINDEX is the 1-based element of the command array, and LOCATION is the layer name
        /// PREVIEW or PROGRAM passed by the input handlers.
        /// </summary>
        private void APPLYRECALLPRESET (  SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
            { 
            CrestronString COMMAND;
            CrestronString SIDE;
            COMMAND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            SIDE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 32 ), this );
            
            
            __context__.SourceCodeLine = 312;
            // Because the left test of || is checked first, AVAILABLE_FB is never indexed past its
            // 100 elements. A slot not yet reported valid by ISVALIDCALLBACK is refused, so
            // recalls work only after a refresh has filled the flags.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (PRESETINDEX > 100) || (AVAILABLE_FB[ PRESETINDEX ] .Value == 0))  ) ) ) 
                {
                __context__.SourceCodeLine = 314;
                ERR (  __context__ , "Preset is not available", "") ; 
                __context__.SourceCodeLine = 315;
                return ; 
                }
            
            __context__.SourceCodeLine = 317;
            if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                {
                __context__.SourceCodeLine = 318;
                SIDE  .UpdateValue ( "S" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 320;
                SIDE  .UpdateValue ( "A" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
                }
            
            __context__.SourceCodeLine = 321;
            // Worked case: screen 3, slot 12, PREVIEW produces a replace on
            // DeviceObject/presetBank/control/load/$slot/@items/12/$screen/@items/S3/$preset/@items/PREVIEW/@props/xRequest
            // with value true.
            COMMAND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/$screen/@items/" + SIDE + "/$preset/@items/" + LOCATION + "/@props/xRequest\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 322;
            SENDTODEVICE (  __context__ , COMMAND ) ; 
            
            }
            
        
        /// <summary>
        /// Builds and sends a save request with the same arguments as APPLYRECALLPRESET. Only the
        /// upper bound is checked; AVAILABLE_FB is not consulted, so a slot can be written whether
        /// or not it is currently valid.
        /// </summary>
        private void APPLYSAVEPRESET (  SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
            { 
            CrestronString COMMAND;
            CrestronString SIDE;
            COMMAND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            SIDE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 32 ), this );
            
            
            __context__.SourceCodeLine = 328;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETINDEX > 100) )  ) ) 
                {
                __context__.SourceCodeLine = 330;
                ERR (  __context__ , "Preset is not available", "") ; 
                __context__.SourceCodeLine = 331;
                return ; 
                }
            
            __context__.SourceCodeLine = 333;
            if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
                {
                __context__.SourceCodeLine = 334;
                SIDE  .UpdateValue ( "S" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 336;
                SIDE  .UpdateValue ( "A" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
                }
            
            __context__.SourceCodeLine = 337;
            // The save path orders its parts screen, layer, then slot, unlike the load path. For
            // example, aux 2, slot 7, PROGRAM gives
            // .../save/$screen/@items/A2/$preset/@items/PROGRAM/$slot/@items/7/@props/xRequest.
            // This first write sets the request to false.
            COMMAND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/save/$screen/@items/" + SIDE + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":false}"  ) ; 
            __context__.SourceCodeLine = 338;
            SENDTODEVICE (  __context__ , COMMAND ) ; 
            __context__.SourceCodeLine = 339;
            // The second write sets the same request property to true, with SENDTODEVICE's pause
            // between the two, so the property is cleared before it is set.
            COMMAND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/save/$screen/@items/" + SIDE + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 340;
            SENDTODEVICE (  __context__ , COMMAND ) ; 
            
            }
            
        /// <summary>
        /// Issues get requests only. The values come back later through the registered reply
        /// handlers, so the feedback updates as replies arrive rather than when this returns.
        /// </summary>
        private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            CrestronString LOCATION;
            LOCATION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            __context__.SourceCodeLine = 347;
            // Slots 1..100 inclusive, with one isValid request each. Every slot reported valid
            // causes three more gets in ISVALIDCALLBACK.
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)100; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 349;
                MakeString ( LOCATION , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/isValid", (int)I) ; 
                __context__.SourceCodeLine = 350;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 347;
                } 
            
            __context__.SourceCodeLine = 352;
            // Screens S1..S24 get five requests each. The transition comes first for each screen
            // because the id and isNotModified handlers route layer A and B by the T-bar letters
            // that the transition reply sets.
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)24; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 354;
                LOCATION  .UpdateValue ( "DeviceObject/$screenGroup/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/status/@props/transition"  ) ; 
                __context__.SourceCodeLine = 355;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 356;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/presetId/status/@props/id"  ) ; 
                __context__.SourceCodeLine = 357;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 358;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/presetId/status/@props/id"  ) ; 
                __context__.SourceCodeLine = 359;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 360;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/presetId/status/@props/isNotModified"  ) ; 
                __context__.SourceCodeLine = 361;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 362;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/presetId/status/@props/isNotModified"  ) ; 
                __context__.SourceCodeLine = 363;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 352;
                } 
            
            __context__.SourceCodeLine = 365;
            // Aux items A1..A20 get the same five requests. The poll sends 100 + 24×5 + 20×5 = 320
            // requests in total, plus three per valid slot.
            ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__3 = (ushort)20; 
            int __FN_FORSTEP_VAL__3 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                { 
                __context__.SourceCodeLine = 367;
                LOCATION  .UpdateValue ( "DeviceObject/$screenGroup/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/status/@props/transition"  ) ; 
                __context__.SourceCodeLine = 368;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 369;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/presetId/status/@props/id"  ) ; 
                __context__.SourceCodeLine = 370;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 371;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/presetId/status/@props/id"  ) ; 
                __context__.SourceCodeLine = 372;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 373;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/presetId/status/@props/isNotModified"  ) ; 
                __context__.SourceCodeLine = 374;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 375;
                LOCATION  .UpdateValue ( "DeviceObject/$screen/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/presetId/status/@props/isNotModified"  ) ; 
                __context__.SourceCodeLine = 376;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( LOCATION.ToString() ) ) ; 
                __context__.SourceCodeLine = 365;
                } 
            
            
            }
            
        /// <summary>
        /// Entry point given to the library as retrieveInfoFn. It sets up a delegate-thread context
        /// and then runs the same poll as the REFRESHINFOS input.
        /// </summary>
        public void REFRESHINFOSCALLBACK () 
            { 
                try
                {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 379;
                REFRESHINFOSFN (  __context__  ) ; 
                }
                
                finally { ObjectFinallyHandler(); }
            
            }
        /// <summary>
        /// Runs on the rising edge of REFRESHINFOS. Exceptions go to ObjectCatchHandler, and the
        /// finally block always completes the event.
        /// </summary>
        private object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 385;
                REFRESHINFOSFN (  __context__  ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// Each push toggles save mode. A second push before any preset command cancels it without
        /// saving.
        /// </summary>
        private object SAVEPRESET_CMD_OnPush_1 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 389;
                SAVINGMODE_FB .Value = (ushort) ( Functions.Not( SAVINGMODE_FB .Value ) ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// INDEX is the 1-based element that changed, which is the screen number. In save mode the
        /// flag is cleared first, so the mode covers exactly one command, and then the input's slot
        /// number is saved to that screen's preview. Otherwise the slot is recalled.
        /// </summary>
        private object SCREENPREVPRESET_CMD_OnChange_2 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 394;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 395;
                if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 397;
                    SAVINGMODE_FB .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 398;
                    APPLYSAVEPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), SCREENPREVPRESET_CMD[ INDEX ].UshortValue, "PREVIEW") ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 401;
                    APPLYRECALLPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), SCREENPREVPRESET_CMD[ INDEX ].UshortValue, "PREVIEW") ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// Same flow for screen program commands: save when save mode is armed, otherwise recall,
        /// with layer PROGRAM.
        /// </summary>
        private object SCREENPRGPRESET_CMD_OnChange_3 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 406;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 407;
                if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 409;
                    SAVINGMODE_FB .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 410;
                    APPLYSAVEPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), SCREENPRGPRESET_CMD[ INDEX ].UshortValue, "PROGRAM") ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 413;
                    APPLYRECALLPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), SCREENPRGPRESET_CMD[ INDEX ].UshortValue, "PROGRAM") ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// Same flow for aux preview commands. ISSCREEN 0 makes the apply functions build an A item
        /// from the aux number.
        /// </summary>
        private object AUXPREVPRESET_CMD_OnChange_4 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 418;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 419;
                if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 421;
                    SAVINGMODE_FB .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 422;
                    APPLYSAVEPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), AUXPREVPRESET_CMD[ INDEX ].UshortValue, "PREVIEW") ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 425;
                    APPLYRECALLPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), AUXPREVPRESET_CMD[ INDEX ].UshortValue, "PREVIEW") ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// Same flow for aux program commands, using ISSCREEN 0 and layer PROGRAM.
        /// </summary>
        private object AUXPRGPRESET_CMD_OnChange_5 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 430;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 431;
                if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 433;
                    SAVINGMODE_FB .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 434;
                    APPLYSAVEPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), AUXPRGPRESET_CMD[ INDEX ].UshortValue, "PROGRAM") ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 437;
                    APPLYRECALLPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), AUXPRGPRESET_CMD[ INDEX ].UshortValue, "PROGRAM") ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
        /// <summary>
        /// Runs once at start. It builds one CallbackRegister named AnalogwayScreenPreset and waits
        /// for initialization. It then adds each path template followed by its handler, sets the
        /// refresh hook and registers the whole set with the library.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            CrestronString LOCATION;
            LOCATION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , (ushort)( 256 ), this );
            
            libAnalogway.parser.CallbackRegister callbackReg = new libAnalogway.parser.CallbackRegister();
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 448;
                callbackReg . name = "AnalogwayScreenPreset" ; 
                __context__.SourceCodeLine = 449;
                // Every template and handler is attached only after this returns, so no reply
                // handler is handed to the library before the module's initialization completes.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 453;
                // The template text includes the surrounding double quotes. Each _?_VAL_!_ marks a
                // variable path element, and the handler reads these in order as dataElts; here
                // they are slot, screen and layer for PRESETCALLEDCALLBACK.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/control/load/$slot/@items/_?_VAL_!_/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/xRequest\""  ) ; 
                __context__.SourceCodeLine = 454;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 455;
                // Each parserFn assignment directly follows its template. The handler's dataElts
                // indexing must match the placeholders of the template just added, so a template
                // and its handler should be kept together when editing.
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( PRESETCALLEDCALLBACK ) ; 
                __context__.SourceCodeLine = 457;
                // Two placeholders: the screen or aux item and the layer letter, matching
                // PRESETMODIFICATIONCALLBACK's elements 0 and 1.
                LOCATION  .UpdateValue ( "\"DeviceObject/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/presetId/status/@props/isNotModified\""  ) ; 
                __context__.SourceCodeLine = 458;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 459;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( PRESETMODIFICATIONCALLBACK ) ; 
                __context__.SourceCodeLine = 461;
                // One placeholder, the bank slot. ISVALIDCALLBACK reads it as element 0.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/isValid\""  ) ; 
                __context__.SourceCodeLine = 462;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 463;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( ISVALIDCALLBACK ) ; 
                __context__.SourceCodeLine = 465;
                // One placeholder, the bank slot. LABELCALLBACK uses it as the LABEL_FB element.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/control/@props/label\""  ) ; 
                __context__.SourceCodeLine = 466;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 467;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( LABELCALLBACK ) ; 
                __context__.SourceCodeLine = 469;
                // One placeholder, the bank slot. WIDTHCALLBACK uses it to index
                // PRESETSCREENWIDTH_FB.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/screenWidth\""  ) ; 
                __context__.SourceCodeLine = 470;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 471;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( WIDTHCALLBACK ) ; 
                __context__.SourceCodeLine = 473;
                // One placeholder, the bank slot. HEIGHTCALLBACK uses it to index
                // PRESET_SCREENHEIGHT_FB.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/screenHeight\""  ) ; 
                __context__.SourceCodeLine = 474;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 475;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( HEIGHTCALLBACK ) ; 
                __context__.SourceCodeLine = 477;
                // Same three placeholders as the load xRequest template, but RECALLINGCALLBACK
                // reads only the reply value.
                LOCATION  .UpdateValue ( "\"DeviceObject/presetBank/control/load/$slot/@items/_?_VAL_!_/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isLoading\""  ) ; 
                __context__.SourceCodeLine = 478;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 479;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( RECALLINGCALLBACK ) ; 
                __context__.SourceCodeLine = 481;
                // One placeholder, the S or A screen-group item that TBARSTATECALLBACK parses for
                // both index and kind.
                LOCATION  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
                __context__.SourceCodeLine = 482;
                callbackReg . addParserTemplate ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 483;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( TBARSTATECALLBACK ) ; 
                __context__.SourceCodeLine = 487;
                // The only template added through addParserTemplateNoRegister instead of
                // addParserTemplate. Its handler, LASTPRESETCALLEDCALLBACK, is assigned right
                // after as with the others.
                LOCATION  .UpdateValue ( "\"DeviceObject/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/presetId/status/@props/id\""  ) ; 
                __context__.SourceCodeLine = 488;
                callbackReg . addParserTemplateNoRegister ( LOCATION.ToString() ) ; 
                __context__.SourceCodeLine = 489;
                callbackReg . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( LASTPRESETCALLEDCALLBACK ) ; 
                __context__.SourceCodeLine = 492;
                // Lets the library start the same poll that REFRESHINFOS starts, through
                // REFRESHINFOSCALLBACK.
                callbackReg . retrieveInfoFn = new libAnalogway.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK  ); 
                __context__.SourceCodeLine = 493;
                // Done last, after every template, handler and the refresh hook are set on the
                // register.
                libAnalogway . AnalogwayInterface . addFunctionRegister ( callbackReg ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Creates the T-bar structures and every join object, adds each join to the base lists
        /// under its join number, and attaches the input handlers. Each InOutArray is 1-based, and
        /// its element i+1 gets join base+i.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // 25 entries, 0..24, so screens 1..24 index directly. Entry 0 is never written because
            // TBARSTATECALLBACK rejects index 0.
            SCREENTBARPOSITIONLIST  = new STTBAR[ 25 ];
            for( uint i = 0; i < 25; i++ )
            {
                SCREENTBARPOSITIONLIST [i] = new STTBAR( this, true );
                SCREENTBARPOSITIONLIST [i].PopulateCustomAttributeList( false );
                
            }
            
            // Also 25 entries, although aux numbers only reach 20; entry 0 is likewise left
            // unused.
            AUXTBARPOSITIONLIST  = new STTBAR[ 25 ];
            for( uint i = 0; i < 25; i++ )
            {
                AUXTBARPOSITIONLIST [i] = new STTBAR( this, true );
                AUXTBARPOSITIONLIST [i].PopulateCustomAttributeList( false );
                
            }
            
            
            REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            SAVEPRESET_CMD = new Crestron.Logos.SplusObjects.DigitalInput( SAVEPRESET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SAVEPRESET_CMD__DigitalInput__, SAVEPRESET_CMD );
            
            BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            RECALLING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RECALLING_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( RECALLING_FB__DigitalOutput__, RECALLING_FB );
            
            SAVINGMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SAVINGMODE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( SAVINGMODE_FB__DigitalOutput__, SAVINGMODE_FB );
            
            // For example, element 1 is digital output 3 and element 100 is digital output 102.
            AVAILABLE_FB = new InOutArray<DigitalOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                AVAILABLE_FB[i+1] = new DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
            }
            
            SCREENPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVIEWPRESETMODIFIED_FB[i+1] = new DigitalOutput( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPREVIEWPRESETMODIFIED_FB[i+1] );
            }
            
            SCREENPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPROGRAMPRESETMODIFIED_FB[i+1] = new DigitalOutput( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPROGRAMPRESETMODIFIED_FB[i+1] );
            }
            
            AUXPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVIEWPRESETMODIFIED_FB[i+1] = new DigitalOutput( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPREVIEWPRESETMODIFIED_FB[i+1] );
            }
            
            AUXPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPROGRAMPRESETMODIFIED_FB[i+1] = new DigitalOutput( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPROGRAMPRESETMODIFIED_FB[i+1] );
            }
            
            // Screen 1's preview command is analog input 0 and screen 24's is input 23. The second
            // constructor argument is the array's base join.
            SCREENPREVPRESET_CMD = new InOutArray<AnalogInput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVPRESET_CMD[i+1] = new AnalogInput( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD[i+1] );
            }
            
            SCREENPRGPRESET_CMD = new InOutArray<AnalogInput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPRGPRESET_CMD[i+1] = new AnalogInput( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD[i+1] );
            }
            
            AUXPREVPRESET_CMD = new InOutArray<AnalogInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVPRESET_CMD[i+1] = new AnalogInput( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD[i+1] );
            }
            
            AUXPRGPRESET_CMD = new InOutArray<AnalogInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPRGPRESET_CMD[i+1] = new AnalogInput( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD[i+1] );
            }
            
            SCREENPREVPRESET_FB = new InOutArray<AnalogOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVPRESET_FB[i+1] = new AnalogOutput( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, SCREENPREVPRESET_FB[i+1] );
            }
            
            SCREENPRGPRESET_FB = new InOutArray<AnalogOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPRGPRESET_FB[i+1] = new AnalogOutput( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, SCREENPRGPRESET_FB[i+1] );
            }
            
            AUXPREVPRESET_FB = new InOutArray<AnalogOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVPRESET_FB[i+1] = new AnalogOutput( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, AUXPREVPRESET_FB[i+1] );
            }
            
            AUXPROGRAMPRESET_FB = new InOutArray<AnalogOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPROGRAMPRESET_FB[i+1] = new AnalogOutput( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, AUXPROGRAMPRESET_FB[i+1] );
            }
            
            // Slot 1's width is analog output 88 and slot 100's is 187. The height block follows
            // directly from 188.
            PRESETSCREENWIDTH_FB = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                PRESETSCREENWIDTH_FB[i+1] = new AnalogOutput( PRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, PRESETSCREENWIDTH_FB[i+1] );
            }
            
            PRESET_SCREENHEIGHT_FB = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                PRESET_SCREENHEIGHT_FB[i+1] = new AnalogOutput( PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, PRESET_SCREENHEIGHT_FB[i+1] );
            }
            
            // Slot 1's label is string output 288 and slot 100's is 387.
            LABEL_FB = new InOutArray<StringOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                LABEL_FB[i+1] = new StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
            }
            
            
            // The digital inputs react to pushes only. Every element of an analog array shares one
            // handler, which finds its element with GetLastModifiedArrayIndex.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0 , false ) );
            SAVEPRESET_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPRESET_CMD_OnPush_1 , false ) );
            for( uint i = 0; i < 24; i++ )
                SCREENPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPREVPRESET_CMD_OnChange_2 , false ) );
                
            for( uint i = 0; i < 24; i++ )
                SCREENPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPRGPRESET_CMD_OnChange_3 , false ) );
                
            for( uint i = 0; i < 20; i++ )
                AUXPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPREVPRESET_CMD_OnChange_4 , false ) );
                
            for( uint i = 0; i < 20; i++ )
                AUXPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPRGPRESET_CMD_OnChange_5 , false ) );
                
            // The NVRAM structure declares no fields, so nothing is kept here across restarts.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and encoding to the base; all setup happens in
        /// LogosSplusInitialize and FunctionMain.
        /// </summary>
        public UserModuleClass_LIVEPREMIER_SCREENPRESETS_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
        /// </summary>
        public int IsNull ( object obj ) { return (obj == null) ? 1 : 0; }
        
        /// <summary>
        /// NVRAM structure with no members, attached to the module in LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        };
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    }
}
