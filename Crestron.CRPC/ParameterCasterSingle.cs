/*
 * Converts a JSON number to a float parameter, failing with INVALID_PARAMS on null or when the
 * value lies beyond the float range.
 */
namespace Crestron.CRPC
{
    class ParameterCasterSingle : ParameterCasterBase
    {
        public ParameterCasterSingle(string name, int ix) : base(name, ix) { }

        public override object PerformCast(object src)
        {
            if (src == null) throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));
            // Unboxing requires a boxed double, so a JSON integer read as long throws
            // InvalidCastException here. NaN fails both comparisons below and is reported as out
            // of range, as is 1e39.
            double val = (double)src;

            if (val >= float.MinValue && val <= float.MaxValue)
            {
                //it's in range 
                return (float)val;
            }
            else
            {
                throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
            }
        }
    }
}
