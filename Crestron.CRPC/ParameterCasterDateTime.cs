/*
 * Converts a string parameter to DateTime with DateTime.Parse. A null value throws an
 * INVALID_PARAMS CrpcJsonException that names the parameter.
 */
using System;

namespace Crestron.CRPC
{
    internal class ParameterCasterDateTime : ParameterCasterBase
    {
        public ParameterCasterDateTime(string name, int ix) : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {

            if (src == null)
                throw new CrpcJsonException(Common.JSONRPCConstants.INVALID_PARAMS, string.Format("The value for parameter {0} is null", ParameterName), null);
            return DateTime.Parse((string)src);
        }
    }
}
