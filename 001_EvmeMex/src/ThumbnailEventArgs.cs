/*
 * Event data that passes a thumbnail and its index to handlers; both properties can still be set
 * after construction.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public class ThumbnailEventArgs : EventArgs
    {
        public IThumbnail Thumbnail { get; set; }
        public int Index { get; set; }

        public ThumbnailEventArgs(IThumbnail Thumbnail, int Index)
        {
            this.Thumbnail = Thumbnail;
            this.Index = Index;
        }
    }
}
