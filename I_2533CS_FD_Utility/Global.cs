namespace I_2533CS_FD_Utility
{
    /// <summary>
    /// Values shared by the whole program.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Written into the [FileName] header of a CAN ID filter file and checked when one is
        /// loaded.
        /// </summary>
        public const string DeviceName = "I-2533CS-FD";
    }
}
