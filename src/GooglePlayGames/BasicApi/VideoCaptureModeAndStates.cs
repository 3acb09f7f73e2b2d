namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the type of video casting available from the device.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>Unknown capture mode (to default to SDK).</summary>
        Unknown = -1,

        /// <summary>Capture video to a file.</summary>
        File = 0,

        /// <summary>Stream video directly to YouTube.</summary>
        Stream = 1
    }

    /// <summary>
    /// Describes the quality level to use when streaming over the
    /// YouTube.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>Unknown quality level.</summary>
        Unknown = -1,

        /// <summary>Quality is comparable to normal television.</summary>
        SD = 0,

        /// <summary>720p video.</summary>
        HD = 1,

        /// <summary>960p video.</summary>
        XHD = 2,

        /// <summary>1080p video.</summary>
        FullHD = 3
    }

    /// <summary>
    /// Describes any special activity that is took place in the capture
    /// control overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Unknown overlay state. This should be used by client requests to invoke the
        /// default action defined in the SDK.
        /// </summary>
        Unknown = -1,

        /// <summary>The video was captured for recording.</summary>
        Shown = 1,

        /// <summary>The video was started to be captured for streaming.</summary>
        Started = 2,

        /// <summary>The video was stopped.</summary>
        Stopped = 3,

        /// <summary>The video capture overlay has been dismissed.</summary>
        Dismissed = 4
    }
}
