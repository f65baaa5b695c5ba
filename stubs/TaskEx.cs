// Stand-in for TaskEx of the Microsoft.Bcl.Async package, which no registry serves here.
// Only the overloads the program calls; each hands on to Task.Run / Task.Delay.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Run(Action action)
        {
            return Task.Run(action);
        }

        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            return Task.Run(function);
        }

        public static Task<TResult> Run<TResult>(Func<Task<TResult>> function)
        {
            return Task.Run(function);
        }

        public static Task Delay(int millisecondsDelay)
        {
            return Task.Delay(millisecondsDelay);
        }
    }
}
