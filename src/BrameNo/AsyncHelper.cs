/*
 * Runs an async delegate on a thread-pool task and blocks the caller until it completes, returning
 * its result or rethrowing its exception unwrapped.
 */
using System.Threading.Tasks;

namespace BrameNo
{
    internal static class AsyncHelper
    {
        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            return Task.Run(() => func()).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            Task.Run(() => func()).ConfigureAwait(false).GetAwaiter().GetResult();
        }
    }
}
