namespace Crestron.CRPC
{
    /// <summary>
    /// Converts a boxed long to ulong with no range check, so -1 becomes 18446744073709551615.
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
                    throw new CrpcJsonException(-32602, string.Format("The value for parameter {0} is null", this.ParameterName));

                    long val = (long)src;
                    ulong castedVal = (ulong)val;
                    return castedVal;
        }
    }
}
