using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Singleton stack of cleanup handlers, run when the domain unloads or the process exits.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        private static object lockObject;

        /// <summary>
        /// Adds the given event handler to the collection of handlers that run
        /// when the current domain unloads or the process exits.
        /// </summary>
        /// <param name="handler">Event handler to be stored in the shared domain-unload
        /// event handler collection.</param>
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;

            // Sets up a constrained region so the finally that releases the lock is prepared ahead
            // and still runs under asynchronous failures.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(lockObject, ref lockTaken);

                // Prepares the handler now so it can run during unload without JIT work.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                // Exits only if Enter actually took the lock, or Exit would throw.
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        /// <summary>
        /// Creates the ModuleUninitializer singleton.
        /// </summary>
        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock must exist before the instance, since the constructor subscribes handlers
            // that use it.
            lockObject = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = SingletonDomainUnload;

            AppDomain.CurrentDomain.DomainUnload += handler;
            // Subscribing to both events means the handlers can run twice if both fire.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        /// <summary>
        /// Enumerates the stack of handlers, calling each in turn.
        /// </summary>
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(lockObject, ref lockTaken);

                // Call each handler in reverse order of addition, until all are called
                // or one throws.
                foreach (EventHandler eventHandler in this)
                {
                    eventHandler.Invoke(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        internal static ModuleUninitializer _ModuleUninitializer;
    }
}
