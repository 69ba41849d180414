/*
 * Stand-in for the PrecisionTimer library's multimedia timer: Tick fires every Period
 * milliseconds on a thread-pool thread (not the UI thread, so handlers Invoke onto their form)
 * from Start until Stop or Dispose.
 */
using System;

namespace PrecisionTimer
{
    public class Timer : IDisposable
    {
        private System.Threading.Timer timer;
        private int period = 1;

        public event EventHandler Tick;

        public int Period
        {
            get { return period; }
            set { period = value; }
        }

        public void Start()
        {
            if (timer == null)
            {
                timer = new System.Threading.Timer(OnTick);
            }
            timer.Change(period, period);
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        private void OnTick(object state)
        {
            EventHandler handler = Tick;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
