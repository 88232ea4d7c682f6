using System;
using System.Reflection;
using System.Threading;
using Xunit;

namespace MeldaTra.Tests.Launcher
{
    public class SingleInstanceTests
    {
        /// <summary>
        /// The finalizer runs on its own thread, which never owns the mutex; an exception there
        /// ends the process. Only the thread that made the instance releases it.
        /// </summary>
        [Theory]
        [InlineData(typeof(MeldaTra.Helper.SingleInstance))]
        [InlineData(typeof(MeldaTra.Launcher.Helper.SingleInstance))]
        public void FinalizerOnAnotherThreadLeavesTheMutexToItsOwner(Type type)
        {
            string id = Guid.NewGuid().ToString();
            IDisposable first = (IDisposable)Activator.CreateInstance(type, id);
            Assert.True((bool)type.GetProperty("IsSingleInstance").GetValue(first));

            Exception error = null;
            Thread finalizer = new Thread(() =>
            {
                try { type.GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, null); }
                catch (TargetInvocationException ex) { error = ex.InnerException; }
            });
            finalizer.Start();
            finalizer.Join();
            Assert.Null(error);

            first.Dispose();
        }
    }
}
