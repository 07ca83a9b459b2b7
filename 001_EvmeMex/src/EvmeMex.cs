/*
 * Holds event arguments that carry a camera position code, and a debounced render timer driven by
 * three auto-reset events. A worker thread runs DoWork, which creates the events, and other
 * threads call StartTimer, InterruptTimer or RequestStop to signal it. The render session is
 * refreshed only after Timeout milliseconds pass with no new start.
 */
using System;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EvmeMex {
    class CameraEventArgs : EventArgs
    {
        public CameraEventArgs(int cameraPos)
        {
            this.cameraPos = cameraPos;
        }

        public CameraEventArgs(CameraMovement movement) : this((int)movement)
        {
        }

        public int cameraPos { get; set; }

        /// <summary>
        /// Each member takes the value of the matching constant below, but LOCK_UNLOCK has no
        /// member, so it can only be passed through the int constructor.
        /// </summary>
        public enum CameraMovement
        {
            North = NORTH, NorthWest = NORTH_WEST, NorthEast = NORTH_EAST, South = SOUTH, SouthWest = SOUTH_WEST,
            SouthEast = SOUTH_EAST, West = WEST, East = EAST, Top = CENTER, Perspective = PERSPECTIVE,
            Ortographic = ORTHOGRAPHIC, ShowRenderSettings = RTSETTINGS
        }

        public const int NORTH = 0,
                         NORTH_WEST = 1,
                         NORTH_EAST = 2,
                         SOUTH = 3,
                         SOUTH_WEST = 4,
                         SOUTH_EAST = 5,
                         WEST = 6,
                         EAST = 7,
                         CENTER = 8,
                         LOCK_UNLOCK = 9,
                         PERSPECTIVE = 10,
                         ORTHOGRAPHIC = 11,
                         RTSETTINGS = 12;
    }

    public class RenderTimer {
        /// <summary>
        /// Index 0 stops the loop, 1 starts or restarts the countdown, and 2 cancels it. The array
        /// is created only in DoWork, so the signalling methods need DoWork to have started first.
        /// </summary>
        private volatile AutoResetEvent[] myEvents;
        private volatile bool in_timer = false;
        private int timeout = 500;

        public XMLRender RenderSession { get; set; }

        public RenderTimer() {
        }

        public int Timeout {
            get { return timeout; }
            set { timeout = value; }
        }

        private int DoTimer() {
            if (in_timer) return 2; in_timer = true; const int RESTART = 258;
            // A second StartTimer during this wait returns 1, which restarts the full timeout. The
            // value 258 is WaitHandle.WaitTimeout, so the refresh runs only when no event arrives
            // in time. For example, with Timeout 500 and starts at 0 and 300 ms, the refresh
            // happens at about 800 ms.
            int ret = WaitHandle.WaitAny(myEvents, timeout);
            if (ret == RESTART) {
                LWHelper.SVInterrupt(RenderSession.LW);
                RenderSession.LoadMaterialModeRT();
                LWHelper.SVRefresh(RenderSession.LW, 0);
            }
            in_timer = false;
            return ret;
        }
        public void DoWork() {
            myEvents = new AutoResetEvent[3];
            myEvents[0] = new AutoResetEvent(false);
            myEvents[1] = new AutoResetEvent(false);
            myEvents[2] = new AutoResetEvent(false);
            int n = 0;
            do {
                n = WaitHandle.WaitAny(myEvents);
                switch(n) {
                case 0: return;
                case 1:
                    n = DoTimer();
                    // A stop signalled during the wait makes DoTimer return 0, and the loop
                    // condition turns that into an exit.
                    if (n == 1) StartTimer();
                    break;
                case 2: break;
                }
            } while (n != 0);
        }
        public void RequestStop() {
            myEvents[0].Set();
        }
        public void StartTimer() {
            myEvents[1].Set();
        }
        public void InterruptTimer() {
            myEvents[2].Set();
        }
    }
}
