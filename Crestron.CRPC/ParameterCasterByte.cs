/*
 * Converts a JSON value to a byte parameter, rejecting null and values outside 0 to 255 with
 * INVALID_PARAMS.
 */
namespace Crestron.CRPC
{
    class ParameterCasterByte : ParameterCasterBase
    {
        public ParameterCasterByte(string name, int ix) : base(name, ix) { }

        public override object PerformCast(object src)
        {
            if (src == null) throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));
            // Unboxing needs a boxed long, which is how Json.NET reads integers; 256 or -1 then
            // fails the range check below.
            long val = (long)src;

            if (val >= 0 && val <= byte.MaxValue)
            {
                //it's in range 
                return (byte)val;
            }
            else
            {
                throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
            }
        }
    }
}
