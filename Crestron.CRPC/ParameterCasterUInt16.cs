namespace Crestron.CRPC
{
    internal class ParameterCasterUInt16 : ParameterCasterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterCasterUInt16" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="ix">The ix.</param>
        public ParameterCasterUInt16(string name, int ix) : base(name, ix) { }

        #region Overrides of ParameterCasterBase

        /// <summary>
        /// Performs the cast.
        /// </summary>
        /// <param name="src">The src.</param>
        /// <exception cref="CrpcJsonException"></exception>
        public override object PerformCast(object src)
        {
            if (src == null)
                throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", ParameterName), null);
            // The unboxing cast requires src to be a boxed long, which is how Json.NET reads JSON
            // integers. Any other boxed type, such as a double from 1.0, throws
            // InvalidCastException rather than CrpcJsonException.
            var val = (long)src;
            // For example, 65535 passes, while 65536 and -1 are rejected as out of range.
            if (val >= ushort.MinValue && val <= ushort.MaxValue)
            {
                return (ushort)val;
            }
            throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The parameter value for {0} is out of range", ParameterName), null);
        }

        #endregion
    }
}
