/*
 * PerformCast rejects null, unboxes the long, then rejects negatives before the narrowing cast.
 */
namespace Crestron.CRPC
{
    /// <summary>
    /// Converts a boxed long to ulong. Negative values are rejected.
    /// </summary>
    class ParameterCasterUInt64 : ParameterCasterBase
    {
        public ParameterCasterUInt64(string name, int ix)
            : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {
            if (src == null)
                    throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));

                    // Only a boxed long unboxes here; any other boxed type throws
                    // InvalidCastException.
                    long val = (long)src;
                    // Without this check, -1 would wrap to 18446744073709551615.
                    if (val < 0)
                        throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
                    return (ulong)val;
        }
    }
}
