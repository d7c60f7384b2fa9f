/*
 * Builds a host device with one thermal child, prints every property pair of both devices with a
 * blank line after each, then writes the host to an in-memory stream with DataContractSerializer
 * and reads it back. The final line shows that the restored child still points to a restored
 * parent.
 */
namespace Intel.SSR.Data.Intec.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;

    public static class Program
    {
        public static void Main()
        {
            IntecDevice host = new IntecDevice("Host", "1.0", IntecUsbDeviceType.IntecH, IntecDeviceOperationMode.NormalOpMode, null);
            IntecDevice thermal = new IntecDevice("Thermal", "2.1", IntecUsbDeviceType.IntecTh, IntecDeviceOperationMode.NormalOpMode, null);
            // Both directions of the link are set by hand: the constructor got null for children,
            // and the child needs its Parent for the round trip below to restore one.
            thermal.Parent = host;
            host.Childs.Add(thermal);

            foreach (IntecDevice device in new[] { host, thermal })
            {
                foreach (KeyValuePair<string, string> property in device.GetProperties())
                {
                    Console.WriteLine(property.Key + ": " + property.Value);
                }
                Console.WriteLine();
            }

            // PreserveObjectReferences lets the Parent/Childs cycle serialize.
            DataContractSerializer serializer = new DataContractSerializer(typeof(IntecDevice),
                new DataContractSerializerSettings { PreserveObjectReferences = true });
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, host);
            // The stream must be rewound after writing, or ReadObject would start at the end and
            // find no data.
            stream.Position = 0;
            IntecDevice restored = (IntecDevice)serializer.ReadObject(stream);
            // Index 0 is the thermal device, since it is the only child added to the host.
            IntecDevice restoredChild = restored.Childs[0];
            Console.WriteLine("Restored child: " + restoredChild.Name + ", parent: " + restoredChild.Parent.Name);
        }
    }
}
