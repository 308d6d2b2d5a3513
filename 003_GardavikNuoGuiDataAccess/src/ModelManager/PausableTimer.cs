/*
 * Raises a periodic Elapsed event that can be paused and resumed without losing time already
 * counted toward the next tick. Pausing stops the underlying timer and adds the time run since the
 * last start to a residue, and resuming shortens the first due time by that residue. Each tick
 * clears the residue.
 */
using System;

using System.Threading;

using log4net;



namespace Gardavik.NuoGui.DataAccess.ModelManager
{

    public sealed class PausableTimer : IDisposable

    {

        private readonly Timer _mTimer;

        private DateTime _startTime;

        private bool _enabled;

        private int _mResidue;

        private bool _disposed;

        private readonly object _syncLock = new object();

        private static readonly ILog Logger = LogManager.GetLogger(typeof(PausableTimer));



        public PausableTimer()

        {

            // Created with no due time, so nothing fires until Enabled is set true.
            _mTimer = new Timer(TimerElapsedCallBack);

        }



        public event EventHandler Elapsed;

        public int Interval { get; set;  }



        public bool Enabled

        {

            get { return _enabled; }

            set

            {

                lock (_syncLock)

                {

                    // Repeating the current value returns early, so the residue is not counted
                    // twice.
                    if (value == _enabled) return;



                    if (_disposed)

                    {

                        if (value) throw new ObjectDisposedException(ToString());

                    }



                    _enabled = value;



                    if (_enabled)

                    {

                        _startTime = DateTime.Now;

                        // With Interval 1000 and residue 300, the next tick comes after 700 ms,
                        // then every 1000 ms.
                        _mTimer.Change(Interval - _mResidue, Interval);

                    }

                    else

                    {

                        _mTimer.Change(-1, -1);

                        // Running 400 ms on top of residue 300 stores 700; Math.Min caps it at
                        // Interval so the next due time is not negative.
                        _mResidue = Math.Min(Interval, (int)(DateTime.Now - _startTime).TotalMilliseconds + _mResidue);

                    }

                }

            }

        }



        public void Reset(bool autostart)

        {

            lock (_syncLock)

            {

                Enabled = false;

                // Clearing residue after stopping makes the next start use a full Interval.
                _mResidue = 0;

                Enabled = autostart;

            }

        }



        private void TimerElapsedCallBack(object state)

        {

            bool enabled;

            EventHandler handler;

            lock (_syncLock)

            {

                _startTime = DateTime.Now;

                _mResidue = 0;

                enabled = _enabled;

            }



            // The handler runs outside the lock, so a slow handler does not hold up Enabled or
            // Reset on other threads.
            handler = Elapsed;

            if (enabled && handler != null)

            {

                try
                {

                    handler(this, EventArgs.Empty);

                }

                catch (Exception ex)

                {

                    Logger.Error("An unhandled exception occured while handling the Timer.Elapsed event", ex);

                }

            }

        }



        public void Dispose()

        {

            if (_disposed) return;



            _mTimer.Dispose();

            _enabled = false;

            _disposed = true;

        }

    }

}
