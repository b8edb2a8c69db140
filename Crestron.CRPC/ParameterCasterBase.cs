using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    /// <summary>
    /// Converts one named request parameter from its deserialized form into the type the target
    /// method parameter expects.
    /// </summary>
    internal abstract class ParameterCasterBase : IParameterCaster
    {
        private readonly string _paramName;
        private readonly int _paramIndex;

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string ParameterName
        {
            get { return _paramName; }
        }
        /// <summary>
        /// Gets the index of the parameter.
        /// </summary>
        /// <value>
        /// The index of the parameter.
        /// </value>
        public int ParameterIndex
        {
            get { return _paramIndex; }
        }
        /// <summary>
        /// Performs the cast.
        /// </summary>
        /// <param name="src">The src.</param>
        public abstract object PerformCast(object src);

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterCasterBase"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="ix">The ix.</param>
        public ParameterCasterBase(string name, int ix)
        {
            _paramName = name;
            _paramIndex = ix;
        }
    }
}
