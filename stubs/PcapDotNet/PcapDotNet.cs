// Stand-in for the Pcap.Net libraries (PcapDotNet.Core and PcapDotNet.Packets), which no registry
// serves: only the types and members that Ethernet.cs calls, handing the capture to SharpPcap and
// the building and parsing of the Ethernet/IPv4/UDP frame to PacketDotNet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using PcapDotNet.Packets;
using SharpPcap;
using SharpPcap.LibPcap;

namespace PcapDotNet.Core
{
    [Flags]
    public enum PacketDeviceOpenAttributes
    {
        None = 0,
        Promiscuous = 1,
    }

    public delegate void HandlePacket(Packet packet);

    public abstract class PacketDevice
    {
        public abstract PacketCommunicator Open(int snapshotLength, PacketDeviceOpenAttributes attributes, int readTimeout);
    }

    public sealed class LivePacketDevice : PacketDevice
    {
        private readonly LibPcapLiveDevice device;

        private LivePacketDevice(LibPcapLiveDevice device)
        {
            this.device = device;
        }

        public static IList<LivePacketDevice> AllLocalMachine
        {
            get { return LibPcapLiveDeviceList.New().Select(d => new LivePacketDevice(d)).ToList(); }
        }

        public string Description
        {
            // Falls back to the device name when there is no description; Pcap.Net returns the
            // pcap description as it is.
            get { return device.Description ?? device.Name; }
        }

        public override PacketCommunicator Open(int snapshotLength, PacketDeviceOpenAttributes attributes, int readTimeout)
        {
            device.Open(new DeviceConfiguration
            {
                Snaplen = snapshotLength,
                Mode = (attributes & PacketDeviceOpenAttributes.Promiscuous) != 0 ? DeviceModes.Promiscuous : DeviceModes.None,
                ReadTimeout = readTimeout,
            });
            return new PacketCommunicator(device);
        }
    }

    /// <summary>
    /// A compiled filter. It is applied as packets are handed out rather than in the kernel,
    /// where setting it would drop a reply already captured after the probe went out.
    /// </summary>
    public sealed class BerkeleyPacketFilter : IDisposable
    {
        internal readonly BpfProgram Program;

        internal BerkeleyPacketFilter(string expression)
        {
            Program = BpfProgram.Create(PacketDotNet.LinkLayers.Ethernet, expression);
        }

        /// <summary>
        /// Frees nothing; in Pcap.Net, disposing the filter releases the compiled program.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class PacketCommunicator : IDisposable
    {
        private readonly LibPcapLiveDevice device;
        private BpfProgram filter;
        private bool breakRequested;

        internal PacketCommunicator(LibPcapLiveDevice device)
        {
            this.device = device;
        }

        public void SendPacket(Packet packet)
        {
            device.SendPacket(packet.Buffer);
        }

        public BerkeleyPacketFilter CreateFilter(string filterValue)
        {
            return new BerkeleyPacketFilter(filterValue);
        }

        public void SetFilter(BerkeleyPacketFilter filter)
        {
            this.filter = filter.Program;
        }

        /// <summary>
        /// Hands up to count packets that pass the filter to callback. A wait of the read timeout
        /// that brings no packet counts as one of them; Break or an error ends it at once.
        /// </summary>
        public void ReceivePackets(int count, HandlePacket callback)
        {
            breakRequested = false;
            PacketCapture capture;
            for (int i = 0; i < count && !breakRequested; )
            {
                GetPacketStatus status = device.GetNextPacket(out capture);
                // A timeout ends one turn of the loop here, whereas Pcap.Net's ReceivePackets
                // keeps waiting through read timeouts until count packets have arrived.
                if (status == GetPacketStatus.ReadTimeout) i++;
                else if (status != GetPacketStatus.PacketRead) return;
                else
                {
                    byte[] data = capture.GetPacket().Data;
                    if (filter != null && !filter.Matches(data)) continue;
                    callback(new Packet(data));
                    i++;
                }
            }
        }

        public void Break()
        {
            breakRequested = true;
        }

        public void Dispose()
        {
            device.Close();
        }
    }
}

namespace PcapDotNet.Packets
{
    public sealed class Datagram
    {
        internal readonly byte[] Buffer;

