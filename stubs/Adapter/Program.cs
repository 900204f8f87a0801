// Stand-in for the adapter board, with a module behind it (ModuleMemory), that COM.cs, Ethernet.cs
// and GSM.cs talk to. It speaks their 13-byte frames: read 0x88 (slave [2], start [3], count-1 [4]),
// answered by status 0 and the bytes (status 255: no slave answered); write 0x99 with the data from
// [5], answered by a status byte. It listens on TCP 23 (Ethernet) and TCP 3000 (GSM), answers the
// discovery probe on UDP 1901 from port 1901, and serves the serial link on a pty, where a write
// carries all its data after the 5-byte header and gets no answer. At start it registers the
// program's side of the pty in the registry under the USB VID/PID, as the adapter's driver would.
//
// Usage: Adapter.exe <program's serial port> <adapter's pty> <VID> <PID>
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using ModuleStandIn;

static class Program
{
    static readonly ModuleMemory module = new ModuleMemory();

    static void Main(string[] args)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(
            string.Format(@"SYSTEM\CurrentControlSet\Enum\USB\VID_{0}&PID_{1}\ADAPTER0001\Device Parameters", args[2], args[3])))
        {
            key.SetValue("PortName", args[0]);
        }
        Start(() => ServeTcp(23));
        Start(() => ServeTcp(3000));
        Start(AnswerProbes);
        Console.WriteLine("adapter ready");
        ServeSerial(args[1]);
    }

    static void Start(ThreadStart work)
    {
        new Thread(work) { IsBackground = true }.Start();
    }

    /// <summary>The answer to a read frame: status 0 and the bytes, or status 255 alone.</summary>
    static byte[] Read(byte[] frame)
    {
        byte[] data = module.Read(frame[2], frame[3], frame[4] + 1);
        if (data == null) return new byte[] { 255 };
        byte[] answer = new byte[data.Length + 1];
        data.CopyTo(answer, 1);
        return answer;
    }

    static void ServeTcp(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Any, port);
        listener.Start();
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Start(() => Converse(client));
        }
    }

    static void Converse(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            byte[] frame = new byte[13];
            while (ReadFrame(stream, frame))
            {
                byte[] answer;
                if (frame[0] == 0x88) answer = Read(frame);
                else if (frame[0] == 0x99) answer = new byte[] { (byte)(module.Write(frame[2], frame[3], frame, 5, Math.Min(frame[4] + 1, 8)) ? 0 : 255) };
                else continue;
                stream.Write(answer, 0, answer.Length);
            }
        }
    }

    static bool ReadFrame(Stream stream, byte[] frame)
    {
        for (int got = 0, n; got < frame.Length; got += n)
        {
            n = stream.Read(frame, got, frame.Length - got);
            if (n <= 0) return false;
        }
        return true;
    }

    /// <summary>Answers every probe to port 1901 from port 1901, to the sender.</summary>
    static void AnswerProbes()
    {
        using (UdpClient udp = new UdpClient(1901))
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] probe = udp.Receive(ref sender);
                udp.Send(probe, probe.Length, sender);
            }
        }
    }

    static void ServeSerial(string pty)
    {
        // One stream to read and one to write: a FileStream's buffer is not safe to share between
        // the reading thread and the answers.
        using (FileStream input = new FileStream(pty, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (FileStream port = new FileStream(pty, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
        {
            BlockingCollection<byte> received = new BlockingCollection<byte>();
            Start(() =>
            {
                byte[] chunk = new byte[4096];
                for (int n; (n = input.Read(chunk, 0, chunk.Length)) > 0; )
                    for (int i = 0; i < n; i++) received.Add(chunk[i]);
            });
            byte b;
            while (true)
            {
                byte opcode = received.Take();
                if (opcode == 0x88)
                {
                    byte[] frame = new byte[13];
                    frame[0] = opcode;
                    for (int i = 1; i < 13; i++) frame[i] = received.Take();
                    byte[] answer = Read(frame);
                    port.Write(answer, 0, answer.Length);
                    port.Flush();
                }
                else if (opcode == 0x99)
                {
                    byte[] header = new byte[5];
                    for (int i = 1; i < 5; i++) header[i] = received.Take();
                    // The data runs until the line falls silent.
                    MemoryStream data = new MemoryStream();
                    while (received.TryTake(out b, 5)) data.WriteByte(b);
                    module.Write(header[2], header[3], data.ToArray(), 0, (int)data.Length);
                }
            }
        }
    }
}
