using System.Threading;

namespace ArcTilerArcGIS.Lib
{
    /// <summary>Lets one thread wait until a given number of work items have each signalled once.</summary>
    public class MultipleThreadResetEvent
    {
        private readonly ManualResetEvent _done = new ManualResetEvent(false);
        private int _remaining;

        public MultipleThreadResetEvent(int count)
        {
            _remaining = count;
            if (count <= 0)
                _done.Set();
        }

        public void SetOne()
        {
            if (Interlocked.Decrement(ref _remaining) == 0)
                _done.Set();
        }

        public void WaitAll()
        {
            _done.WaitOne();
        }
    }
}
