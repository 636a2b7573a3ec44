// Stand-in for COM+ (System.EnterpriseServices), which is .NET Framework only and needs the
// Windows COM+ host. It holds only what the project uses. There is no object pool: Dispose
// deactivates the object, as COM+ does for a component without object pooling, and every new
// component is a fresh object.
using System;

namespace System.EnterpriseServices {
    public class ServicedComponent : ContextBoundObject, IDisposable {
        protected virtual void Activate() {
        }
        protected virtual void Deactivate() {
        }
        protected virtual bool CanBePooled() {
            return false;
        }
        public void Dispose() {
            Deactivate();
        }
    }
}
