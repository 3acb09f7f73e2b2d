namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes where popups should be located.
    /// </summary>
    public enum Gravity
    {
        /// <summary>Displayed at the top of the screen.</summary>
        TOP = 0x30,

        /// <summary>Displayed at the bottom of the screen.</summary>
        BOTTOM = 0x50,

        /// <summary>Displayed at the left of the screen.</summary>
        LEFT = 0x03,

        /// <summary>Displayed at the right of the screen.</summary>
        RIGHT = 0x05,

        /// <summary>Displayed at the center of the horizontal.</summary>
        CENTER_HORIZONTAL = 0x01
    }

}
