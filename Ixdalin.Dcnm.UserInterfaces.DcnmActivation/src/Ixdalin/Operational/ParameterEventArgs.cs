using System;

namespace Ixdalin.Operational
{
    /// <summary>
    /// Event arguments that carry a single value.
    /// </summary>
    public class ParameterEventArgs<T> : EventArgs
    {
        public ParameterEventArgs(T parameter)
        {
            Parameter = parameter;
        }

        public T Parameter { get; private set; }
    }
}
