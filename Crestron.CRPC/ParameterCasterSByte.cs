/*
 * Converts a JSON integer parameter to an sbyte. It rejects null, and any value outside -128 to
 * 127, with an INVALID_PARAMS CrpcJsonException naming the parameter.
 */
namespace Crestron.CRPC
{
    class ParameterCasterSByte : ParameterCasterBase
    {
        public ParameterCasterSByte(string name, int ix)
            : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {
            if (src == null)
                    throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", this.ParameterName));

                    // Unboxing requires src to be a boxed long; a boxed int or double throws
                    // InvalidCastException. For example, 200 fails the range check, while -100
                    // returns (sbyte)-100.
                    long val = (long)src;
                    if ((val >= sbyte.MinValue) && (val <= sbyte.MaxValue))
                    {
                        return (sbyte)val;
                    }
                    else
                    {
                        throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", this.ParameterName));
                    }
        }
    }
}
