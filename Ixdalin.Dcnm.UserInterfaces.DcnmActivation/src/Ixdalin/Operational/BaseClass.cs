using System;

namespace Ixdalin.Operational
{
    /// <summary>
    /// Base of disposable classes: Dispose runs Dispose(true) once, and derived classes release
    /// their resources in an override that calls this one.
    /// </summary>
    public abstract class BaseClass : IDisposable
    {
        protected bool Disposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            Disposed = true;
        }
    }
}
