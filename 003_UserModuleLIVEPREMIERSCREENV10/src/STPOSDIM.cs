/*
 * Holds the position and size of the preview layer and the program layer in one SplusStructureBase
 * that S+ code can pass around. It has no logic of its own: every field is public and is set and
 * read directly.
 */
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using libAnalogway;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;

namespace UserModule_LIVEPREMIER_SCREEN_V1_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class STPOSDIM : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        /// <summary>
        /// Fields 0 to 3 hold the preview layer and 4 to 7 the program layer: sizes as 16-bit unsigned
        /// values, positions as 16-bit signed values.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
            public ushort PRVWIDTH;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
            public ushort PRVHEIGHT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
            public short PRVTOP;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
            public short PRVLEFT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
            public ushort PRGWIDTH;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
            public ushort PRGHEIGHT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
            public short PRGTOP;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(7, false, false)]
            public short PRGLEFT;
        
        /// <summary>
        /// Hands the owning S+ object and the volatility flag unchanged to the base. No field is
        /// set here, so all eight start at the C# default of zero.
        /// </summary>
        public STPOSDIM( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) { }
    }
}
