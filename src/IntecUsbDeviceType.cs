namespace Intel.SSR.Data.Intec
{
    /// <summary>
    /// Members have implicit values from 0, so IntecH is 0 and the default value of this type. Add
    /// new members before UNKNOWN only if no stored or serialized numeric values depend on their
    /// positions.
    /// </summary>
    public enum IntecUsbDeviceType
    {
        /// <summary>
        /// Intec Host interposer
        /// </summary>
        IntecH,
        /// <summary>
        /// Intec Device interposer
        /// </summary>
        IntecD,
        /// <summary>
        /// TAU Interposer
        /// </summary>
        TAU,
        /// <summary>
        /// PECI Interposer
        /// </summary>
        PECI,
        /// <summary>
        /// Intec Thermal interposer
        /// </summary>
        IntecTh,
        /// <summary>
        /// TDAU Interposer
        /// </summary>
        TDAU,
        /// <summary>
        /// TIC Interposer
        /// </summary>
        TIC,
        /// <summary>
        /// WaterModule Interposer
        /// </summary>
        WaterModule,
        /// <summary>
        /// UNKNOWN
        /// </summary>
        UNKNOWN
    }
}
