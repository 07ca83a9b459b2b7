using System;
using System.Windows.Forms;

namespace EvmeMex
{
    // Event data for resize notifications.
    class ResizeEventArgs : EventArgs { public bool Refresh { get; set; } }
}
