/*
 * Event data carrying the ThumbnailPanelHost whose tab changed, plus a settable emulatedEvent
 * flag.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
  internal class TabChangedEvent : EventArgs
  {
    public ThumbnailPanelHost THost;
    public bool emulatedEvent { get; set; }

    public TabChangedEvent(ThumbnailPanelHost THost)
    {
      this.THost = THost;
    }
  }
}
