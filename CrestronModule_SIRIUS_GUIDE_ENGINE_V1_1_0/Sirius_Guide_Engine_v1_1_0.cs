/*
 * Defines three record types for a Crestron SIMPL+ module: a channel record with numeric fields
 * and four fixed-capacity ASCII text fields, a category record pairing a number with a short name,
 * and a table that groups ushort entries into category rows. Each type derives from
 * SplusStructureBase, and its constructor passes the calling SplusObject and the volatility flag
 * to that base. Every string a constructor allocates is created with the base's Owner, so it is
 * tied to that same object.
 */
namespace CrestronModule_SIRIUS_GUIDE_ENGINE_V1_1_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CHANNELDATA : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        /// <summary>
        /// String capacities are fixed here when the record is created: up to 20 ASCII characters
        /// for TITLE and up to 36 each for ARTIST, SONG and COMPOSER.
        /// </summary>
        public CHANNELDATA(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            TITLE__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, Owner );
            ARTIST__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, Owner );
            SONG__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, Owner );
            COMPOSER__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 36, Owner );
        }
        /// <summary>
        /// The index in each field's SplusStructAttribute fixes that field's position in the
        /// structure, running 0 to 6 here. The three numeric fields start at 0.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort NUMBER  = (ushort) ( 0 ) ;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort MAINCATEGORY  = (ushort) ( 0 ) ;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort STATUS  = (ushort) ( 0 ) ;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        
        public Crestron.Logos.SplusObjects.CrestronString TITLE__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        
        public Crestron.Logos.SplusObjects.CrestronString ARTIST__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        
        public Crestron.Logos.SplusObjects.CrestronString SONG__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        
        public Crestron.Logos.SplusObjects.CrestronString COMPOSER__DOLLAR__;
        
        
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYDATA : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        /// <summary>
        /// The category name is created with room for 16 ASCII characters, fewer than any text
        /// field of a channel record.
        /// </summary>
        public CATEGORYDATA(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            CATNAME__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, Owner );
        }
        /// <summary>
        /// CATNUMBER starts at 0 until it is assigned.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort CATNUMBER  = (ushort) ( 0 ) ;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        
        public Crestron.Logos.SplusObjects.CrestronString CATNAME__DOLLAR__;
        
        
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYSTRUCTURE : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        public CATEGORYSTRUCTURE(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            // One count per category row: how many MAP slots in that row are filled. It starts at
            // zero because the array is newly allocated.
            TOTAL  = new ushort[ 52 ] ;
            // Row r of MAP pairs with TOTAL[r], and both use row indexes 0 to 51. Each row has
            // room for 234 entries, so the whole table holds 52 × 234 = 12,168 ushort slots, all
            // starting at 0.
            MAP  = new ushort[ 52, 234 ] ;
            
        }
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort[] TOTAL;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort[,] MAP;
        
        
    }
    
}
