/*
 * Converts a JSON integer parameter to a uint. It rejects null, and any value outside 0 to
 * 4294967295, with an INVALID_PARAMS CrpcJsonException naming the parameter.
 */
namespace Crestron.CRPC
{
    class ParameterCasterUInt32 : ParameterCasterBase
    {
        public ParameterCasterUInt32(string name, int ix)
            : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {
            if (src == null)
                    throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));

                    // Unboxing requires src to be a boxed long; a boxed int or double throws
                    // InvalidCastException. For example, -1 fails the range check, while
                    // 3000000000 returns as a uint.
                    long val = (long)src;
                    if ((val >= uint.MinValue) && (val <= uint.MaxValue))
                    {
                        return (uint)val;
                    }
                    else
                    {
                        throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
                    }
        }
    }
}
