/*
 * A track bar that never draws keyboard focus cues.
 */
using System.Windows.Forms;

namespace EvmeMex
{
    public class NoFocusTrackBar : TrackBar
    {
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
