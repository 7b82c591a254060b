/*
 * Keeps a process-wide stack of cleanup handlers and runs them all when the application domain
 * unloads or the process exits. The static constructor creates the shared lock and then the single
 * instance, whose constructor subscribes its handler to both events. AddHandler pushes under that
 * lock, and the unload handler invokes every stored handler under the same lock, so registration
 * and running never interleave. Because the class is a Stack, handlers run in reverse order of
 * registration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace h
{
    internal class ModuleUninitializer : Stack
    {
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            bool flag = false;
            try
            {
                try
                {
                }
                finally
                {
                    // Entering the monitor inside an empty try's finally stops an asynchronous
                    // thread abort from landing between taking the lock and setting the flag, so
                    // the outer finally releases only when the lock is really held.
                    System.Threading.Monitor.Enter(@lock, ref flag);
                }
                // Prepares the handler for a constrained execution region, so invoking it at
                // shutdown does not depend on work that could fail then.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (flag)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is assigned before the singleton is created, so it exists before any
            // handler can be added or run.
            @lock = new object();
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        static private object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        private ModuleUninitializer() : base()
        {
            System.EventHandler handler;
            handler = new System.EventHandler(this.SingletonDomainUnload);
            // The same delegate serves both events, so whichever fires runs the stored handlers.
            System.AppDomain.CurrentDomain.DomainUnload += handler;
            System.AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            bool lockAcquired = false;
            try
            {
                try
                {
                }
                finally
                {
                    // Uses the same abort-safe lock entry as AddHandler, so handlers cannot be
                    // pushed while the stack is being walked.
                    System.Threading.Monitor.Enter(@lock, ref lockAcquired);
                }
                System.Collections.IEnumerator enumerator = GetEnumerator();
                try
                {
                    // Handlers are enumerated, not popped, so the stack is unchanged after they
                    // run.
                    while (enumerator.MoveNext())
                    {
                        ((System.EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    // Disposes the enumerator if it implements IDisposable, as a foreach would,
                    // after clearing the local that held it.
                    System.Collections.IEnumerator enumerator1 = enumerator;
                    enumerator = default;
                    System.IDisposable disposable = enumerator1 as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockAcquired)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }
    }
}
