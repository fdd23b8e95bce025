// Stand-in for Microsoft.Bcl.Async's TaskEx (not served): the one member the program calls, on Task.Delay.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Delay(int millisecondsDelay)
        {
            return Task.Delay(millisecondsDelay);
        }
    }
}
