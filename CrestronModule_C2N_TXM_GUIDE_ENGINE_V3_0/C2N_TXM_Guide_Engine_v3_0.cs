/*
 * Defines three S+ structure types: a channel record, a category number-and-name pair, and a
 * category table built from fixed-size arrays. Each type derives from SplusStructureBase and
 * passes its caller and volatility flag to the base constructor. Each constructor then allocates
 * that instance's own string buffers or arrays, so no two instances share storage. The types only
 * hold data and have no methods that read or fill it.
 */
namespace CrestronModule_C2N_TXM_GUIDE_ENGINE_V3_0 {
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CHANNELDATA : Crestron.Logos.SplusObjects.SplusStructureBase {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort NUMBER;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort MAINCATEGORY;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString TITLE__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString ARTIST__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SONG__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public ushort STATUS;
        /// <summary>
        /// SID is the only signed field, so it can hold negative values, while NUMBER, MAINCATEGORY
        /// and STATUS cannot.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public short SID;
        
        /// <summary>
        /// The strings are built in the body rather than at declaration because they need Owner,
        /// which is inherited from the base. Each string is ASCII with a capacity of 32, and the
        /// numeric fields keep their default of zero.
        /// </summary>
        public CHANNELDATA( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            TITLE__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner ) ;
            ARTIST__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner ) ;
            SONG__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner ) ;
            
        }
        
    }
    
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYDATA : Crestron.Logos.SplusObjects.SplusStructureBase {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort CATNUMBER;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString CATNAME__DOLLAR__;
        
        public CATEGORYDATA( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            // The category name uses the same 32-character ASCII limit as the channel strings.
            CATNAME__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner ) ;
            
        }
        
    }
    
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYSTRUCTURE : Crestron.Logos.SplusObjects.SplusStructureBase {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort[] TOTAL;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort[,] MAP;
        
        public CATEGORYSTRUCTURE( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            // TOTAL has 32 entries, the same as MAP's first dimension. MAP holds 32 rows of 256
            // values, 8192 in all, and C# sets every value to zero when the arrays are allocated.
            TOTAL  = new ushort[ 32 ] ;
            MAP  = new ushort[ 32, 256 ] ;
            
        }
        
    }
    
    
}