        public Datagram(byte[] buffer)
        {
            Buffer = buffer;
        }
    }

    public abstract class Layer
    {
        /// <summary>The PacketDotNet packet of this layer; null for raw payload.</summary>
        internal abstract PacketDotNet.Packet Create();

        /// <summary>Fills lengths and checksums once the layers below are in place.</summary>
        internal virtual void Finish(PacketDotNet.Packet packet)
        {
            packet.UpdateCalculatedValues();
        }
    }

    public sealed class PayloadLayer : Layer
    {
        public Datagram Data { get; set; }

        internal override PacketDotNet.Packet Create()
        {
            return null;
        }
    }

    public sealed class PacketBuilder
    {
        private readonly Layer[] layers;

        public PacketBuilder(params Layer[] layers)
        {
            this.layers = layers;
        }

        /// <summary>
        /// The timestamp is ignored and the packet carries none, unlike Pcap.Net, whose Packet
        /// keeps it.
        /// </summary>
        public Packet Build(DateTime timestamp)
        {
            PacketDotNet.Packet inner = null;
            byte[] payload = null;
            var built = new List<KeyValuePair<Layer, PacketDotNet.Packet>>();
            foreach (Layer layer in layers.Reverse())
            {
                PacketDotNet.Packet outer = layer.Create();
                if (outer == null) { payload = ((PayloadLayer)layer).Data.Buffer; continue; }
                if (inner != null) outer.PayloadPacket = inner;
                else outer.PayloadData = payload;
                inner = outer;
                built.Add(new KeyValuePair<Layer, PacketDotNet.Packet>(layer, outer));
            }
            foreach (var pair in built) pair.Key.Finish(pair.Value);
            return new Packet(inner.Bytes);
        }
    }

    public sealed class Packet
    {
        internal readonly byte[] Buffer;

        internal Packet(byte[] buffer)
        {
            Buffer = buffer;
        }

        public Ethernet.EthernetDatagram Ethernet
        {
            get { return new Ethernet.EthernetDatagram((PacketDotNet.EthernetPacket)PacketDotNet.Packet.ParsePacket(PacketDotNet.LinkLayers.Ethernet, Buffer)); }
        }
    }
}

namespace PcapDotNet.Packets.Ethernet
{
    public enum EthernetType : ushort
    {
        IpV4 = 0x0800,
    }

    public struct MacAddress
    {
        private readonly PhysicalAddress address;

        /// <summary>Six hex bytes separated by colons, such as "00:11:22:33:44:55".</summary>
        public MacAddress(string address)
        {
            this.address = PhysicalAddress.Parse(address.Replace(":", "").ToUpperInvariant());
        }

        internal MacAddress(PhysicalAddress address)
        {
            this.address = address;
        }

        internal PhysicalAddress Physical
        {
            get { return address; }
        }

        public override string ToString()
        {
            return string.Join(":", address.GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }

    public sealed class EthernetLayer : Layer
    {
        public MacAddress Source { get; set; }
        public MacAddress Destination { get; set; }
        public EthernetType EtherType { get; set; }

        internal override PacketDotNet.Packet Create()
        {
            return new PacketDotNet.EthernetPacket(Source.Physical, Destination.Physical, (PacketDotNet.EthernetType)EtherType);
        }
    }

    public sealed class EthernetDatagram
    {
        private readonly PacketDotNet.EthernetPacket packet;

        internal EthernetDatagram(PacketDotNet.EthernetPacket packet)
        {
            this.packet = packet;
        }

        public MacAddress Source
        {
            get { return new MacAddress(packet.SourceHardwareAddress); }
        }

        public IpV4.IpV4Datagram IpV4
        {
            get { return new IpV4.IpV4Datagram(packet.Extract<PacketDotNet.IPv4Packet>()); }
        }
    }
}

namespace PcapDotNet.Packets.IpV4
{
    public enum IpV4Protocol : byte
    {
        Udp = 17,
    }

