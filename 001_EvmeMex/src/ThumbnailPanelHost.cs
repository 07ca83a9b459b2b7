namespace EvmeMex
{
    /// <summary>
    /// A panel whose presets are shown in a ThumbnailPanel strip: the strip it sits on, the folder
    /// of its preset thumbnails, and applying the preset at an index.
    /// </summary>
    public interface ThumbnailPanelHost
    {
        ThumbnailPanel TParent { get; set; }
        string ThumbnailFolderName { get; }
        void apply(int index);
    }

    /// <summary>A tab container whose current tab is a ThumbnailPanelHost.</summary>
    public interface ThumbnailPanelHostHost
    {
        ThumbnailPanelHost GetCurrentPanel();
    }

    /// <summary>A side panel that tells the splitter how wide it wants to be.</summary>
    public interface PreferedWidthIFace
    {
        int PreferedWidth { get; }
    }

    /// <summary>How the session materials are listed, in the order of the session-tree combo.</summary>
    public enum mode { Model, Color, Layer }

    /// <summary>The frames of the render window's splitter.</summary>
    public enum SplitterFrameL { West, Center, East, South }
}
