/*
 * Keeps a process-wide stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The static constructor creates the shared lock and the one
 * instance, whose constructor subscribes the unload method to both events. AddHandler pushes
 * callbacks under the lock, and the unload method walks the stack under the same lock. A
 * serializable exception type with default and serialization constructors is declared as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace Microsoft.VisualC {
    internal class ModuleUninitializer :Stack {
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            // lockTaken is set by Monitor.Enter itself, so the finally block releases the lock
            // only if it was really acquired.
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler's code in advance so it can run within the constrained
                // region during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            } finally {
                if(lockTaken)
                    Monitor.Exit(@lock);
            }
        }

        static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the instance, since the instance's handlers use it.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler ev = new
                          EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += ev;
            AppDomain.CurrentDomain.ProcessExit += ev;
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(Object source, EventArgs
                                    arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Stack enumeration runs the last added handler first; an exception from any
                // handler stops the ones after it.
                foreach(EventHandler v in this)
                    v(source, arguments);
            } finally {
                if(lockTaken)
                    Monitor.Exit(@lock);
            }
        }
    }

    [Serializable]
    class OpenMPWithMultipleAppdomainsException :Exception {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public OpenMPWithMultipleAppdomainsException() { }
    }
}