    public struct IpV4Address
    {
        internal readonly IPAddress Address;

        public IpV4Address(string value)
        {
            Address = IPAddress.Parse(value);
        }

        internal IpV4Address(IPAddress address)
        {
            Address = address;
        }

        public override string ToString()
        {
            return Address.ToString();
        }
    }

    /// <summary>Flags and offset of a fragment; None is an unfragmented datagram.</summary>
    public sealed class IpV4Fragmentation
    {
        public static readonly IpV4Fragmentation None = new IpV4Fragmentation();
    }

    /// <summary>IPv4 header options; only None, a header of 20 bytes, is built.</summary>
    public sealed class IpV4Options
    {
        public static readonly IpV4Options None = new IpV4Options();
    }

    public sealed class IpV4Layer : Layer
    {
        public IpV4Address Source { get; set; }
        public IpV4Address CurrentDestination { get; set; }
        public IpV4Fragmentation Fragmentation { get; set; }
        /// <summary>Null: calculated.</summary>
        public ushort? HeaderChecksum { get; set; }
        public ushort Identification { get; set; }
        public IpV4Options Options { get; set; }
        /// <summary>Null: taken from the layer above.</summary>
        public IpV4Protocol? Protocol { get; set; }
        public byte Ttl { get; set; }
        public byte TypeOfService { get; set; }

        /// <summary>
        /// Fragmentation and Options are never read, so any value builds an unfragmented packet
        /// with a 20-byte header. Pcap.Net builds the given flags and options, which only match
        /// this for None.
        /// </summary>
        internal override PacketDotNet.Packet Create()
        {
            return new PacketDotNet.IPv4Packet(Source.Address, CurrentDestination.Address)
            {
                Id = Identification,
                TimeToLive = Ttl,
                TypeOfService = TypeOfService,
            };
        }

        internal override void Finish(PacketDotNet.Packet packet)
        {
            var ip = (PacketDotNet.IPv4Packet)packet;
            base.Finish(ip);
            if (Protocol != null) ip.Protocol = (PacketDotNet.ProtocolType)Protocol.Value;
            if (HeaderChecksum != null) ip.Checksum = HeaderChecksum.Value;
            else ip.UpdateIPChecksum();
        }
    }

    public sealed class IpV4Datagram
    {
        private readonly PacketDotNet.IPv4Packet packet;

        internal IpV4Datagram(PacketDotNet.IPv4Packet packet)
        {
            this.packet = packet;
        }

        public IpV4Address Source
        {
            get { return new IpV4Address(packet.SourceAddress); }
        }

        public Transport.UdpDatagram Udp
        {
            get { return new Transport.UdpDatagram(packet.Extract<PacketDotNet.UdpPacket>()); }
        }
    }
}

namespace PcapDotNet.Packets.Transport
{
    public sealed class UdpLayer : Layer
    {
        public ushort SourcePort { get; set; }
        public ushort DestinationPort { get; set; }
        /// <summary>Null: calculated when CalculateChecksumValue is set, else left 0.</summary>
        public ushort? Checksum { get; set; }
        public bool CalculateChecksumValue { get; set; }

        internal override PacketDotNet.Packet Create()
        {
            return new PacketDotNet.UdpPacket(SourcePort, DestinationPort);
        }

        internal override void Finish(PacketDotNet.Packet packet)
        {
            var udp = (PacketDotNet.UdpPacket)packet;
            base.Finish(udp);
            if (Checksum != null) udp.Checksum = Checksum.Value;
            else if (CalculateChecksumValue) udp.UpdateUdpChecksum();
        }
    }

    public sealed class UdpDatagram
    {
        private readonly PacketDotNet.UdpPacket packet;

        internal UdpDatagram(PacketDotNet.UdpPacket packet)
        {
            this.packet = packet;
        }

        public ushort SourcePort
        {
            get { return packet.SourcePort; }
        }
    }
}
