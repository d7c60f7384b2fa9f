/*
 * xUnit tests that fix the expected behaviour of IntecDevice. They cover the default property list
 * and its order, what CompareTo counts as equal and how it orders mismatches, a clone that shares
 * references, a DataContract round trip that keeps the parent link, how the constructor keeps the
 * children list, and how an undefined device type is shown.
 */
namespace Intel.SSR.Data.Intec.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using Xunit;

    public class IntecDeviceTests
    {
        [Fact]
        public void GetProperties_ListsNewDeviceDefaultsInDisplayOrder()
        {
            IntecDevice device = new IntecDevice();

            // A new device reports null for Name and Version but empty strings for bundle version
            // and serial number. The entries must also stay in exactly this order, since the last
            // test reads the device type by position.
            Assert.Equal(new[]
            {
                new KeyValuePair<string, string>("Name", null),
                new KeyValuePair<string, string>("Version", null),
                new KeyValuePair<string, string>("Intec Bundle Version", ""),
                new KeyValuePair<string, string>("Intec S/N", ""),
                new KeyValuePair<string, string>("DeviceType", "UNKNOWN"),
                new KeyValuePair<string, string>("Operation mode", "UNKNOWN"),
            }, device.GetProperties());
            Assert.Empty(device.Childs);
        }

        [Fact]
        public void CompareTo_IgnoresFieldsOutsideIdentity()
        {
            IntecDevice device = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null);
            // This device has the same name, version, type and mode but differs in children,
            // index, serial number, bundle version, parent and connection flag. A result of zero
            // therefore shows that none of those fields affects the comparison.
            IntecDevice other = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode,
                new List<IntecDevice> { new IntecDevice() })
            {
                DeviceIndex = 3, SerialNumber = "S1", FwBundleVersion = "2.0", Parent = device, IsThConnected = true
            };

            Assert.Equal(0, device.CompareTo(other));
        }

        [Fact]
        public void CompareTo_ReturnsZeroOnlyForSameReferenceOrSameIdentity()
        {
            IntecDevice unnamed = new IntecDevice();
            IntecDevice device = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null);

            Assert.Equal(0, unnamed.CompareTo(unnamed));
            // A null argument gives 1, so a device sorts after null.
            Assert.Equal(1, device.CompareTo(null));
            // An argument that is not an IntecDevice gives -1, even when it is a string equal to
            // the name.
            Assert.Equal(-1, device.CompareTo("Host"));
            // The names match here and only the device type differs, yet the result is -1.
            Assert.Equal(-1, device.CompareTo(new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecD, IntecDeviceOperationMode.NormalOpMode, null)));
        }

        [Fact]
        public void CompareTo_SortsMismatchesByNameConsistently()
        {
            IntecDevice device = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null);
            IntecDevice other = new IntecDevice("Alpha", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null);
            List<IntecDevice> devices = new List<IntecDevice> { device, other };

            // List.Sort uses the default comparer, which goes through CompareTo. "Alpha" precedes
            // "Host", so the two devices swap places.
            devices.Sort();

            Assert.Equal(new[] { other, device }, devices);
        }

        [Fact]
        public void Clone_CopiesValuesAndSharesChildsAndParent()
        {
            IntecDevice device = new IntecDevice("Th", "1.0", IntecUsbDeviceType.IntecTh, IntecDeviceOperationMode.NormalOpMode, null)
            {
                Parent = new IntecDevice(), SerialNumber = "S1"
            };

            IntecDevice clone = (IntecDevice)device.Clone();

            Assert.NotSame(device, clone);
            // A clone compares equal to its source while being a separate instance.
            Assert.Equal(0, device.CompareTo(clone));
            Assert.Equal("S1", clone.SerialNumber);
            // The clone holds the same Childs list and Parent instances, so a change made through
            // one device is seen through the other.
            Assert.Same(device.Childs, clone.Childs);
            Assert.Same(device.Parent, clone.Parent);
        }

        [Fact]
        public void DataContractSerializer_RoundTripsTreeWithParentReferences()
        {
            IntecDevice child = new IntecDevice("Th", "2.0", IntecUsbDeviceType.IntecTh, IntecDeviceOperationMode.BootLoaderOpMode, null);
            IntecDevice host = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode,
                new List<IntecDevice> { child }) { SerialNumber = "S1" };
            child.Parent = host;
            // Without PreserveObjectReferences, the child's Parent pointing back at the host would
            // form a cycle that the serializer cannot write.
            DataContractSerializer serializer = new DataContractSerializer(typeof(IntecDevice),
                new DataContractSerializerSettings { PreserveObjectReferences = true });
            MemoryStream stream = new MemoryStream();

            serializer.WriteObject(stream, host);
            stream.Position = 0;
            IntecDevice restored = (IntecDevice)serializer.ReadObject(stream);

            Assert.Equal(0, host.CompareTo(restored));
            Assert.Equal("S1", restored.SerialNumber);
            IntecDevice restoredChild = Assert.Single(restored.Childs);
            Assert.Equal(0, child.CompareTo(restoredChild));
            // The restored child's Parent must be the restored host itself, not a second copy of
            // it.
            Assert.Same(restored, restoredChild.Parent);
        }

        [Fact]
        public void Constructor_KeepsEmptyChildsForNullAndCallersListOtherwise()
        {
            List<IntecDevice> childs = new List<IntecDevice>();

            IntecDevice device = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, childs);
            // A child added after construction still shows up on the device, because the device
            // keeps the caller's list rather than a copy.
            childs.Add(new IntecDevice());

            Assert.Empty(new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null).Childs);
            Assert.Same(childs, device.Childs);
            Assert.Single(device.Childs);
        }

        [Fact]
        public void GetProperties_GivesNullNameForValueOutsideEnum()
        {
            // Casting 99 gives a value outside the defined enum members. Entry 4 is DeviceType,
            // following the order asserted in the first test, and its display value is expected to
            // be null rather than a number.
            IntecDevice device = new IntecDevice { DeviceType = (IntecUsbDeviceType)99 };

            Assert.Null(device.GetProperties()[4].Value);
        }
    }
}
