/*
 * Converts a JSON integer parameter to a short. It rejects null, and any value outside -32768 to
 * 32767, with an INVALID_PARAMS CrpcJsonException naming the parameter.
 */
namespace Crestron.CRPC
{
    class ParameterCasterInt16 : ParameterCasterBase
    {
        public ParameterCasterInt16(string name, int ix)
            : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {
            if (src == null)
                    throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));

                    // Unboxing requires src to be a boxed long; a boxed int or double throws
                    // InvalidCastException. For example, 40000 fails the range check, while -5
                    // returns (short)-5.
                    long val = (long)src;
                    if ((val >= short.MinValue) && (val <= short.MaxValue))
                    {
                        return (short)val;
                    }
                    else
                    {
                        throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
                    }
        }
    }
}
