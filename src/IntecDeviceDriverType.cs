namespace Intel.SSR.Data.Intec
{
    /// <summary>
    /// Types of the device driver
    /// </summary>
    public enum IntecDeviceDriverType
    {
        /// <summary>
        /// Generic WINUSB driver
        /// </summary>
        GenericWinUsb,
        /// <summary>
        /// Generic MPUSB driver
        /// </summary>
        GenericMPUsb,
        /// <summary>
        /// Boot loader HID driver
        /// </summary>
        bootLoaderHID
    }
}
