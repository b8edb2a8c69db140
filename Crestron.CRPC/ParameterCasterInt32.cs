/*
 * Converts a JSON integer to an int parameter, failing with INVALID_PARAMS on null or on a value
 * outside the Int32 range.
 */
namespace Crestron.CRPC
{
    class ParameterCasterInt32 : ParameterCasterBase
    {
        public ParameterCasterInt32(string name, int ix) : base(name, ix) { }

        public override object PerformCast(object src)
        {
            if (src == null) throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));
            // Unboxing requires a boxed long; 2147483648 passes this cast but fails the range
            // check below.
            long val = (long)src;

            if (val >= int.MinValue && val <= int.MaxValue)
            {
                //it's in range 
                return (int)val;
            }
            else
            {
                throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
            }
        }
    }
}
