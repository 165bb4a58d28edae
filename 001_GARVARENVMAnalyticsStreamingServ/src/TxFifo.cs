using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Bounded, thread-safe frame queue for one session. It holds at most 720 frames and drops the
    /// oldest when full. All state is guarded by interfaceLock.
    /// </summary>
    internal class TxFifo
    {
        private const int maxFramesCount = 720;   // Server sends 4 frames/sec - we can buffer video information of 3 minutes without lost

        private ulong dropCounter = 0;

        private readonly String logId;              // Log ID to make debugging easier
        private bool enabled;                       // True: Buffer is enabled - otherwise frames shall be dropped
        private bool shutdown;                      // True: All buffered frames shall be dropped and new frames can't be enqueued
        private bool wasFull;                       // True: Queue is full - queued frames shall be overwritten now
        private object interfaceLock = new object();                // For thread safety...
        private Queue<String> frameQueue = new Queue<String>();     // It's better to drop older frames if queue is getting full.
        /// <summary>
        /// Auto-reset: one Set wakes one wait regardless of how many frames were queued, so the
        /// consumer must drain until null.
        /// </summary>
        private AutoResetEvent newFrameEvent = new AutoResetEvent(false);   // Used to signalize new frame in queue

        private Stopwatch timeline = new Stopwatch();
        private Queue<long> dropsInfoQueue = new Queue<long>();     // Stores the time of the last dropped frames (the last up to 60 frames) - used for diagnose purpose

        public TxFifo(String _logId)
        {
            logId = String.Format("{0} - TX fifo", _logId);
            timeline.Restart();
        }
        public AutoResetEvent NewFrameEvent
        {
            get
            {
                lock (interfaceLock)
                {
                    return newFrameEvent;
                }
            }
        }

        /// <summary>
        /// Disabling clears queued frames, pending signals and drop statistics. After ShutDown the
        /// call has no effect.
        /// </summary>
        public void EnableBuffer(bool _enable)
        {
            try
            {
                lock (interfaceLock)
                {
                    if (shutdown)
                    {
                        return;
                    }

                    enabled = _enable;

                    if (!enabled)   // If set to false, all buffered data can be removed, all waiting for new data signalizations shall be removed and all drop counters can be set to "0"
                    {
                        frameQueue.Clear();
                        newFrameEvent.Reset();
                        dropsInfoQueue.Clear();
                        dropCounter = 0;
                    }
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteCritical("{0} - {1} fifo failed. Error: {2}", logId, _enable ? "Enable" : "Disable", e.ToString());
            }
        }

        /// <summary>
        /// Final and irreversible. Queues and event are nulled, and the other methods check
        /// shutdown before touching them.
        /// </summary>
        public void ShutDown()
        {
            try
            {
                lock (interfaceLock)
                {
                    shutdown = true;
                    enabled = false;
                    wasFull = false;

                    if (frameQueue != null)
                    {
                        frameQueue.Clear();
                        frameQueue = null;
                    }

                    if (dropsInfoQueue != null)
                    {
                        dropsInfoQueue.Clear();
                        dropsInfoQueue = null;
                    }

                    if (newFrameEvent != null)
                    {
                        newFrameEvent.Dispose();
                        newFrameEvent = null;
                    }
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteCritical("{0} - Shutdown fifo failed. Error: {1}", logId, e.ToString());
            }
        }

        public void EnqueueFrame(String _frame)
        {
            // Empty or whitespace frames are ignored and never signalled.
            if (String.IsNullOrWhiteSpace(_frame))
            {
                return;
            }

            try
            {
                lock (interfaceLock)
                {
                    if (shutdown || !enabled)
                    {
                        return;
                    }

                    // Check the fifo queue size - Don't let the queue grow big - If the fifo memory goes too large, we should remove the oldest
                    // frames in the queue. Generally it's better to drop the older frames first to display actual video stream to the user.
                    if (frameQueue.Count >= maxFramesCount)
                    {
                        frameQueue.Dequeue();   // Remove the oldest frame to make memory for a new one
                        if (!wasFull)
                        {
                            wasFull = true;
                            PrtServer.WriteErr("{0} - Fifo is full!", logId);
                        }
                        dropCounter++;
                        dropsInfoQueue.Enqueue(timeline.ElapsedMilliseconds);   // For dignose purpose
                        // Only the last 60 drop times are kept, which bounds the memory used for
                        // diagnostics.
                        if (dropsInfoQueue.Count > 60)
                        {
                            dropsInfoQueue.Dequeue();
                        }
                    }

                    frameQueue.Enqueue(_frame);
                    newFrameEvent.Set();
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteCritical("{0} - Enqueue frame failed. Error: {1}", logId, e.ToString());
            }
        }

        public String DequeueFrame()
        {
            lock (interfaceLock)
            {
                if (shutdown || !enabled)
                {
                    return null;
                }

                int frameCount = frameQueue.Count;

                // The full warning is rearmed when only one frame is left, so "Fifo is full" logs
                // once per overflow episode.
                if (frameCount == 1 && wasFull)
                {
                    wasFull = false;
                    PrtServer.WriteInfo("{0} - Fifo is empty now.", logId);
                }

                if (frameCount <= 0)
                {
                    return null;
                }
                return frameQueue.Dequeue();
            }
        }

        /// <summary>
        /// Safe after ShutDown: null queues report zero frames and no drop rate.
        /// </summary>
        public String GetDiagnoseInfo()
        {
            lock (interfaceLock)
            {
                int frameCount = 0;
                long memUsed = 0;
                float dropsPerSec = 0;
                float timeSpan = 0;


                if (frameQueue != null)
                {
                    frameCount = frameQueue.Count;
                    foreach (String str in frameQueue)
                    {
                        // Estimate only: string length times 2 bytes per UTF-16 char, excluding
                        // object overhead.
                        memUsed += str.Length * 2;   // 1 char = 16 bit
                    }
                }
                if (dropsInfoQueue != null)
                {
                    long now = timeline.ElapsedMilliseconds;
                    long earliest = now - 2000;
                    long oldestTime = long.MaxValue;
                    int oldestCount = 0;

                    // Search for all data drops in the last 2 seconds....
                    foreach (long t in dropsInfoQueue)
                    {
                        if (t >= earliest)
                        {
                            if (oldestTime > t)
                            {
                                oldestTime = t;
                            }
                            oldestCount++;
                        }
                    }

                    if (oldestCount > 0)
                    {
                        // Example: 5 drops within the last 2 s, the oldest 1500 ms ago, give 5 /
                        // 1.5 = 3.33 drops per second.
                        timeSpan = (float)(now - oldestTime) / 1000;    // Time difference in seconds
                        if (timeSpan != 0)
                        {
                            dropsPerSec = oldestCount / timeSpan;
                            dropsPerSec = (float)Math.Round(dropsPerSec, 2);
                        }
                    }
                    else
                    {
                        // With no recent drops, the rate is reported as 0 over the full 2 s
                        // window.
                        timeSpan = 2;
                    }
                }

                return String.Format("Tx Fifo [Enabled: {0}, Fifo Lng.: {1}, Frames in Fifo: {2}, Used Memory: {3} kB, Total Drops: {4}, Drops/sec.: {5} (in last {6} sec.)]", enabled, maxFramesCount, frameCount, memUsed / 1024, dropCounter, dropsPerSec, timeSpan);
            }
        }
    }
}
