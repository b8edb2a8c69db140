/*
 * Declares three data records on the Crestron structure base: a channel record with a number, a
 * main category, three short text fields and a status; a category record pairing a number with a
 * name; and a table made of a 32-slot array and a 32 by 256 grid. The records carry no behavior of
 * their own. Each constructor only allocates its string or array storage, so every field can be
 * used as soon as an instance exists.
 */
namespace CrestronModule_C2N_TXM_GUIDE_ENGINE_V2_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CHANNELDATA : Crestron.Logos.SplusObjects.SplusStructureBase
    {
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
        /// The caller and volatility flag go straight to the base, which supplies the Owner used by
        /// the strings below.
        /// </summary>
        public CHANNELDATA(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
        // Each of the three text fields holds at most 32 ASCII characters.
        TITLE__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner );
        ARTIST__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner );
        SONG__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner );
        }
    }

    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYDATA : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort CATNUMBER;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString CATNAME__DOLLAR__;

        public CATEGORYDATA(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
        // The name uses the same 32-character ASCII capacity as the channel text fields.
        CATNAME__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, Owner );
        }
    }

    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class CATEGORYSTRUCTURE : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort[] TOTAL;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort[,] MAP;

        public CATEGORYSTRUCTURE(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
        // Valid indexes are 0 through 31, and every slot starts at zero.
        TOTAL = new ushort[ 32 ];
        // This grid holds 8192 values, all zero at first, and its first dimension spans the same 0
        // to 31 range as TOTAL.
        MAP = new ushort[ 32 , 256 ];
        }
    }
}
