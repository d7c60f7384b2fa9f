/*
 * Names the modes an IntecDevice can run in; member order drives its CompareTo sorting.
 */
namespace Intel.SSR.Data.Intec
{
    public enum IntecDeviceOperationMode
    {
        UndefinedOpMode,
        NormalOpMode,
        BootLoaderOpMode,
        /// <summary>
        /// The parameterless IntecDevice constructor starts every device in this mode.
        /// </summary>
        UNKNOWN
    }
}
