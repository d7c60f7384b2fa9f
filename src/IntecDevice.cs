namespace Intel.SSR.Data.Intec
{
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// Marked serializable so whole device trees, including Parent and Childs, can be serialized
    /// together.
    /// </summary>
    [Serializable]
    public class IntecDevice : ICloneable, IComparable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntecDevice"/> class.
        /// </summary>
        public IntecDevice()
        {
            // Childs starts as an empty list, never null, so callers can enumerate it without a
            // null check.
            Childs = new List<IntecDevice>();
            // Default to UNKNOWN rather than the first enum member, which would otherwise be
            // IntecH.
            DeviceType = IntecUsbDeviceType.UNKNOWN;
            DeviceOperationMode = IntecDeviceOperationMode.UNKNOWN;
            // Serial and bundle version start empty so GetProperties lists blank values instead of
            // null; Name and Version stay null unless set.
            SerialNumber = string.Empty;
            FwBundleVersion = string.Empty;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IntecDevice"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="version">The version.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="deviceOperationMode">The device operation mode.</param>
        /// <param name="childs">The childs.</param>
        public IntecDevice(string name, string version, IntecUsbDeviceType deviceType, IntecDeviceOperationMode deviceOperationMode,
            List<IntecDevice> childs)
            : this()
        {
            this.Name = name;
            this.Version = version;
            this.DeviceType = deviceType;
            this.DeviceOperationMode = deviceOperationMode;
            // A null childs argument keeps the empty list from the parameterless constructor.
            if (childs != null)
            {
                // The caller's list is stored as is, so later changes to it show up in this
                // device.
                this.Childs = childs;
            }
        }
        /// <summary>
        /// Gets or sets the index of the device.
        /// </summary>
        /// <value>
        /// The index of the device.
        /// </value>
        public int DeviceIndex { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the serial number
        /// </summary>
        /// <value>
        /// The serial number
        /// </value>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the FwBundle version
        /// </summary>
        /// <value>
        /// The fwBundle version
        /// </value>
        public string FwBundleVersion { get; set; }

        /// <summary>
        /// Gets or sets the type of the device.
        /// </summary>
        /// <value>
        /// The type of the device.
        /// </value>
        public IntecUsbDeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets the device operation mode.
        /// </summary>
        /// <value>
        /// The device operation mode.
        /// </value>
        public IntecDeviceOperationMode DeviceOperationMode { get; set; }

        /// <summary>
        /// Gets or sets the childs.
        /// </summary>
        /// <value>
        /// The childs.
        /// </value>
        public List<IntecDevice> Childs { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public IntecDevice Parent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is th connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is th connected; otherwise, <c>false</c>.
        /// </value>
        public bool IsThConnected { get; set; }

        /// <summary>
        /// Same as MemberwiseClone
        /// </summary>
        /// <returns>IntecDevice</returns>
        public object Clone()
        {
            // Shallow copy: the clone shares the same Childs list and Parent object, so adding a
            // child to one adds it to both.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public int CompareTo(object obj)
        {
            // Same reference is equal even when names or versions are null.
            if (object.ReferenceEquals(this, obj))
            {
                return 0;
            }

            if (!(obj is IntecDevice))
            {
                // Null sorts before this one; anything else that is not an IntecDevice gives -1.
                return obj == null ? 1 : -1;
            }

            IntecDevice other = (IntecDevice)obj;

            // Only identity is compared: DeviceIndex, serial number, bundle version, parent,
            // children and IsThConnected are ignored.
            if (this.Name == other.Name && this.Version == other.Version
                && this.DeviceType == other.DeviceType && this.DeviceOperationMode == other.DeviceOperationMode)
            {
                return 0;
            }

            // A mismatch orders by Name, Version, DeviceType and DeviceOperationMode, so the
            // reverse comparison gives the opposite sign and sorting is consistent.
            int result = string.CompareOrdinal(this.Name, other.Name);
            if (result == 0)
            {
                result = string.CompareOrdinal(this.Version, other.Version);
            }

            if (result == 0)
            {
                result = this.DeviceType.CompareTo(other.DeviceType);
            }

            return result != 0 ? result : this.DeviceOperationMode.CompareTo(other.DeviceOperationMode);
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        public List<KeyValuePair<string, string>> GetProperties()
        {
            // The order of the pairs is the order they are listed for display.
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            result.Add(new KeyValuePair<string, string>("Name", this.Name));
            result.Add(new KeyValuePair<string, string>("Version", this.Version));
            result.Add(new KeyValuePair<string, string>("Intec Bundle Version", this.FwBundleVersion));
            result.Add(new KeyValuePair<string, string>("Intec S/N", this.SerialNumber));
            // Enum.GetName returns null for a value outside the enum.
            result.Add(new KeyValuePair<string, string>("DeviceType", Enum.GetName(typeof(IntecUsbDeviceType), this.DeviceType)));
            result.Add(new KeyValuePair<string, string>("Operation mode", Enum.GetName(typeof(IntecDeviceOperationMode), this.DeviceOperationMode)));
            return result;
        }
    }
}
