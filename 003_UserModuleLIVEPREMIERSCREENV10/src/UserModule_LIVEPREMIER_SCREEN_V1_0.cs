/*
 * Controls one screen of the device behind libAnalogway, chosen by the SCREENNAME parameter. Panel
 * inputs become JSON replace commands sent through AnalogwayInterface.send. Device replies come
 * back through callbacks that FunctionMain registers against path templates, and those callbacks
 * update the module's outputs. The T-bar transition state decides which preset letter, A or B, is
 * preview and which is program, and most preset-specific requests and replies are routed through
 * PREVIEWPOSITION and PROGRAMPOSITION. Layer geometry reported by the device is cached in
 * POSDIMLIST so size commands can keep a layer's edge fixed and left/top feedback can be rebuilt.
 * Named S+ waits debounce layer-count changes, position recalculation and the update trigger sent
 * after edits.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.SimplSharpPro;                       	// For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.DeviceSupport;         	// For Generic Device Support
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Amib.Threading;
using libAnalogway.json.layers;
using libAnalogway;
using libAnalogway.json.screens;

namespace UserModule_LIVEPREMIER_SCREEN_V1_0
{
    /// <summary>
    /// Module object for one screen. Every device path it builds and every reply template it
    /// registers embeds SCREENNAME. All traffic goes through static AnalogwayInterface methods, so
    /// every instance uses the same static entry points.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_SCREEN_V1_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input join numbers. Each 48-wide array fills a contiguous block starting at its
        /// constant. ENABLEPREVBORDER_CMD takes 2..49, so DISABLEPREVBORDER_CMD starts at 50, and
        /// the blocks continue in steps of 48 up to the two single copy-screen-mode joins at 194
        /// and 195. Resizing an array means shifting every constant after it.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint TAKE_CMD__DigitalInput__ = 1;
        const uint ENABLEPREVBORDER_CMD__DigitalInput__ = 2;
        const uint DISABLEPREVBORDER_CMD__DigitalInput__ = 50;
        const uint ENABLEPROGBORDER_CMD__DigitalInput__ = 98;
        const uint DISABLEPROGBORDER_CMD__DigitalInput__ = 146;
        const uint ENABLECOPYSCREENMODE_CMD__DigitalInput__ = 194;
        const uint DISABLECOPYSCREENMODE_CMD__DigitalInput__ = 195;
        /// <summary>
        /// Analog and serial inputs share one join numbering. PRVNATIVESOURCE_CMD is a single join
        /// at 0, and each per-layer array takes 48 joins: PRVSOURCE_CMD is 1..48, PRVWIDTH_CMD is
        /// 49..96, and so on. PRGNATIVESOURCE_CMD is the single join at 241, and the string array
        /// BORDERCOLOR_CMD takes 482..529.
        /// </summary>
        const uint PRVNATIVESOURCE_CMD__AnalogSerialInput__ = 0;
        const uint PRVSOURCE_CMD__AnalogSerialInput__ = 1;
        const uint PRVWIDTH_CMD__AnalogSerialInput__ = 49;
        const uint PRVHEIGHT_CMD__AnalogSerialInput__ = 97;
        const uint PRVTOP_CMD__AnalogSerialInput__ = 145;
        const uint PRVLEFT_CMD__AnalogSerialInput__ = 193;
        const uint PRGNATIVESOURCE_CMD__AnalogSerialInput__ = 241;
        const uint PRGSOURCE_CMD__AnalogSerialInput__ = 242;
        const uint PRGWIDTH_CMD__AnalogSerialInput__ = 290;
        const uint PRGHEIGHT_CMD__AnalogSerialInput__ = 338;
        const uint PRGTOP_CMD__AnalogSerialInput__ = 386;
        const uint PRGLEFT_CMD__AnalogSerialInput__ = 434;
        const uint BORDERCOLOR_CMD__AnalogSerialInput__ = 482;
        /// <summary>
        /// Digital output joins. Three single joins sit at 0..2, then four 48-wide per-layer arrays
        /// cover 3..194, and copy-screen-mode feedback is at 195.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint TAKE_FB__DigitalOutput__ = 1;
        const uint IS_AVAILABLE_FB__DigitalOutput__ = 2;
        const uint PREVBORDERENABLED_FB__DigitalOutput__ = 3;
        const uint PROGBORDERENABLED_FB__DigitalOutput__ = 51;
        const uint PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 99;
        const uint PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 147;
        const uint COPYSCREENMODEENABLED_FB__DigitalOutput__ = 195;
        /// <summary>
        /// Analog and serial output joins. Screen width, height and layer count are at 0..2,
        /// followed by the single native-source joins and the 48-wide per-layer arrays. The group
        /// and label text sit at 485 and 486, the 48 capability strings at 487..534, and ERROR_TXT
        /// at 535.
        /// </summary>
        const uint SCREENWIDTH_FB__AnalogSerialOutput__ = 0;
        const uint SCREENHEIGHT_FB__AnalogSerialOutput__ = 1;
        const uint LAYERCOUNT_FB__AnalogSerialOutput__ = 2;
        const uint PRVNATIVESOURCE_FB__AnalogSerialOutput__ = 3;
        const uint PRVSOURCE_FB__AnalogSerialOutput__ = 4;
        const uint PRVWIDTH_FB__AnalogSerialOutput__ = 52;
        const uint PRVHEIGHT_FB__AnalogSerialOutput__ = 100;
        const uint PRVTOP_FB__AnalogSerialOutput__ = 148;
        const uint PRVLEFT_FB__AnalogSerialOutput__ = 196;
        const uint PRGNATIVESOURCE_FB__AnalogSerialOutput__ = 244;
        const uint PRGSOURCE_FB__AnalogSerialOutput__ = 245;
        const uint PRGWIDTH_FB__AnalogSerialOutput__ = 293;
        const uint PRGHEIGHT_FB__AnalogSerialOutput__ = 341;
        const uint PRGTOP_FB__AnalogSerialOutput__ = 389;
        const uint PRGLEFT_FB__AnalogSerialOutput__ = 437;
        const uint SCREENGROUP_TXT__AnalogSerialOutput__ = 485;
        const uint SCREENLABEL_TXT__AnalogSerialOutput__ = 486;
        const uint LAYERCAPABILITIES_FB__AnalogSerialOutput__ = 487;
        const uint ERROR_TXT__AnalogSerialOutput__ = 535;
        /// <summary>
        /// Index of the screen-name parameter in the parameter list.
        /// </summary>
        const uint SCREENNAME__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalInput TAKE_CMD;
        /// <summary>
        /// Per-layer input arrays are 1-based, so element 1 is layer 1, because
        /// LogosSplusInitialize fills them at index i+1. Handlers use GetLastModifiedArrayIndex
        /// directly as the layer number.
        /// </summary>
        InOutArray<DigitalInput> ENABLEPREVBORDER_CMD;
        InOutArray<DigitalInput> DISABLEPREVBORDER_CMD;
        InOutArray<DigitalInput> ENABLEPROGBORDER_CMD;
        InOutArray<DigitalInput> DISABLEPROGBORDER_CMD;
        InOutArray<DigitalInput> ENABLECOPYSCREENMODE_CMD;
        InOutArray<DigitalInput> DISABLECOPYSCREENMODE_CMD;
        InOutArray<AnalogInput> PRVNATIVESOURCE_CMD;
        InOutArray<AnalogInput> PRVSOURCE_CMD;
        InOutArray<AnalogInput> PRVWIDTH_CMD;
        InOutArray<AnalogInput> PRVHEIGHT_CMD;
        InOutArray<AnalogInput> PRVTOP_CMD;
        InOutArray<AnalogInput> PRVLEFT_CMD;
        InOutArray<AnalogInput> PRGNATIVESOURCE_CMD;
        InOutArray<AnalogInput> PRGSOURCE_CMD;
        InOutArray<AnalogInput> PRGWIDTH_CMD;
        InOutArray<AnalogInput> PRGHEIGHT_CMD;
        InOutArray<AnalogInput> PRGTOP_CMD;
        InOutArray<AnalogInput> PRGLEFT_CMD;
        /// <summary>
        /// Each element takes a colour as comma-separated red,green,blue text, for example
        /// 255,0,128. BORDERCOLOR_CMD_OnChange_18 rejects any text that does not split into exactly
        /// three parts.
        /// </summary>
        InOutArray<StringInput> BORDERCOLOR_CMD;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        Crestron.Logos.SplusObjects.DigitalOutput TAKE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput IS_AVAILABLE_FB;
        InOutArray<DigitalOutput> PREVBORDERENABLED_FB;
        InOutArray<DigitalOutput> PROGBORDERENABLED_FB;
        InOutArray<DigitalOutput> PREVIEWLAYEROUTOFCAPABILITIES_FB;
        InOutArray<DigitalOutput> PROGRAMLAYEROUTOFCAPABILITIES_FB;
        InOutArray<DigitalOutput> COPYSCREENMODEENABLED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput SCREENWIDTH_FB;
        Crestron.Logos.SplusObjects.AnalogOutput SCREENHEIGHT_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LAYERCOUNT_FB;
        /// <summary>
        /// Source feedback uses the same numeric encoding that SETLAYERSOURCE accepts. LIVE n is n,
        /// STILL n is 100+n, SCREEN n is 300+n, and COLOR is 400 plus whatever number Atoi finds in
        /// the reply.
        /// </summary>
        InOutArray<AnalogOutput> PRVNATIVESOURCE_FB;
        InOutArray<AnalogOutput> PRVSOURCE_FB;
        InOutArray<AnalogOutput> PRVWIDTH_FB;
        InOutArray<AnalogOutput> PRVHEIGHT_FB;
        /// <summary>
        /// Top and left feedback hold calculatePos results worked out from cached position and
        /// size. They are not the raw posV/posH values the device reports.
        /// </summary>
        InOutArray<AnalogOutput> PRVTOP_FB;
        InOutArray<AnalogOutput> PRVLEFT_FB;
        InOutArray<AnalogOutput> PRGNATIVESOURCE_FB;
        InOutArray<AnalogOutput> PRGSOURCE_FB;
        InOutArray<AnalogOutput> PRGWIDTH_FB;
        InOutArray<AnalogOutput> PRGHEIGHT_FB;
        InOutArray<AnalogOutput> PRGTOP_FB;
        InOutArray<AnalogOutput> PRGLEFT_FB;
        InOutArray<StringOutput> SCREENGROUP_TXT;
        InOutArray<StringOutput> SCREENLABEL_TXT;
        InOutArray<StringOutput> LAYERCAPABILITIES_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Screen name set in the module parameters. It is spliced unescaped into every request
        /// path, every JSON patch and every reply template.
        /// </summary>
        StringParameter SCREENNAME;
        /// <summary>
        /// Layer count from the most recent layerCount reply. It is held here rather than applied
        /// until LAYER_COUNT_TIMER fires, so LAYERCOUNT_FB still shows the old count when the timer
        /// compares the two.
        /// </summary>
        ushort NEWLAYERCOUNT = 0;
        /// <summary>
        /// Preset letter, A or B, currently acting as preview. Only TBARSTATECALLBACK sets it.
        /// Request paths use it, and replies compare their preset segment against it to tell
        /// preview from program.
        /// </summary>
        CrestronString PREVIEWPOSITION;
        /// <summary>
        /// Preset letter currently acting as program. TBARSTATECALLBACK always sets it to the
        /// opposite letter of PREVIEWPOSITION.
        /// </summary>
        CrestronString PROGRAMPOSITION;
        /// <summary>
        /// Last reported size and position of each layer for both presets, indexed by layer number
        /// 1..48, with element 0 unused. Only POSITIONCALLBACK writes to it. Size commands read it
        /// to keep a layer's edge fixed, and CHECKALLLAYERPOSITION reads it to rebuild left/top
        /// feedback.
        /// </summary>
        STPOSDIM [] POSDIMLIST;
        
        /// <summary>
        /// Delegates for the four named waits. Each is created once in LogosSplusInitialize and
        /// passed to CreateWait by the method that schedules it.
        /// </summary>
        private WaitFunction LAYER_COUNT_TIMER_Callback;
        /// <summary>
        /// Runs REFRESHINFOSFN one tick after a T-bar change, so the refresh happens on the wait's
        /// thread instead of inside TBARSTATECALLBACK.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_4___Callback;
        private WaitFunction CHECK_LAYER_POS_TIMER_Callback;
        private WaitFunction UPDATELAYERTIMER_Callback;
        
        //***************************************************************
        private void LOG( SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 ) 
            { 
            // Writes one trace line prefixed with AnalogwayScreen, for example "AnalogwayScreen:
            // screen-displayMessage() text". Unlike WARN and ERR, it leaves ERROR_TXT untouched.
            CrestronString LMSG; 
            LMSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 190;
            MakeString ( LMSG , "{0}: {1} {2}", "AnalogwayScreen" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 191;
            Trace( "{0}\r\n", LMSG ) ; 
            
            }
            
        /// <summary>
        /// Same formatting as LOG with a -WARN tag. It also publishes the text on ERROR_TXT so the
        /// program can display it.
        /// </summary>
        private void WARN( SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 ) 
            { 
            CrestronString LMSG; 
            LMSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 196;
            MakeString ( LMSG , "{0}-WARN: {1} {2}", "AnalogwayScreen" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 197;
            // WARN and ERR are the only writers of ERROR_TXT, so the output always shows the
            // latest warning or error.
            ERROR_TXT [ 1]  .UpdateValue ( ((System.Object)(LMSG)).ToString()  ) ; 
            __context__.SourceCodeLine = 198;
            Trace( "{0}\r\n", LMSG ) ; 
            
            }
            
        /// <summary>
        /// Same formatting with an -ERROR tag. It sets ERROR_TXT before tracing, replacing any
        /// earlier warning or error text.
        /// </summary>
        private void ERR( SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 ) 
            { 
            CrestronString LMSG; 
            LMSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 203;
            MakeString ( LMSG , "{0}-ERROR: {1} {2}", "AnalogwayScreen" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 204;
            ERROR_TXT [ 1]  .UpdateValue ( ((System.Object)(LMSG)).ToString()  ) ; 
            __context__.SourceCodeLine = 205;
            Trace( "{0}\r\n", LMSG ) ; 
            
            }
            
        /// <summary>
        /// Every request in this module leaves through here. The text goes to
        /// AnalogwayInterface.send as a plain string. The method then sleeps on the calling thread,
        /// so the many sends in a loop such as REFRESHINFOSFN are spaced out rather than issued
        /// back to back.
        /// </summary>
        private void SENDTODEVICE( SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            libAnalogway.AnalogwayInterface.send ( ((System.Object)(TOSEND)).ToString()  ) ; 
            __context__.SourceCodeLine = 212;
            // One S+ tick, a hundredth of a second, between consecutive sends.
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Warns when a command names a layer above LAYERCOUNT_FB. With SCREENNAME S1 and three
        /// layers, a change on layer 5 produces "Layer 5 is not available in Screen/Aux S1. The
        /// number of current layer is 3".
        /// </summary>
        private void DISPLAYLAYERCOUNTWARNING( SplusExecutionContext __context__, ushort INDEX ) 
            { 
            CrestronString WARNMSG; 
            WARNMSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 217;
            WARNMSG  .UpdateValue ( "Layer " + Functions.ItoA (  (int) ( INDEX ) ) + " is not available in Screen/Aux " + SCREENNAME + ". The number of current layer is " + Functions.ItoA (  (int) ( LAYERCOUNT_FB.Value ) )  ) ; 
            __context__.SourceCodeLine = 218;
            WARN (  __context__ , WARNMSG, "") ; 
            
            }
            
        /// <summary>
        /// Queries everything the module tracks for one layer. That is the source and position in
        /// both presets, the edge-border properties in both presets, and the layer's capability, up
        /// and down status. INDEXSTR is the layer number as text. The method only sends requests;
        /// each reply is handled later by the callback FunctionMain registered for that path.
        /// Preset paths use PREVIEWPOSITION and PROGRAMPOSITION as they stand at call time.
        /// </summary>
        private void RETRIEVELAYERINFOS( SplusExecutionContext __context__, CrestronString INDEXSTR ) 
            { 
            CrestronString GET;
            GET  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            
            __context__.SourceCodeLine = 223;
            // The preview source reply is handled by SOURCECALLBACK. The position reply two
            // requests later goes to POSITIONCALLBACK as a whole position object.
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
            __context__.SourceCodeLine = 224;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 225;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
            __context__.SourceCodeLine = 226;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 227;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
            __context__.SourceCodeLine = 228;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 229;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
            __context__.SourceCodeLine = 230;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 231;
            // Requests the whole edge-border property object. Its reply matches the
            // border/edge/@props template handled by BORDERCALLBACK, not the .../@props/style
            // template handled by BORDERENABLECALLBACK.
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
            __context__.SourceCodeLine = 232;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 233;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
            __context__.SourceCodeLine = 234;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 235;
            // These last three queries address the screen's layer rather than a preset. Their
            // replies carry only the layer number as a captured value, and
            // PROCESSLAYERCAPABILITIES decides whether up and down belong to preview or program.
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/capability"  ) ; 
            __context__.SourceCodeLine = 236;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 237;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/up"  ) ; 
            __context__.SourceCodeLine = 238;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            __context__.SourceCodeLine = 239;
            GET  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/down"  ) ; 
            __context__.SourceCodeLine = 240;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(GET)).ToString()  )) ; 
            
            }
            
        /// <summary>
        /// Schedules LAYER_COUNT_TIMER. LAYERCOUNTCALLBACK cancels any pending run before calling
        /// this, so a burst of layerCount replies applies only the last one.
        /// </summary>
        private void SETLAYERCOUNT( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 244;
            // 70 ticks is 0.7 s after the latest layerCount reply.
            CreateWait ( "LAYER_COUNT_TIMER" , 70 , LAYER_COUNT_TIMER_Callback ) ;
            
            }
            
        /// <summary>
        /// Applies NEWLAYERCOUNT, comparing it with LAYERCOUNT_FB before overwriting it. Going from
        /// 2 to 4 layers requests infos for layers 3 and 4. Going from 4 to 2 zeroes the width and
        /// height feedback of layers 3 and 4. LAYERCOUNT_FB is set last, which also moves the index
        /// guard used by every per-layer command handler.
        /// </summary>
        public void LAYER_COUNT_TIMER_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 247;
                // Growth: only the newly added layers are queried. The existing layers keep their
                // feedback.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LAYERCOUNT_FB.Value < NEWLAYERCOUNT))  ) ) 
                    { 
                    __context__.SourceCodeLine = 249;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( LAYERCOUNT_FB.Value + 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)NEWLAYERCOUNT; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 250;
                        RETRIEVELAYERINFOS (  __context__ , Functions.ItoA (  (int) ( I ) ) ) ; 
                        __context__.SourceCodeLine = 249;
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 252;
                    // Shrink: the layers that disappeared are cleared. An equal count changes
                    // nothing.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LAYERCOUNT_FB.Value > NEWLAYERCOUNT))  ) ) 
                        { 
                        __context__.SourceCodeLine = 254;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( NEWLAYERCOUNT + 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)LAYERCOUNT_FB.Value; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 256;
                            // Only width and height are cleared. Source, position, border and
                            // capability feedback of removed layers keep their last values.
                            PRVWIDTH_FB [ I]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 257;
                            PRVHEIGHT_FB [ I]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 258;
                            PRGWIDTH_FB [ I]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 259;
                            PRGHEIGHT_FB [ I]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 254;
                            } 
                        
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 262;
                // Written only on a real change, so an unchanged count raises no analog event.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( LAYERCOUNT_FB.Value != NEWLAYERCOUNT ) ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 263;
                    LAYERCOUNT_FB.Value = (ushort) ( NEWLAYERCOUNT ) ; 
                    } 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Handles the reply to the whole-status query that REFRESHINFOSFN sends. The JSON is
    /// deserialized into ScreenStatusValue, and screen width, height and layer count go straight to
    /// their outputs. This path sets LAYERCOUNT_FB at once, bypassing NEWLAYERCOUNT and
    /// LAYER_COUNT_TIMER. As a result it neither fetches infos for new layers nor clears removed
    /// ones.
    /// </summary>
    public void SCREENSTATUSCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ScreenStatusValue jsonscreenstatus;
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        jsonscreenstatus  = new ScreenStatusValue();
        
        
        __context__.SourceCodeLine = 270;
        jsonscreenstatus . deserialize ( ((System.Object)(RESP.value)).ToString() ) ; 
        __context__.SourceCodeLine = 271;
        // A null value means the JSON did not parse. The error is reported through ERR and every
        // output keeps its previous value.
        if ( Functions.TestForTrue  ( ( IsNull( jsonscreenstatus . value ))  ) ) 
            { 
            __context__.SourceCodeLine = 273;
            ERR (  __context__ , "screenStatusCallback().", "Could not deserialize response") ; 
            __context__.SourceCodeLine = 274;
            return; 
            } 
        
        __context__.SourceCodeLine = 276;
        // LowWord keeps the low 16 bits, so a reported size of 70000 would appear as 70000 - 65536
        // = 4464.
        SCREENWIDTH_FB.Value = (ushort) ( Functions.LowWord( (uint) ( jsonscreenstatus.value.size.props.sizeH ) ) ) ; 
        __context__.SourceCodeLine = 277;
        SCREENHEIGHT_FB.Value = (ushort) ( Functions.LowWord( (uint) ( jsonscreenstatus.value.size.props.sizeV ) ) ) ; 
        __context__.SourceCodeLine = 278;
        // REFRESHINFOSFN reads LAYERCOUNT_FB after its 0.7 s pause, so a status reply that arrives
        // in that window sets how many layers it queries.
        LAYERCOUNT_FB.Value = (ushort) ( Functions.LowWord( (uint) ( jsonscreenstatus.value.props.layerCount ) ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the reply to the /control query and publishes the screen's group and label text.
    /// SCREENGROUP_TXT and SCREENLABEL_TXT are also written by GROUPCALLBACK and LABELCALLBACK from
    /// single-property replies, so the last reply of either kind wins.
    /// </summary>
    public void SCREENCONTROLSTATECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ScreenControlValue json_screencontrol;
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        json_screencontrol  = new ScreenControlValue();
        
        
        __context__.SourceCodeLine = 284;
        // Values shorter than 40 characters are dropped silently before any parsing is tried.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( RESP .value ) < 40))  ) ) 
            { 
            __context__.SourceCodeLine = 285;
            return; 
            } 
        
        __context__.SourceCodeLine = 286;
        json_screencontrol . deserialize ( ((System.Object)(RESP.value)).ToString() ) ; 
        __context__.SourceCodeLine = 287;
        if ( Functions.TestForTrue  ( ( IsNull( json_screencontrol . value ))  ) ) 
            { 
            __context__.SourceCodeLine = 289;
            ERR (  __context__ , "screenControlStateCallback().", "Could not deserialize response") ; 
            __context__.SourceCodeLine = 290;
            return; 
            } 
        
        __context__.SourceCodeLine = 292;
        // Copied verbatim from the parsed object, with no length check against the output.
        SCREENGROUP_TXT  [1] .UpdateValue ( json_screencontrol . value . props . group  ) ; 
        __context__.SourceCodeLine = 293;
        SCREENLABEL_TXT  [1] .UpdateValue ( json_screencontrol . value . props . label  ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the screen group's isUsed property. isValueTrue converts the reply text to 1 or 0
    /// for IS_AVAILABLE_FB.
    /// </summary>
    public void SCREENAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 299;
        // isUsed true drives IS_AVAILABLE_FB high.
        IS_AVAILABLE_FB.Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( ((System.Object)(RESP.value)).ToString() ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the single sizeH property. Atoi takes the first number in the reply text.
    /// </summary>
    public void SCREENWIDTHCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 303;
        SCREENWIDTH_FB.Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the single sizeV property the same way as SCREENWIDTHCALLBACK.
    /// </summary>
    public void SCREENHEIGHTCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 307;
        SCREENHEIGHT_FB.Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Stores the count from a layerCount reply and restarts the 0.7 s LAYER_COUNT_TIMER.
    /// LAYERCOUNT_FB itself changes only when the timer fires.
    /// </summary>
    public void LAYERCOUNTCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 311;
        NEWLAYERCOUNT = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 312;
        // Cancelling before re-arming means only the count from the last reply in a burst reaches
        // LAYER_COUNT_TIMER_CallbackFn.
        CancelWait ( "LAYER_COUNT_TIMER" ) ; 
        __context__.SourceCodeLine = 313;
        SETLAYERCOUNT (  __context__  ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the single transitionGroup property. extractValueString pulls the text value out of
    /// the reply before it is published.
    /// </summary>
    public void GROUPCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 317;
        SCREENGROUP_TXT  [1] .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( ((System.Object)(RESP.value)).ToString() ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the single label property the same way as GROUPCALLBACK.
    /// </summary>
    public void LABELCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 321;
        SCREENLABEL_TXT  [1] .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( ((System.Object)(RESP.value)).ToString() ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Full re-read of the screen. It queries availability, the whole status and control objects,
    /// and copy mode, then optionally the transition state. After a 0.7 s pause it walks layers
    /// 1..LAYERCOUNT_FB and finally asks for the NATIVE layer source of both presets. Callers pass
    /// 1 from the REFRESHINFOS input and from the library's retrieve-infos hook, and 0 after a
    /// T-bar change.
    /// </summary>
    private void REFRESHINFOSFN( SplusExecutionContext __context__ , ushort GETTBARPOSITION 
        ) 
        { 
        ushort I = 0;
        
        CrestronString CLAYERNAME;
        CrestronString CWORK;
        // Holds the layer number as text. Five characters are enough for any ushort value.
        CLAYERNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 5, this );
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 329;
        // Availability, answered by SCREENAVAILABLECALLBACK.
        CWORK  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/isUsed"  ) ; 
        __context__.SourceCodeLine = 330;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        __context__.SourceCodeLine = 332;
        CWORK  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/status"  ) ; 
        __context__.SourceCodeLine = 333;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        __context__.SourceCodeLine = 335;
        CWORK  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/control"  ) ; 
        __context__.SourceCodeLine = 336;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        __context__.SourceCodeLine = 338;
        CWORK  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode"  ) ; 
        __context__.SourceCodeLine = 339;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        __context__.SourceCodeLine = 340;
        // When set, the transition state is also requested. Its reply may change PREVIEWPOSITION
        // and PROGRAMPOSITION and schedule a second refresh.
        if ( Functions.TestForTrue  ( ( GETTBARPOSITION )  ) ) 
            { 
            __context__.SourceCodeLine = 343;
            CWORK  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/transition"  ) ; 
            __context__.SourceCodeLine = 344;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
            } 
        
        __context__.SourceCodeLine = 346;
        // 70 ticks, 0.7 s. LAYERCOUNT_FB is read only after this pause, so a status reply handled
        // in the meantime decides how many layers are queried.
        Functions.Delay (  (int) ( 70 ) ) ; 
        __context__.SourceCodeLine = 348;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        // With a layer count of 0 the loop body never runs, and only the NATIVE sources are
        // requested.
        ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB.Value; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 350;
            CLAYERNAME  .UpdateValue ( Functions.ItoA (  (int) ( I ) )  ) ; 
            __context__.SourceCodeLine = 351;
            RETRIEVELAYERINFOS (  __context__ , CLAYERNAME ) ; 
            __context__.SourceCodeLine = 348;
            } 
        
        __context__.SourceCodeLine = 354;
        // The NATIVE layer is queried separately for each preset. SOURCECALLBACK finds NATIVE in
        // the reply frame and routes the value to the single native-source outputs.
        CWORK  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
        __context__.SourceCodeLine = 355;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        __context__.SourceCodeLine = 356;
        CWORK  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
        __context__.SourceCodeLine = 357;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction ( ((System.Object)(CWORK)).ToString()  )) ; 
        
        }
        
    /// <summary>
    /// Handles transition-state replies. The template matches any screen group name, so the first
    /// captured value is first checked against SCREENNAME. AT_DOWN makes B the preview and A the
    /// program, and AT_UP does the reverse. Any other value changes nothing and triggers no
    /// refresh.
    /// </summary>
    public void TBARSTATECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ushort L = 0;
        
        CrestronString CTBARPOS;
        CTBARPOS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 365;
        L = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 366;
        // The captured screen group name from the reply path, limited to 32 characters by
        // CTBARPOS.
        CTBARPOS  .UpdateValue ( ((System.Object)(RESP.dataElts [ 0 ])).ToString() ) ; 
        __context__.SourceCodeLine = 367;
        // Exact-match test built from Find and Length. With SCREENNAME S1, a reply for S10
        // contains S1 but is 3 characters long rather than 2, so it is ignored. A reply for S1
        // itself passes.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( Functions.Find( SCREENNAME , CTBARPOS ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (Functions.Length( SCREENNAME ) != Functions.Length( CTBARPOS )) )) )  ) ) 
            { 
            __context__.SourceCodeLine = 368;
            return; 
            } 
        
        __context__.SourceCodeLine = 370;
        // Checked before AT_UP. A value that somehow contained both is treated as AT_DOWN.
        if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
            { 
            __context__.SourceCodeLine = 372;
            PREVIEWPOSITION  .UpdateValue ( "B"  ) ; 
            __context__.SourceCodeLine = 373;
            PROGRAMPOSITION  .UpdateValue ( "A"  ) ; 
            __context__.SourceCodeLine = 374;
            L = (ushort) ( 1 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 376;
            if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                { 
                __context__.SourceCodeLine = 378;
                PREVIEWPOSITION  .UpdateValue ( "A"  ) ; 
                __context__.SourceCodeLine = 379;
                PROGRAMPOSITION  .UpdateValue ( "B"  ) ; 
                __context__.SourceCodeLine = 380;
                L = (ushort) ( 1 ) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 382;
        // L is 1 only when one of the two states was recognised.
        if ( Functions.TestForTrue  ( ( L )  ) ) 
            { 
            __context__.SourceCodeLine = 384;
            // Defers the refresh by one tick onto its own wait, so this callback returns without
            // issuing the refresh's many requests.
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_4__" , 1 , __SPLS_TMPVAR__WAITLABEL_4___Callback ) ;
            } 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Body of the one-tick wait that TBARSTATECALLBACK schedules.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_4___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
              
            __context__.SourceCodeLine = 386;
            // Passing 0 skips the transition query. Asking for it here would bring another
            // transition reply into TBARSTATECALLBACK and schedule yet another refresh.
            REFRESHINFOSFN (  __context__ , (ushort)( 0 )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
    /// <summary>
    /// Handles the copyMode property. isValueTrue maps the reply to 1 or 0 on the single copy-mode
    /// feedback output.
    /// </summary>
    public void COPYSCREENMODECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 392;
        COPYSCREENMODEENABLED_FB [ 1]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( ((System.Object)(RESP.value)).ToString() ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles a layer source reply for either preset. The two captured values are the preset
    /// letter and the layer name. The letter is compared with PREVIEWPOSITION to choose preview or
    /// program outputs. NATIVE layers go to the single native-source outputs. Other layers have
    /// their source text folded into one number, so STILL_3 becomes 103, matching the encoding
    /// SETLAYERSOURCE accepts.
    /// </summary>
    public void SOURCECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ushort IVAL = 0;
        
        ushort INDEX = 0;
        
        ushort PREV = 0;
        
        CrestronString QURI;
        QURI  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 408;
        // Replies with fewer than two captured values are ignored entirely.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
            { 
            __context__.SourceCodeLine = 410;
            QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 0 ])).ToString() ) ; 
            __context__.SourceCodeLine = 411;
            // Any preset letter that does not equal PREVIEWPOSITION is treated as program.
            PREV = (ushort) ( Functions.BoolToInt( QURI == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 412;
            QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 1 ])).ToString() ) ; 
            __context__.SourceCodeLine = 414;
            // Layer number parsed from the second capture. For the NATIVE layer it is not used,
            // because that case returns below.
            INDEX = (ushort) ( Functions.Atoi( QURI ) ) ; 
            __context__.SourceCodeLine = 415;
            // Atoi takes the first number in the value, so LIVE_7 gives 7 and STILL_3 gives 3
            // before the offsets below are added.
            IVAL = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            __context__.SourceCodeLine = 416;
            // The frame, not the value, identifies the NATIVE layer. Its number goes straight to
            // the preset's native-source output without any offset.
            if ( Functions.TestForTrue  ( ( Functions.Find( "NATIVE" , RESP.frame ))  ) ) 
                { 
                __context__.SourceCodeLine = 418;
                if ( Functions.TestForTrue  ( ( PREV )  ) ) 
                    {
                    __context__.SourceCodeLine = 419;
                    PRVNATIVESOURCE_FB [ 1]  .Value = (ushort) ( IVAL ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 421;
                    PRGNATIVESOURCE_FB [ 1]  .Value = (ushort) ( IVAL ) ; 
                    }
                
                __context__.SourceCodeLine = 422;
                return; 
                } 
            
            __context__.SourceCodeLine = 424;
            // The offset checks run in this order, and the first match wins: STILL adds 100,
            // SCREEN adds 300, COLOR adds 400.
            if ( Functions.TestForTrue  ( ( Functions.Find( "STILL" , RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 425;
                IVAL = (ushort) ( IVAL + 100 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 426;
                if ( Functions.TestForTrue  ( ( Functions.Find( "SCREEN" , RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 427;
                    IVAL = (ushort) ( IVAL + 300 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 428;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "COLOR" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 429;
                        IVAL = (ushort) ( IVAL + 400 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 430;
                        // A frame containing color/@props/ whose value matched none of the words
                        // is dropped. Any other unmatched value, such as NONE, is stored as its
                        // plain Atoi result.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "color/@props/" , RESP.frame ))  ) ) 
                            {
                            __context__.SourceCodeLine = 431;
                            return; 
                            }
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 433;
            // The per-layer output is chosen by INDEX as parsed from the reply path, without
            // checking it against LAYERCOUNT_FB.
            if ( Functions.TestForTrue  ( ( PREV )  ) ) 
                { 
                __context__.SourceCodeLine = 434;
                PRVSOURCE_FB [ INDEX]  .Value = (ushort) ( IVAL ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 436;
                PRGSOURCE_FB [ INDEX]  .Value = (ushort) ( IVAL ) ; 
                } 
            
            } 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Diagnostic dump of a parsed reply through LOG. It writes the message, each captured value in
    /// order, then the raw value and a separator line.
    /// </summary>
    private void DISPLAYMESSAGE( SplusExecutionContext __context__, CrestronString MSG , libAnalogway.ResponseStruct RESP ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 443;
        LOG (  __context__ , "screen-displayMessage()", MSG) ; 
        __context__.SourceCodeLine = 444;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( (RESP.count - 1) ) ; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Walks captured values 0..count-1 of the reply.
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 446;
            LOG (  __context__ , "Valeur", RESP.dataElts[ I ]) ; 
            __context__.SourceCodeLine = 444;
            } 
        
        __context__.SourceCodeLine = 448;
        LOG (  __context__ , "resp.value = ", RESP.value) ; 
        __context__.SourceCodeLine = 449;
        LOG (  __context__ , "*******************", "") ; 
        
        }
        
    /// <summary>
    /// Rebuilds left and top feedback for every current layer in both presets. Each value comes
    /// from the cached position and size in POSDIMLIST passed through calculatePos. Each output is
    /// written only when the result differs, so unchanged layers raise no events.
    /// CHECK_LAYER_POS_TIMER runs it after single-property size or position replies.
    /// </summary>
    private void CHECKALLLAYERPOSITION( SplusExecutionContext __context__ ) 
        { 
        ushort I = 0;
        
        ushort CALCEDPOS = 0;
        
        
        __context__.SourceCodeLine = 455;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB.Value; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 458;
            // calculatePos takes the cached signed position and the matching size: left uses
            // width, top uses height.
            CALCEDPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( POSDIMLIST[ I ].PRVLEFT ), (ushort) ( POSDIMLIST[ I ].PRVWIDTH )) ) ; 
            __context__.SourceCodeLine = 459;
            // Comparing first avoids re-sending an identical analog value on every recalculation.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVLEFT_FB [ I] .Value != CALCEDPOS))  ) ) 
                { 
                __context__.SourceCodeLine = 460;
                PRVLEFT_FB [ I]  .Value = (ushort) ( CALCEDPOS ) ; 
                } 
            
            __context__.SourceCodeLine = 461;
            CALCEDPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( POSDIMLIST[ I ].PRVTOP ), (ushort) ( POSDIMLIST[ I ].PRVHEIGHT )) ) ; 
            __context__.SourceCodeLine = 462;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVTOP_FB [ I] .Value != CALCEDPOS))  ) ) 
                { 
                __context__.SourceCodeLine = 463;
                PRVTOP_FB [ I]  .Value = (ushort) ( CALCEDPOS ) ; 
                } 
            
            __context__.SourceCodeLine = 465;
            CALCEDPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( POSDIMLIST[ I ].PRGLEFT ), (ushort) ( POSDIMLIST[ I ].PRGWIDTH )) ) ; 
            __context__.SourceCodeLine = 466;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGLEFT_FB [ I] .Value != CALCEDPOS))  ) ) 
                { 
                __context__.SourceCodeLine = 467;
                PRGLEFT_FB [ I]  .Value = (ushort) ( CALCEDPOS ) ; 
                } 
            
            __context__.SourceCodeLine = 468;
            CALCEDPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( POSDIMLIST[ I ].PRGTOP ), (ushort) ( POSDIMLIST[ I ].PRGHEIGHT )) ) ; 
            __context__.SourceCodeLine = 469;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGTOP_FB [ I] .Value != CALCEDPOS))  ) ) 
                { 
                __context__.SourceCodeLine = 470;
                PRGTOP_FB [ I]  .Value = (ushort) ( CALCEDPOS ) ; 
                } 
            
            __context__.SourceCodeLine = 455;
            } 
        
        
        }
        
    /// <summary>
    /// Schedules CHECK_LAYER_POS_TIMER for 30 ticks, 0.3 s. POSITIONCALLBACK cancels it before each
    /// call, so the recalculation runs once, 0.3 s after the last property reply in a burst.
    /// </summary>
    private void CHECKLAYERPOSTIMER( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 475;
        CreateWait ( "CHECK_LAYER_POS_TIMER" , 30 , CHECK_LAYER_POS_TIMER_Callback ) ;
        
        }
        
    /// <summary>
    /// Body of the position-check wait. It recomputes all layers, not only the one whose reply
    /// scheduled it.
    /// </summary>
    public void CHECK_LAYER_POS_TIMER_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
              
            __context__.SourceCodeLine = 477;
            CHECKALLLAYERPOSITION (  __context__  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
    /// <summary>
    /// Handles layer position replies in two forms. A value longer than 10 characters is a whole
    /// position object: it is deserialized, cached in POSDIMLIST and pushed to all four outputs at
    /// once. A shorter value is a single property, identified by sizeH, sizeV, posV or posH in the
    /// frame. It updates the cache, writes the size output for sizes, and restarts the 0.3 s
    /// position check.
    /// </summary>
    public void POSITIONCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        short I = 0;
        
        ushort INDEX = 0;
        
        ushort PREV = 0;
        
        LayerPositionValue JSONPOS;
        CrestronString QURI;
        
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        JSONPOS  = new LayerPositionValue();
        QURI  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 488;
        // Needs both the preset letter and the layer name from the path.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
            { 
            __context__.SourceCodeLine = 490;
            QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 0 ])).ToString() ) ; 
            __context__.SourceCodeLine = 491;
            // Any preset other than the current preview goes to the program branch.
            PREV = (ushort) ( Functions.BoolToInt( QURI == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 492;
            QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 1 ])).ToString() ) ; 
            __context__.SourceCodeLine = 493;
            INDEX = (ushort) ( Functions.Atoi( QURI ) ) ; 
            __context__.SourceCodeLine = 494;
            // The NATIVE layer has no geometry outputs. Its name parses to index 0, so the reply
            // is dropped.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (INDEX == 0) ) && Functions.TestForTrue ( Functions.Find( "NATIVE" , RESP.dataElts[ 1 ] ) ) )) )  ) 
                { 
                __context__.SourceCodeLine = 497;
                return; 
                } 
            
            __context__.SourceCodeLine = 499;
            // The length threshold is what separates whole-object replies from single-number
            // property replies.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( RESP .value ) > 10))  ) ) 
                { 
                __context__.SourceCodeLine = 501;
                JSONPOS . deserialize ( ((System.Object)(RESP.value)).ToString() ) ; 
                __context__.SourceCodeLine = 502;
                if ( Functions.TestForTrue  ( ( PREV )  ) ) 
                    { 
                    __context__.SourceCodeLine = 505;
                    // Cached before the outputs are written. Size commands and
                    // CHECKALLLAYERPOSITION read these fields later.
                    POSDIMLIST[ INDEX ].PRVWIDTH = (ushort) ( JSONPOS . value . props . sizeH ) ; 
                    __context__.SourceCodeLine = 506;
                    POSDIMLIST[ INDEX ].PRVHEIGHT = (ushort) ( JSONPOS . value . props . sizeV ) ; 
                    __context__.SourceCodeLine = 507;
                    POSDIMLIST[ INDEX ].PRVTOP = (short) ( JSONPOS . value . props . posV ) ; 
                    __context__.SourceCodeLine = 508;
                    POSDIMLIST[ INDEX ].PRVLEFT = (short) ( JSONPOS . value . props . posH ) ; 
                    __context__.SourceCodeLine = 509;
                    // The output is compared with the raw size but written with its low 16 bits.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVWIDTH_FB [ INDEX] .Value != JSONPOS . value . props . sizeH))  ) ) 
                        { 
                        __context__.SourceCodeLine = 511;
                        PRVWIDTH_FB [ INDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( JSONPOS.value.props.sizeH ) ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 513;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVHEIGHT_FB [ INDEX] .Value != JSONPOS . value . props . sizeV))  ) ) 
                        { 
                        __context__.SourceCodeLine = 515;
                        PRVHEIGHT_FB [ INDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( JSONPOS.value.props.sizeV ) ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 517;
                    // Top is derived from the reported posV and sizeV together, so a height change
                    // alone can move the top feedback.
                    I = (short) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( JSONPOS . value . props . posV ), (ushort) ( JSONPOS . value . props . sizeV )) ) ; 
                    __context__.SourceCodeLine = 518;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVTOP_FB [ INDEX] .Value != I))  ) ) 
                        { 
                        __context__.SourceCodeLine = 520;
                        // The short result is cast to ushort for the output, so a result of -10 is
                        // written as 65526.
                        PRVTOP_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 522;
                    I = (short) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( JSONPOS . value . props . posH ), (ushort) ( JSONPOS . value . props . sizeH )) ) ; 
                    __context__.SourceCodeLine = 523;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRVLEFT_FB [ INDEX] .Value != I))  ) ) 
                        { 
                        __context__.SourceCodeLine = 525;
                        PRVLEFT_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    // Program branch. It mirrors the preview branch field for field into the PRG
                    // cache entries and outputs.
                    __context__.SourceCodeLine = 530;
                    POSDIMLIST[ INDEX ].PRGWIDTH = (ushort) ( JSONPOS . value . props . sizeH ) ; 
                    __context__.SourceCodeLine = 531;
                    POSDIMLIST[ INDEX ].PRGHEIGHT = (ushort) ( JSONPOS . value . props . sizeV ) ; 
                    __context__.SourceCodeLine = 532;
                    POSDIMLIST[ INDEX ].PRGTOP = (short) ( JSONPOS . value . props . posV ) ; 
                    __context__.SourceCodeLine = 533;
                    POSDIMLIST[ INDEX ].PRGLEFT = (short) ( JSONPOS . value . props . posH ) ; 
                    __context__.SourceCodeLine = 534;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGWIDTH_FB [ INDEX] .Value != JSONPOS . value . props . sizeH))  ) ) 
                        {
                        __context__.SourceCodeLine = 535;
                        PRGWIDTH_FB [ INDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( JSONPOS.value.props.sizeH ) ) ) ; 
                        }
                    
                    __context__.SourceCodeLine = 536;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGHEIGHT_FB [ INDEX] .Value != JSONPOS . value . props . sizeV))  ) ) 
                        {
                        __context__.SourceCodeLine = 537;
                        PRGHEIGHT_FB [ INDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( JSONPOS.value.props.sizeV ) ) ) ; 
                        }
                    
                    __context__.SourceCodeLine = 538;
                    I = (short) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( JSONPOS . value . props . posV ), (ushort) ( JSONPOS . value . props . sizeV )) ) ; 
                    __context__.SourceCodeLine = 539;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGTOP_FB [ INDEX] .Value != I))  ) ) 
                        {
                        __context__.SourceCodeLine = 540;
                        PRGTOP_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        }
                    
                    __context__.SourceCodeLine = 541;
                    I = (short) ( libAnalogway.AnalogwayInterface.calculatePos( (short) ( JSONPOS . value . props . posH ), (ushort) ( JSONPOS . value . props . sizeH )) ) ; 
                    __context__.SourceCodeLine = 542;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRGLEFT_FB [ INDEX] .Value != I))  ) ) 
                        {
                        __context__.SourceCodeLine = 543;
                        PRGLEFT_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        }
                    
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 548;
                // Single-property reply. getSignedValueFromString reads the value as a signed
                // number, so negative positions survive.
                I = (short) ( libAnalogway.AnalogwayInterface.getSignedValueFromString( ((System.Object)(RESP.value)).ToString() ) ) ; 
                __context__.SourceCodeLine = 549;
                if ( Functions.TestForTrue  ( ( PREV )  ) ) 
                    { 
                    __context__.SourceCodeLine = 551;
                    // The property is matched by substring in the frame, checked in the order
                    // sizeH, sizeV, posV, posH.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 553;
                        POSDIMLIST[ INDEX ].PRVWIDTH = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 554;
                        PRVWIDTH_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 555;
                        // Restarting the timer collapses a run of property replies arriving within
                        // 0.3 s into one left/top recalculation after the last of them.
                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                        __context__.SourceCodeLine = 556;
                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 558;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP.frame ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 560;
                            POSDIMLIST[ INDEX ].PRVHEIGHT = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 561;
                            PRVHEIGHT_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 562;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 563;
                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 565;
                            // A position property only updates the cache. PRVTOP_FB and PRVLEFT_FB
                            // are refreshed by the timed check, which combines it with the current
                            // size.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP.frame ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 567;
                                POSDIMLIST[ INDEX ].PRVTOP = (short) ( I ) ; 
                                __context__.SourceCodeLine = 568;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 569;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 571;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP.frame ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 573;
                                    POSDIMLIST[ INDEX ].PRVLEFT = (short) ( I ) ; 
                                    __context__.SourceCodeLine = 574;
                                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                    __context__.SourceCodeLine = 575;
                                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                else 
                    { 
                    // Program branch of the single-property path. It mirrors the preview handling
                    // on the PRG fields.
                    __context__.SourceCodeLine = 580;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 582;
                        POSDIMLIST[ INDEX ].PRGWIDTH = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 583;
                        PRGWIDTH_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 584;
                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                        __context__.SourceCodeLine = 585;
                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 587;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP.frame ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 589;
                            POSDIMLIST[ INDEX ].PRGHEIGHT = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 590;
                            PRGHEIGHT_FB [ INDEX]  .Value = (ushort) ( I ) ; 
                            __context__.SourceCodeLine = 591;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 592;
                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 594;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP.frame ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 596;
                                POSDIMLIST[ INDEX ].PRGTOP = (short) ( I ) ; 
                                __context__.SourceCodeLine = 597;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 598;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 600;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP.frame ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 602;
                                    POSDIMLIST[ INDEX ].PRGLEFT = (short) ( I ) ; 
                                    __context__.SourceCodeLine = 603;
                                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                    __context__.SourceCodeLine = 604;
                                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                } 
            
            } 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the whole edge-border property object that RETRIEVELAYERINFOS requests for each
    /// preset. The border counts as enabled when the parsed style list contains EDGE. The result is
    /// written to the preview or program border flag of the layer named in the second capture.
    /// </summary>
    public void BORDERCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ushort ENABLED = 0;
        
        CrestronString QURI;
        ushort PREV = 0;
        
        LayerBorderValue JSONBORDER;
        
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        JSONBORDER  = new LayerBorderValue();
        QURI  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 617;
        // Unlike the other JSON callbacks, there is no null check after deserializing before
        // hasStyle is called.
        JSONBORDER . deserialize ( ((System.Object)(RESP.value)).ToString() ) ; 
        __context__.SourceCodeLine = 618;
        ENABLED = (ushort) ( JSONBORDER.hasStyle( "EDGE" ) ) ; 
        __context__.SourceCodeLine = 619;
        QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 0 ])).ToString() ) ; 
        __context__.SourceCodeLine = 620;
        PREV = (ushort) ( Functions.BoolToInt( QURI == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 621;
        if ( Functions.TestForTrue  ( ( PREV )  ) ) 
            { 
            __context__.SourceCodeLine = 622;
            // The layer index is read from the second capture at the point of use.
            PREVBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] )]  .Value = (ushort) ( ENABLED ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 624;
            PROGBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] )]  .Value = (ushort) ( ENABLED ) ; 
            } 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles a change to only the edge style list. It searches the raw value for EDGE instead of
    /// parsing JSON. Find returns the 1-based position, so ENABLED is 3 for ["EDGE"] and 0 when
    /// EDGE is absent.
    /// </summary>
    public void BORDERENABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        ushort ENABLED = 0;
        
        CrestronString QURI;
        ushort PREV = 0;
        
        QURI  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 631;
        // Case-sensitive search on the whole value text.
        ENABLED = (ushort) ( Functions.Find( "EDGE" , RESP.value ) ) ; 
        __context__.SourceCodeLine = 632;
        QURI  .UpdateValue ( ((System.Object)(RESP.dataElts [ 0 ])).ToString() ) ; 
        __context__.SourceCodeLine = 633;
        PREV = (ushort) ( Functions.BoolToInt( QURI == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 634;
        if ( Functions.TestForTrue  ( ( PREV )  ) ) 
            { 
            __context__.SourceCodeLine = 635;
            PREVBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] )]  .Value = (ushort) ( ENABLED ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 637;
            PROGBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] )]  .Value = (ushort) ( ENABLED ) ; 
            } 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles a layer capability reply. The single capture is the layer number, which selects the
    /// LAYERCAPABILITIES_FB element for the extracted text.
    /// </summary>
    public void LAYERCAPABILITIESCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 641;
        // Atoi of the captured layer name picks the 1-based output element directly.
        LAYERCAPABILITIES_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( ((System.Object)(RESP.value)).ToString() ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Maps a layer's up or down capacity status to the preview or program out-of-capability flag.
    /// When A is preview, up goes to program and down to preview. When B is preview, up goes to
    /// preview and down to program. So up always lands on preset B's flag and down on preset A's.
    /// </summary>
    private void PROCESSLAYERCAPABILITIES( SplusExecutionContext __context__, ushort ISUP , libAnalogway.ResponseStruct RESP ) 
        { 
        ushort INDEX = 0;
        
        ushort VALUE = 0;
        
        
        __context__.SourceCodeLine = 647;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 648;
        // Index 0, which Atoi gives for a name without digits, is reported through ERR and nothing
        // is written.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (INDEX == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 650;
            ERR (  __context__ , "processLayerCapabilities, wrong Layer index", RESP.dataElts[ 0 ]) ; 
            __context__.SourceCodeLine = 651;
            return; 
            } 
        
        __context__.SourceCodeLine = 653;
        // The 1-based position of OUT_OF_CAPACITY in the value, or 0 when it is absent.
        VALUE = (ushort) ( Functions.Find( "OUT_OF_CAPACITY" , RESP.value ) ) ; 
        __context__.SourceCodeLine = 655;
        // ISUP is 1 from the up callback and 0 from the down callback.
        if ( Functions.TestForTrue  ( ( ISUP )  ) ) 
            { 
            __context__.SourceCodeLine = 657;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PREVIEWPOSITION == "A"))  ) ) 
                {
                __context__.SourceCodeLine = 658;
                PROGRAMLAYEROUTOFCAPABILITIES_FB [ INDEX]  .Value = (ushort) ( VALUE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 660;
                PREVIEWLAYEROUTOFCAPABILITIES_FB [ INDEX]  .Value = (ushort) ( VALUE ) ; 
                }
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 664;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PREVIEWPOSITION == "A"))  ) ) 
                {
                __context__.SourceCodeLine = 665;
                PREVIEWLAYEROUTOFCAPABILITIES_FB [ INDEX]  .Value = (ushort) ( VALUE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 667;
                PROGRAMLAYEROUTOFCAPABILITIES_FB [ INDEX]  .Value = (ushort) ( VALUE ) ; 
                }
            
            }
        
        
        }
        
    /// <summary>
    /// Entry point for the up status template. It forwards with ISUP set to 1.
    /// </summary>
    public void PROGRAMLAYEROUTOFCAPACITIESUPCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 672;
        PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 1 ), RESP) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Entry point for the down status template. It forwards with ISUP set to 0.
    /// </summary>
    public void PROGRAMLAYEROUTOFCAPACITIESDOWNCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 676;
        PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 0 ), RESP) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Handles the screen group's take status.
    /// </summary>
    public void TAKEFEEDBACKCALLBACK ( libAnalogway.ResponseStruct RESP ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 680;
        // FindNoCase makes the test case-insensitive. A value containing OFF or off drops TAKE_FB,
        // and any other value raises it.
        TAKE_FB.Value = (ushort) ( Functions.Not( Functions.FindNoCase( "Off" , RESP.value ) ) ) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Schedules UPDATELAYERTIMER for 150 ticks, 1.5 s. Most callers cancel it just before, so a
    /// stream of edits yields one update trigger 1.5 s after the last edit.
    /// </summary>
    private void UPDATELAYER( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 685;
        CreateWait ( "UPDATELAYERTIMER" , 150 , UPDATELAYERTIMER_Callback ) ;
        
        }
        
    /// <summary>
    /// Body of the update wait. It sends the single xUpdate trigger.
    /// </summary>
    public void UPDATELAYERTIMER_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            CrestronString CWORK;
            CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 688;
            // Fixed patch that sets xUpdate to true on $screenGroup/control. The path contains no
            // screen name.
            CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/control/@props/xUpdate\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 689;
            SENDTODEVICE (  __context__ , CWORK) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
    /// <summary>
    /// Sets the NATIVE background source of the given preset, then schedules the update trigger.
    /// Unlike the other setters, it does not cancel UPDATELAYERTIMER first.
    /// </summary>
    private void SETNATIVEBACKGROUND( SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 695;
        // 0 selects NONE. Any other value n becomes NATIVE_n, so 2 gives NATIVE_2.
        if ( Functions.TestForTrue  ( ( VALUE)  ) ) 
            { 
            __context__.SourceCodeLine = 696;
            CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NATIVE_" + Functions.ItoA (  (int) ( VALUE ) ) + "\"}"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 698;
            CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NONE\"}"  ) ; 
            } 
        
        __context__.SourceCodeLine = 699;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 700;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Converts the numeric source encoding to the device's source name and sends it for one layer
    /// of the given preset. 0 gives NONE. 1..100 gives LIVE_n. 101..200 gives STILL_(n-100), so 105
    /// gives STILL_5. 201..300 are refused. 301..399 give SCREEN_(n-300), but only when SCREENNAME
    /// contains an uppercase A. 400 and above give COLOR.
    /// </summary>
    private void SETLAYERSOURCE( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE 
        ) 
        { 
        CrestronString CWORK;
        CrestronString SSTATE;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        SSTATE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
        
        
        __context__.SourceCodeLine = 707;
        // Cancelled first. A refused value returns afterwards without re-arming, so any pending
        // update trigger is dropped.
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 708;
        // Range checks run from the top down, so the exact boundaries are: 300 is refused, 301 is
        // SCREEN_1, and 400 is COLOR.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 709;
            SSTATE  .UpdateValue ( "NONE"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 710;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 400))  ) ) 
                { 
                __context__.SourceCodeLine = 711;
                SSTATE  .UpdateValue ( "COLOR"  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 712;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 300))  ) ) 
                    { 
                    __context__.SourceCodeLine = 714;
                    // Find is case-sensitive and matches an A anywhere in the name.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "A" , SCREENNAME ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 715;
                        SSTATE  .UpdateValue ( "SCREEN_" + Functions.ItoA (  (int) ( VALUE - 300 ) )  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 718;
                        ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                        __context__.SourceCodeLine = 719;
                        return; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 722;
                    // Values 201..300 always produce the error and send nothing.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 200))  ) ) 
                        { 
                        __context__.SourceCodeLine = 724;
                        ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                        __context__.SourceCodeLine = 725;
                        return; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 727;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 100))  ) ) 
                            { 
                            __context__.SourceCodeLine = 728;
                            SSTATE  .UpdateValue ( "STILL_" + Functions.ItoA (  (int) ( VALUE - 100 ) )  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 730;
                            SSTATE  .UpdateValue ( "LIVE_" + Functions.ItoA (  (int) ( VALUE ) )  ) ; 
                            } 
                        
                        } 
                    
                    } 
                
                } 
            
            } 
        
        __context__.SourceCodeLine = 732;
        // The source name is quoted inside the patch value, unlike the numeric geometry values.
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/source/@props/inputNum\",\"value\":\"" + SSTATE + "\"}"  ) ; 
        __context__.SourceCodeLine = 733;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 734;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Sends the layer's new width for the given preset, then re-arms the update trigger.
    /// </summary>
    private void SETLAYERWIDTH( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE 
        ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 739;
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 740;
        // The number is written unquoted, so the patch value is a JSON number.
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/sizeH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
        __context__.SourceCodeLine = 741;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 742;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Sends the layer's new height for the given preset, then re-arms the update trigger.
    /// </summary>
    private void SETLAYERHEIGHT( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE 
        ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 747;
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 748;
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/sizeV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
        __context__.SourceCodeLine = 749;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 750;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Sends posV for the given preset. The value is a signed short, so it can be negative.
    /// </summary>
    private void SETLAYERTOP( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE 
        ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 755;
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 756;
        // ItoA of the signed value goes directly into the JSON number.
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
        __context__.SourceCodeLine = 757;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 758;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Sends posH for the given preset. The size handlers call it right after SETLAYERWIDTH to keep
    /// the layer's left edge in place.
    /// </summary>
    private void SETLAYERLEFT( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE 
        ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 763;
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 764;
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
        __context__.SourceCodeLine = 765;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 766;
        // The timer is cancelled both before and after the send, then re-armed once.
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 767;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Replaces the edge style list of one layer in the given preset.
    /// </summary>
    private void SETBORDER( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , CrestronString VALUE 
        ) 
        { 
        CrestronString CWORK;
        CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 772;
        // VALUE is placed inside a JSON array. "EDGE", including its quotes, gives ["EDGE"], and
        // an empty string gives [], which clears the list.
        CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/border/edge/@props/style\",\"value\":[" + VALUE + "]}"  ) ; 
        __context__.SourceCodeLine = 773;
        SENDTODEVICE (  __context__ , CWORK) ; 
        __context__.SourceCodeLine = 774;
        CancelWait ( "UPDATELAYERTIMER" ) ; 
        __context__.SourceCodeLine = 775;
        UPDATELAYER (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Retrieve-infos hook handed to the library in FunctionMain. It runs a full refresh that
    /// includes the transition state.
    /// </summary>
    public void REFRESHINFOSCALLBACK (  ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 778;
        REFRESHINFOSFN (  __context__ , (ushort)( 1 )) ; 
        
        
        }
        finally
        { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// REFRESHINFOS push: full refresh including the transition query.
    /// </summary>
    private object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 785;
            REFRESHINFOSFN (  __context__ , (ushort)( 1 )) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// TAKE_CMD push: sets xTake on this screen's group. TAKE_FB follows from the take status reply.
/// </summary>
private object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString CWORK;
            CWORK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 791;
            // The JSON text is built by hand, with a space after the comma before "value".
            CWORK  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/xTake\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 792;
            SENDTODEVICE (  __context__ , CWORK) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Native background source change for whichever preset is currently preview.
/// </summary>
private object PRVNATIVESOURCE_CMD_OnChange_2 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 796;
            SETNATIVEBACKGROUND (  __context__ , PREVIEWPOSITION, (ushort)( PRVNATIVESOURCE_CMD[1].UshortValue )) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Native background source change for whichever preset is currently program.
/// </summary>
private object PRGNATIVESOURCE_CMD_OnChange_3 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 800;
            SETNATIVEBACKGROUND (  __context__ , PROGRAMPOSITION, (ushort)( PRGNATIVESOURCE_CMD[1].UshortValue )) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Source change on one preview layer. Layers above LAYERCOUNT_FB get a warning instead of a
/// command, so with 4 layers a change on element 6 only warns.
/// </summary>
private object PRVSOURCE_CMD_OnChange_4 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 805;
            // The changed array element's 1-based index is the layer number.
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 806;
            // The guard checks only the upper bound, against the feedback count.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 807;
                SETLAYERSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (ushort)( PRVSOURCE_CMD[ IDX ].UshortValue )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 809;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Source change on one program layer, with the same guard as the preview handler.
/// </summary>
private object PRGSOURCE_CMD_OnChange_5 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 814;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 815;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 816;
                SETLAYERSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (ushort)( PRGSOURCE_CMD[ IDX ].UshortValue )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 818;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Changes a preview layer's width while keeping its left edge fixed. The edge is taken as posH
/// minus half the width, the same offset PRVLEFT_CMD_OnChange_12 adds. The new posH is old posH
/// minus half the old width plus half the new width.
/// </summary>
private object PRVWIDTH_CMD_OnChange_6 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            ushort NEWLEFT = 0;
            
            
            __context__.SourceCodeLine = 824;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 825;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 827;
                // Example: with cached posH 500 and width 400, a new width of 600 gives 500 - 200
                // + 300 = 600. The cache changes only when the device reports back, so quick
                // successive changes start from the last reported geometry.
                NEWLEFT = (ushort) ( ((int)POSDIMLIST[ IDX ].PRVLEFT) - ((int)POSDIMLIST[ IDX ].PRVWIDTH) / 2 + ((int)PRVWIDTH_CMD[ IDX ].UshortValue) / 2 ) ; 
                __context__.SourceCodeLine = 828;
                // Width is sent before left. Both sends re-arm the single update trigger.
                SETLAYERWIDTH (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (ushort)( PRVWIDTH_CMD[ IDX ].UshortValue )) ; 
                __context__.SourceCodeLine = 829;
                SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (short)( NEWLEFT )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 832;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Program-preset counterpart of the width handler, using the PRG cache fields.
/// </summary>
private object PRGWIDTH_CMD_OnChange_7 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            ushort NEWPOS = 0;
            
            
            __context__.SourceCodeLine = 838;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 839;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 841;
                NEWPOS = (ushort) ( ((int)POSDIMLIST[ IDX ].PRGLEFT) - ((int)POSDIMLIST[ IDX ].PRGWIDTH) / 2 + ((int)PRGWIDTH_CMD[ IDX ].UshortValue) / 2 ) ; 
                __context__.SourceCodeLine = 842;
                SETLAYERWIDTH (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (ushort)( PRGWIDTH_CMD[ IDX ].UshortValue )) ; 
                __context__.SourceCodeLine = 843;
                SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (short)( NEWPOS )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 846;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Changes a preview layer's height while keeping its top edge fixed. It uses the same arithmetic
/// as the width handler, on posV and the cached height.
/// </summary>
private object PRVHEIGHT_CMD_OnChange_8 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            ushort NEWPOS = 0;
            
            
            __context__.SourceCodeLine = 852;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 853;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 855;
                // Example: cached posV 300 and height 200 with a new height of 100 gives 300 - 100
                // + 50 = 250.
                NEWPOS = (ushort) ( ((int)POSDIMLIST[ IDX ].PRVTOP) - ((int)POSDIMLIST[ IDX ].PRVHEIGHT) / 2 + ((int)PRVHEIGHT_CMD[ IDX ].UshortValue) / 2 ) ; 
                __context__.SourceCodeLine = 856;
                SETLAYERHEIGHT (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (ushort)( PRVHEIGHT_CMD[ IDX ].UshortValue )) ; 
                __context__.SourceCodeLine = 857;
                SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (short)( NEWPOS )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 860;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Program-preset counterpart of the height handler.
/// </summary>
private object PRGHEIGHT_CMD_OnChange_9 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            ushort NEWPOS = 0;
            
            
            __context__.SourceCodeLine = 866;
            // Pauses 5 ticks, 50 ms, before reading the changed index and the cache.
            Functions.Delay (  (int) ( 5 ) ) ; 
            __context__.SourceCodeLine = 867;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 868;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                { 
                __context__.SourceCodeLine = 870;
                NEWPOS = (ushort) ( ((int)POSDIMLIST[ IDX ].PRGTOP) - ((int)POSDIMLIST[ IDX ].PRGHEIGHT) / 2 + ((int)PRGHEIGHT_CMD[ IDX ].UshortValue) / 2 ) ; 
                __context__.SourceCodeLine = 871;
                SETLAYERHEIGHT (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (ushort)( PRGHEIGHT_CMD[ IDX ].UshortValue )) ; 
                SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (short)( NEWPOS )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 874;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Moves a preview layer's top edge after a 50 ms pause.
/// </summary>
private object PRVTOP_CMD_OnChange_10 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 879;
            Functions.Delay (  (int) ( 5 ) ) ; 
            __context__.SourceCodeLine = 880;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 881;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                {
                __context__.SourceCodeLine = 882;
                // posV is sent as the requested top plus half the current height feedback. A top
                // of 100 on a layer 200 high sends 200.
                SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (short)( PRVTOP_CMD[ IDX ].ShortValue + PRVHEIGHT_FB[ IDX ].Value / 2 )) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 884;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Program-preset counterpart of the top handler, using PRGHEIGHT_FB for the half-height offset.
/// </summary>
private object PRGTOP_CMD_OnChange_11 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 889;
            Functions.Delay (  (int) ( 5 ) ) ; 
            __context__.SourceCodeLine = 890;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 891;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                {
                __context__.SourceCodeLine = 892;
                SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (short)( PRGTOP_CMD[ IDX ].ShortValue + PRGHEIGHT_FB[ IDX ].Value / 2 )) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 894;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Moves a preview layer's left edge after a 50 ms pause.
/// </summary>
private object PRVLEFT_CMD_OnChange_12 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 899;
            Functions.Delay (  (int) ( 5 ) ) ; 
            __context__.SourceCodeLine = 900;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 901;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                {
                __context__.SourceCodeLine = 902;
                // posH is the requested left plus half the current width feedback. A left of 0 on
                // a layer 400 wide sends 200.
                SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( IDX ), (short)( PRVLEFT_CMD[ IDX ].ShortValue + PRVWIDTH_FB[ IDX ].Value / 2 )) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 904;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Program-preset counterpart of the left handler.
/// </summary>
private object PRGLEFT_CMD_OnChange_13 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            
            __context__.SourceCodeLine = 909;
            // Here the index is read before the pause, while the other delayed handlers read it
            // after.
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 910;
            Functions.Delay (  (int) ( 5 ) ) ; 
            __context__.SourceCodeLine = 911;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX <= LAYERCOUNT_FB.Value))  ) ) 
                {
                __context__.SourceCodeLine = 912;
                SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( IDX ), (short)( PRGLEFT_CMD[ IDX ].ShortValue + PRGWIDTH_FB[ IDX ].Value / 2 )) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 914;
                DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( IDX )) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns on the edge border of the pushed layer in the preview preset.
/// </summary>
private object ENABLEPREVBORDER_CMD_OnPush_14 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString COLOR;
            COLOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 919;
            // The quotes are part of the value, so SETBORDER produces the JSON array ["EDGE"].
            COLOR  .UpdateValue ( "\"EDGE\""  ) ; 
            __context__.SourceCodeLine = 920;
            SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), COLOR) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns off the edge border of the pushed preview layer by sending an empty style list.
/// </summary>
private object DISABLEPREVBORDER_CMD_OnPush_15 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 924;
            // The empty string becomes [] in the patch.
            SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), ""
            ) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns on the edge border of the pushed layer in the program preset.
/// </summary>
private object ENABLEPROGBORDER_CMD_OnPush_16 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString COLOR;
            COLOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 929;
            COLOR  .UpdateValue ( "\"EDGE\""  ) ; 
            __context__.SourceCodeLine = 930;
            SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), COLOR) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns off the edge border of the pushed program layer.
/// </summary>
private object DISABLEPROGBORDER_CMD_OnPush_17 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 934;
            SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), ""
            ) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sets a layer's border colour from red,green,blue text. The patch targets the program preset's
/// layer.
/// </summary>
private object BORDERCOLOR_CMD_OnChange_18 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IDX = 0;
            
            CrestronString CJSON;
            libAnalogway.ResponseStruct COLORRESP;
            COLORRESP = default( libAnalogway.ResponseStruct );
            
            CJSON  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 941;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 942;
            // splitData fills COLORRESP with the comma-separated parts and their count.
            libAnalogway.StringHelper.splitData(((System.Object)(BORDERCOLOR_CMD[ IDX ])).ToString(), ","  , ref COLORRESP) ; 
            __context__.SourceCodeLine = 943;
            // Exactly three parts are needed. "255,0,128" passes, while "255,0" or "1,2,3,4" fall
            // through to the warning.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( COLORRESP.count == 3 ))  ) ) 
                { 
                __context__.SourceCodeLine = 945;
                // The parts are inserted as-is, so "255,0,128" gives red 255, green 0, blue 128.
                // Non-numeric parts would be placed into the JSON unchanged.
                CJSON  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/border/edge/color/@props\",\"value\":{\"red\":" + COLORRESP.dataElts[ 0 ] + ", \"green\":" + COLORRESP.dataElts[ 1 ] + " , \"blue\":" + COLORRESP.dataElts[ 2 ] + "}}"  ) ; 
                __context__.SourceCodeLine = 947;
                SENDTODEVICE (  __context__ , CJSON) ; 
                __context__.SourceCodeLine = 948;
                CancelWait ( "UPDATELAYERTIMER" ) ; 
                __context__.SourceCodeLine = 949;
                UPDATELAYER (  __context__  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 952;
                // The rejected text is shown on ERROR_TXT through WARN.
                WARN (  __context__ , "Bad layer color format to apply: ", BORDERCOLOR_CMD[ IDX ]) ; 
                } 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns copy mode on for this screen's group. The feedback follows from the copyMode reply.
/// </summary>
private object ENABLECOPYSCREENMODE_CMD_OnPush_19 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString CJSON;
            CJSON  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 957;
            CJSON  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 958;
            SENDTODEVICE (  __context__ , CJSON) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Turns copy mode off for this screen's group.
/// </summary>
private object DISABLECOPYSCREENMODE_CMD_OnPush_20 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString CJSON;
            CJSON  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 963;
            CJSON  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":false}"  ) ; 
            __context__.SourceCodeLine = 964;
            SENDTODEVICE (  __context__ , CJSON) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Registers this screen with the library. It builds a CallbackRegister named after the screen and
/// adds one quoted path template per reply type, assigning parserFn directly after each one. It
/// then sets REFRESHINFOSCALLBACK as the retrieve-infos hook and hands the register to
/// addFunctionRegister. Until that last call, none of the callbacks above are connected to replies.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    CrestronString REGEX;
    REGEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    libAnalogway.parser.CallbackRegister REG;
    REG = new libAnalogway.parser.CallbackRegister();
    
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
        
        __context__.SourceCodeLine = 975;
        // Register name, for example "AnalogwayScreen S1" for a screen named S1.
        REG . name = ((System.Object)("AnalogwayScreen " + SCREENNAME)).ToString() ; 
        __context__.SourceCodeLine = 976;
        // The templates below are built after this returns.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 980;
        // Templates are quoted path strings, matching the quoted path at the start of each reply.
        REGEX  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/isUsed\""  ) ; 
        __context__.SourceCodeLine = 981;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 982;
        // Each template is paired with the callback assigned directly after it. Adding entries
        // needs the same add-then-assign order.
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SCREENAVAILABLECALLBACK );
        __context__.SourceCodeLine = 984;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/size/@props/sizeH\""  ) ; 
        __context__.SourceCodeLine = 985;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 986;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SCREENWIDTHCALLBACK );
        __context__.SourceCodeLine = 988;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/size/@props/sizeV\""  ) ; 
        __context__.SourceCodeLine = 989;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 990;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SCREENHEIGHTCALLBACK );
        __context__.SourceCodeLine = 992;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/@props/layerCount\""  ) ; 
        __context__.SourceCodeLine = 993;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 994;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( LAYERCOUNTCALLBACK );
        __context__.SourceCodeLine = 996;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/transitionGroup\""  ) ; 
        __context__.SourceCodeLine = 997;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 998;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( GROUPCALLBACK );
        __context__.SourceCodeLine = 1000;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/label\""  ) ; 
        __context__.SourceCodeLine = 1001;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1002;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( LABELCALLBACK );
        __context__.SourceCodeLine = 1005;
        // This template has no screen name, so transition replies for every screen group reach
        // TBARSTATECALLBACK, which filters by name.
        REGEX  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
        __context__.SourceCodeLine = 1006;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1007;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( TBARSTATECALLBACK );
        __context__.SourceCodeLine = 1009;
        // Each _?_VAL_!_ marks a captured path segment. The callbacks read the captures in order
        // from RESP.dataElts: the preset letter as element 0 and the layer name as element 1.
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/source\""  ) ; 
        __context__.SourceCodeLine = 1010;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1011;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SOURCECALLBACK );
        __context__.SourceCodeLine = 1013;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/position\""  ) ; 
        __context__.SourceCodeLine = 1014;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1015;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( POSITIONCALLBACK );
        __context__.SourceCodeLine = 1017;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props/style\""  ) ; 
        __context__.SourceCodeLine = 1018;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1019;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( BORDERENABLECALLBACK );
        __context__.SourceCodeLine = 1021;
        // A single capture here, the layer number, which arrives as dataElts[0].
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/capability\""  ) ; 
        __context__.SourceCodeLine = 1022;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1023;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( LAYERCAPABILITIESCALLBACK );
        __context__.SourceCodeLine = 1025;
        // The up and down templates share PROCESSLAYERCAPABILITIES through their two thin
        // callbacks.
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/up\""  ) ; 
        __context__.SourceCodeLine = 1026;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1027;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( PROGRAMLAYEROUTOFCAPACITIESUPCALLBACK );
        __context__.SourceCodeLine = 1029;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/down\""  ) ; 
        __context__.SourceCodeLine = 1030;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1031;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( PROGRAMLAYEROUTOFCAPACITIESDOWNCALLBACK );
        __context__.SourceCodeLine = 1033;
        REGEX  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\""  ) ; 
        __context__.SourceCodeLine = 1034;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1035;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( COPYSCREENMODECALLBACK );
        __context__.SourceCodeLine = 1037;
        REGEX  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/take\""  ) ; 
        __context__.SourceCodeLine = 1038;
        REG . addParserTemplate ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1039;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( TAKEFEEDBACKCALLBACK );
        __context__.SourceCodeLine = 1043;
        // The three whole-object paths use addParserTemplateNoRegister instead of
        // addParserTemplate. Their callbacks parse full JSON objects.
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status\""  ) ; 
        __context__.SourceCodeLine = 1044;
        REG . addParserTemplateNoRegister ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1045;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SCREENSTATUSCALLBACK );
        __context__.SourceCodeLine = 1047;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control\""  ) ; 
        __context__.SourceCodeLine = 1048;
        REG . addParserTemplateNoRegister ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1049;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( SCREENCONTROLSTATECALLBACK );
        __context__.SourceCodeLine = 1051;
        REGEX  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props\""  ) ; 
        __context__.SourceCodeLine = 1052;
        REG . addParserTemplateNoRegister ( ((System.Object)(REGEX)).ToString() ) ; 
        __context__.SourceCodeLine = 1053;
        REG .parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction( BORDERCALLBACK );
        __context__.SourceCodeLine = 1056;
        // Lets the library trigger a full refresh of this screen.
        REG .retrieveInfoFn  =  new libAnalogway.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK );
        __context__.SourceCodeLine = 1057;
        // Until this call none of the templates above are attached to replies.
        AnalogwayInterface . addFunctionRegister ( REG ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Creates every signal at its join number and registers it with the module's lists. It also
    /// creates the four wait delegates and attaches one shared handler to each input array.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Storage for the NVRAM structure.
        _SplusNVRAM = new SplusNVRAM( this );
        
        PREVIEWPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
        PROGRAMPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
        // POSDIMLIST gets PRVWIDTH_CMD__AnalogSerialInput__ elements, which is 49. That covers
        // index 0 plus layers 1..48, so layer numbers index it directly.
        POSDIMLIST  = new STPOSDIM[ PRVWIDTH_CMD__AnalogSerialInput__ ];
        for( uint i = 0; i < PRVWIDTH_CMD__AnalogSerialInput__; i++ )
        {
            // Every entry is created here, so reads before any position reply find the structure's
            // initial values.
            POSDIMLIST [i] = new STPOSDIM( this, true );
            POSDIMLIST [i].PopulateCustomAttributeList( false );
            
        }
        
        // Single signals use their constant as the join number.
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        TAKE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
        
        // 48-element arrays, one element per layer.
        ENABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            // Element i+1 gets join base+i. The second argument passes the array's base join.
            ENABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD[i+1] );
        }
        
        DISABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            DISABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD[i+1] );
        }
        
        ENABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            ENABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD[i+1] );
        }
        
        DISABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            DISABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD[i+1] );
        }
        
        // Single-element arrays still use index 1, which is why handlers address them as [1].
        ENABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ENABLECOPYSCREENMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD[i+1] );
        }
        
        DISABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            DISABLECOPYSCREENMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD[i+1] );
        }
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        TAKE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( TAKE_FB__DigitalOutput__, TAKE_FB );
        
        IS_AVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( IS_AVAILABLE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_AVAILABLE_FB__DigitalOutput__, IS_AVAILABLE_FB );
        
        PREVBORDERENABLED_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PREVBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PREVBORDERENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PREVBORDERENABLED_FB__DigitalOutput__ + i, PREVBORDERENABLED_FB[i+1] );
        }
        
        PROGBORDERENABLED_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PROGBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PROGBORDERENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PROGBORDERENABLED_FB__DigitalOutput__ + i, PROGBORDERENABLED_FB[i+1] );
        }
        
        PREVIEWLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] );
        }
        
        PROGRAMLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] );
        }
        
        COPYSCREENMODEENABLED_FB = new InOutArray<DigitalOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            COPYSCREENMODEENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, COPYSCREENMODEENABLED_FB[i+1] );
        }
        
        PRVNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            PRVNATIVESOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD[i+1] );
        }
        
        PRVSOURCE_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD[i+1] );
        }
        
        PRVWIDTH_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD[i+1] );
        }
        
        PRVHEIGHT_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD[i+1] );
        }
        
        PRVTOP_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD[i+1] );
        }
        
        PRVLEFT_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD[i+1] );
        }
        
        PRGNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            PRGNATIVESOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD[i+1] );
        }
        
        PRGSOURCE_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD[i+1] );
        }
        
        PRGWIDTH_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD[i+1] );
        }
        
        PRGHEIGHT_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD[i+1] );
        }
        
        PRGTOP_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD[i+1] );
        }
        
        PRGLEFT_CMD = new InOutArray<AnalogInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD[i+1] );
        }
        
        SCREENWIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENWIDTH_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SCREENWIDTH_FB__AnalogSerialOutput__, SCREENWIDTH_FB );
        
        SCREENHEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENHEIGHT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SCREENHEIGHT_FB__AnalogSerialOutput__, SCREENHEIGHT_FB );
        
        LAYERCOUNT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LAYERCOUNT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LAYERCOUNT_FB__AnalogSerialOutput__, LAYERCOUNT_FB );
        
        PRVNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            PRVNATIVESOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRVNATIVESOURCE_FB[i+1] );
        }
        
        PRVSOURCE_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVSOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVSOURCE_FB__AnalogSerialOutput__ + i, PRVSOURCE_FB[i+1] );
        }
        
        PRVWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVWIDTH_FB__AnalogSerialOutput__ + i, PRVWIDTH_FB[i+1] );
        }
        
        PRVHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVHEIGHT_FB__AnalogSerialOutput__ + i, PRVHEIGHT_FB[i+1] );
        }
        
        PRVTOP_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVTOP_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVTOP_FB__AnalogSerialOutput__ + i, PRVTOP_FB[i+1] );
        }
        
        PRVLEFT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRVLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVLEFT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRVLEFT_FB__AnalogSerialOutput__ + i, PRVLEFT_FB[i+1] );
        }
        
        PRGNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            PRGNATIVESOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRGNATIVESOURCE_FB[i+1] );
        }
        
        PRGSOURCE_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGSOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGSOURCE_FB__AnalogSerialOutput__ + i, PRGSOURCE_FB[i+1] );
        }
        
        PRGWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGWIDTH_FB__AnalogSerialOutput__ + i, PRGWIDTH_FB[i+1] );
        }
        
        PRGHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGHEIGHT_FB__AnalogSerialOutput__ + i, PRGHEIGHT_FB[i+1] );
        }
        
        PRGTOP_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGTOP_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGTOP_FB__AnalogSerialOutput__ + i, PRGTOP_FB[i+1] );
        }
        
        PRGLEFT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            PRGLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGLEFT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( PRGLEFT_FB__AnalogSerialOutput__ + i, PRGLEFT_FB[i+1] );
        }
        
        BORDERCOLOR_CMD = new InOutArray<StringInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            // Each colour string input holds at most 32 characters.
            BORDERCOLOR_CMD[i+1] = new Crestron.Logos.SplusObjects.StringInput( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD[i+1] );
        }
        
        SCREENGROUP_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            SCREENGROUP_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENGROUP_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SCREENGROUP_TXT__AnalogSerialOutput__ + i, SCREENGROUP_TXT[i+1] );
        }
        
        SCREENLABEL_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            SCREENLABEL_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENLABEL_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SCREENLABEL_TXT__AnalogSerialOutput__ + i, SCREENLABEL_TXT[i+1] );
        }
        
        LAYERCAPABILITIES_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            LAYERCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, LAYERCAPABILITIES_FB[i+1] );
        }
        
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        // Parameter holding the screen name used in every path.
        SCREENNAME = new Crestron.Logos.SplusObjects.StringParameter( SCREENNAME__Parameter__, this );
        m_ParameterList.Add( SCREENNAME__Parameter__, SCREENNAME );
        
        
        // Each delegate is bound once here and reused by every CreateWait for its name.
        LAYER_COUNT_TIMER_Callback = new WaitFunction( LAYER_COUNT_TIMER_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_4___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_4___CallbackFn );
        CHECK_LAYER_POS_TIMER_Callback = new WaitFunction( CHECK_LAYER_POS_TIMER_CallbackFn );
        UPDATELAYERTIMER_Callback = new WaitFunction( UPDATELAYERTIMER_CallbackFn );
        
        // Every element of a per-layer array shares one handler, which recovers the element with
        // GetLastModifiedArrayIndex.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
        for( uint i = 0; i < 1; i++ )
            PRVNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVNATIVESOURCE_CMD_OnChange_2, false ) );
            
        for( uint i = 0; i < 1; i++ )
            PRGNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGNATIVESOURCE_CMD_OnChange_3, false ) );
            
        // Source changes on all 48 preview layers route to one handler.
        for( uint i = 0; i < 48; i++ )
            PRVSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVSOURCE_CMD_OnChange_4, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRGSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGSOURCE_CMD_OnChange_5, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRVWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVWIDTH_CMD_OnChange_6, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRGWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGWIDTH_CMD_OnChange_7, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRVHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVHEIGHT_CMD_OnChange_8, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRGHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGHEIGHT_CMD_OnChange_9, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRVTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVTOP_CMD_OnChange_10, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRGTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGTOP_CMD_OnChange_11, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRVLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVLEFT_CMD_OnChange_12, false ) );
            
        for( uint i = 0; i < 48; i++ )
            PRGLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGLEFT_CMD_OnChange_13, false ) );
            
        for( uint i = 0; i < 48; i++ )
            ENABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPREVBORDER_CMD_OnPush_14, false ) );
            
        for( uint i = 0; i < 48; i++ )
            DISABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPREVBORDER_CMD_OnPush_15, false ) );
            
        for( uint i = 0; i < 48; i++ )
            ENABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPROGBORDER_CMD_OnPush_16, false ) );
            
        for( uint i = 0; i < 48; i++ )
            DISABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPROGBORDER_CMD_OnPush_17, false ) );
            
        for( uint i = 0; i < 48; i++ )
            BORDERCOLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( BORDERCOLOR_CMD_OnChange_18, false ) );
            
        for( uint i = 0; i < 1; i++ )
            ENABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLECOPYSCREENMODE_CMD_OnPush_19, false ) );
            
        for( uint i = 0; i < 1; i++ )
            DISABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLECOPYSCREENMODE_CMD_OnPush_20, false ) );
            
        // The NVRAM structure declares no fields.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding to the SplusObject base.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_SCREEN_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 or 0 so null checks fit the S+ integer truth tests used above.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// CEvent wrapper whose Reset, Set and Wait return 1 or 0 instead of bool.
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
    /// CMutex wrapper whose WaitForMutex returns 1 or 0 instead of bool.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
    /// <summary>
    /// Empty NVRAM structure attached to the module in LogosSplusInitialize.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {

        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        }
    
    /// <summary>
    /// Assigned in LogosSplusInitialize and exposed through NVRAM.
    /// </summary>
    SplusNVRAM _SplusNVRAM = null;
    
}
}
