/*
 * Holds a pair of ASCII strings, PREVIEW and PROGRAM, as an S+ structure whose members are set up
 * when it is constructed for its caller.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.CrestronSockets;
namespace UserModule_LIVEPREMIER_SCREENPRESETS_V1_0
{
    [SplusStructAttribute( -1, true, false )]
    public class STTBAR : SplusStructureBase
    {
        [SplusStructAttribute( 0, false, false )]
        public CrestronString PREVIEW;
        [SplusStructAttribute( 1, false, false )]
        public CrestronString PROGRAM;
        

        /// <summary>
        /// The caller and volatility flag go straight to SplusStructureBase, and both strings are
        /// then built with ASCII encoding, a size argument of 1 and the inherited Owner.
        /// </summary>
        public STTBAR( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            PREVIEW  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, Owner );
            PROGRAM  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, Owner );
            
        }
        
    }
    
}
