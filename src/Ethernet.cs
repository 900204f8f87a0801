/*
 * Finds a device on the local network by broadcasting one UDP probe from the first capture
 * adapter. It waits for a reply from UDP port 1901 whose sender MAC matches the configured one,
 * then opens TCP port 23 on that sender. After that, reads and writes are 13-byte command frames
 * on the TCP stream, and the device answers each frame with a status byte in which 0 means
 * success. The communicator, client, status, MAC and message are static, so the last constructor
 * call decides which MAC PacketHandler accepts. connectionToDevice must succeed first, because
 * readFromInterface and writeFromInterface use client directly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UniversalProgram;
using PcapDotNet.Core;
using PcapDotNet.Packets;
using PcapDotNet.Packets.Ethernet;
using PcapDotNet.Packets.IpV4;
using PcapDotNet.Packets.Transport;

class Ethernet : InterfaceConnection
{
    /// <summary>
    /// Static and overwritten by each constructor. PacketHandler, which is static, reports through
    /// it.
    /// </summary>
    public static Message message = null;

    /// <summary>
    /// The adapter list is read once, when the class is first initialized, so adapters added later
    /// are not seen. findingPacket uses entry 0.
    /// </summary>
    public static IList<LivePacketDevice> allDevices = LivePacketDevice.AllLocalMachine;
    /// <summary>
    /// Assigned by findingPacket's using block, which disposes it. PacketHandler uses it to stop
    /// the capture.
    /// </summary>
    static PacketCommunicator communicator;

    /// <summary>
    /// Created by PacketHandler on a match and used by read, write and disconnect. It stays null
    /// when no device answered.
    /// </summary>
    public static TcpClient client;
    /// <summary>
    /// Taken again from client at each read or write. diconnectDevice closes it.
    /// </summary>
    public NetworkStream stream;

    /// <summary>
    /// null before any attempt, false at the start of each attempt, and true only after
    /// PacketHandler has created client.
    /// </summary>
    static bool? status = null; // состояние подключения к устройству
    /// <summary>
    /// Expected as 12 hex digits without separators, because the comparison inserts the colons, for
    /// example "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E". The match is an exact string compare, so
    /// the letter case must also match.
    /// </summary>
    static string macAddress; // получить из конструктора
    public Ethernet(string macAddresToConnect, Message Message)
    {
        macAddress = macAddresToConnect;
        message = Message;
    }

    /// <summary>
    /// Called by the capture loop for each packet passing the "ip and udp and src port 1901"
    /// filter. A match needs the sender MAC equal to the configured one. Other replies are ignored.
    /// </summary>
    public static void PacketHandler(Packet packet)
    {
        // The capture filter only passes IPv4 UDP packets, so these layers are present.
        IpV4Datagram ip = packet.Ethernet.IpV4;
        UdpDatagram udp = ip.Udp;

        ushort port = udp.SourcePort;
        //получить MAC Address
        string mac = packet.Ethernet.Source.ToString();
        
          if (port == 1901 && Exetension.ConvertMACWithDevider(macAddress) == mac)
          {
              // The TCP connect runs synchronously inside the capture callback.
              client = new TcpClient(ip.Source.ToString(), 23);
              // Break stops ReceivePackets, so replies still queued are not handled.
              communicator.Break(); //прекращение просмотра пакетов
              status = true;
              message.Success("Устройство получило IP: " + ip.Source.ToString());
          }
    }
    static Packet BuildUdpPacket()
    {

        // GetMacAddress returns 12 hex digits, hence the colon insertion. With no Ethernet adapter
        // up it returns null, and the ToString call throws; findingPacket's catch reports that.
        EthernetLayer ethernetLayer = new EthernetLayer
        {
            Source = new MacAddress(Exetension.ConvertMACWithDevider(GetMacAddress().ToString())),
            Destination = new MacAddress("ff:ff:ff:ff:ff:ff"),
            EtherType = EthernetType.IpV4,
        };

        // If GetIPAddress returns null, this line throws, and findingPacket's catch reports the
        // error.
        IpV4Layer ipV4Layer = new IpV4Layer
        {
            Source = new IpV4Address(GetIPAddress().ToString()),
            CurrentDestination = new IpV4Address("255.255.255.255"),
            Fragmentation = IpV4Fragmentation.None,
            HeaderChecksum = null, // Will be filled automatically.
            Identification = 30449,
            Options = IpV4Options.None,
            Protocol = null, // Will be filled automatically.
            Ttl = 128,
            TypeOfService = 0,
        };

        // The reply is recognized only by its source port, 1901, so the fixed source port here
        // does not affect matching.
        UdpLayer udpLayer = new UdpLayer
        {
            SourcePort = 49766,
            DestinationPort = 1901,
            Checksum = null, // Will be filled automatically.
            CalculateChecksumValue = true,
        };

        PayloadLayer payloadLayer = new PayloadLayer
        {
            Data = new Datagram(new byte[] { 0xff, 0x01, 0x01, 0x02}),
        };

        PacketBuilder builder = new PacketBuilder(ethernetLayer, ipV4Layer, udpLayer, payloadLayer); 

        return builder.Build(DateTime.Now);
    }
    /* IP и MAC 
     */
    static IPAddress GetIPAddress()
    {
        // Resolves this host's own name to get its address list.
        String strHostName = Dns.GetHostName();
        IPHostEntry ipHostEntry = Dns.GetHostEntry(strHostName);
        IPAddress[] address = ipHostEntry.AddressList;

        // The probe's IPv4 header needs this PC's own IPv4 address.
        foreach (IPAddress ip in address)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
            {
                return ip;
            }
        }

        // Falls back to the first listed address, which may be IPv6, or to null when the list is
        // empty.
        return address.Length > 0 ? address[0] : null;
    }
    /// <summary>
    /// Takes the first Ethernet adapter that is up, in the order GetAllNetworkInterfaces returns.
    /// This choice is made separately from the capture adapter in findingPacket.
    /// </summary>
    static PhysicalAddress GetMacAddress()
    {
        foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                nic.OperationalStatus == OperationalStatus.Up)
            {
                return nic.GetPhysicalAddress();
            }
        }

        return null;
    }

    /// <summary>
    /// Prints the adapters to the console, opens the first one in promiscuous mode, sends the probe
    /// and hands matching replies to PacketHandler. Any exception, including an empty adapter list
    /// at allDevices[0], becomes an error message, and status stays false.
    /// </summary>
    private void findingPacket()
    {
        try
        {
            int i = 0; 
            foreach (LivePacketDevice device in allDevices)
            {
                Console.WriteLine((i + 1) + ") " + "Found " + device.Description + "\r\n");
                i++;
            }
            // Выбрать интерфейс Ethnernet
            PacketDevice selectedDevice = allDevices[0];

            // A 100-byte capture length covers the 42 bytes of Ethernet, IPv4 and UDP headers,
            // which is all that PacketHandler reads.
            using (communicator =
                selectedDevice.Open(100,                                  // maximum packet size
                                      PacketDeviceOpenAttributes.Promiscuous, // promiscuous mode
                                      100))                                 // read timeout
            {
                // Строим пакет и отсылаем его
                communicator.SendPacket(BuildUdpPacket());

                using (BerkeleyPacketFilter filter = communicator.CreateFilter("ip and udp and src port 1901"))
                {
                    //  Установка фильтра
                    communicator.SetFilter(filter);
                }
                // Handles at most 5 packets that pass the filter, then returns. Only replies from
                // port 1901 pass, so other UDP traffic on the network does not count toward the 5.
                communicator.ReceivePackets(5, PacketHandler);
            }
            // Success is reported from PacketHandler. Only failure is reported here, or by the
            // catch when an exception was thrown.
            if (status != true)
                message.Error("Устройств в сети не найдено!");
        }
        catch (Exception ex)
        {
            message.Error(ex.Message);
        }
    }
    public override bool? connectionToDevice()
    {
        // Resetting status keeps a true left over from an earlier attempt from being returned when
        // no device answers this time.
        status = false;
        findingPacket();
        return status;
    }

    /// <summary>
    /// When no device was found, client is null, and if no read or write ran, stream is null. The
    /// exception either one raises lands in the catch, which shows the same closing message. A
    /// client that exists but is not connected produces no message.
    /// </summary>
    public override void diconnectDevice()
    {
        try
        {
            if (client.Connected)
            {
                client.Close();
                stream.Close();
                message.Info("Закрытие соединения Ethernet");
            }
        }
        catch (Exception)
        {
            message.Info("Закрытие соединения Ethernet");
        };
    }
    /// <summary>
    /// Frame layout: byte 0 is the command, byte 2 the slave, byte 3 the start register and byte 4
    /// countRead, with every other byte zero. Example: countRead 15 fills answer[0..15]. The
    /// 256-byte result stays all zero on failure.
    /// </summary>
    public override byte[] readFromInterface(byte slaveAddr, byte initialRead, byte countRead)
    {
        byte[] commandRead = new byte[13];
        commandRead[0] = 0x88; // команда на запись чтения ведомоиу устройству
        commandRead[2] = slaveAddr;
        commandRead[3] = initialRead;
        commandRead[4] = countRead;

        /* Ответ получим обратно с Slave device 
         * Так же приходит в ответ попытки чтения | ответ 0x55 если он равен 0 значит чтение прошло удачно
         * иначе выдает как 255 что значит неудачная попытка записи  
         */
        
        byte flag = 1; 

        byte[] answer = new byte[256];

        try
        {
            stream = client.GetStream();

            // Without this timeout, ReadByte and Read would block indefinitely. With it, they
            // throw after 200 ms, and the catch below reports the failure.
            stream.ReadTimeout = 200; // 200 миллисекунд ожидания чтения

            stream.Write(commandRead, 0, commandRead.Length);
            System.Threading.Thread.Sleep(20);

            // flag starts at 1 and has the status byte added, so only a status of 0 leaves it at
            // 1; any other status, 255 among them, is a failure. ReadByte returns -1 at end of
            // stream, and Convert.ToByte then throws, which lands in the catch.
            flag += Convert.ToByte(stream.ReadByte());
            if (flag == 1)
            {
                // Success is posted before the data bytes are read. A timeout in the read loop
                // throws, and the catch then posts an error as well.
                message.Success("Данные успешно прочитаны");
                // The bytes may come in more than one segment.
                for (int got = 0, n = 1; got <= countRead && n > 0; got += n) n = stream.Read(answer, got, countRead + 1 - got);
            }
            else message.Error("Неудачная попытка чтения " + (countRead + 1).ToString() + " байт из адресса " + slaveAddr.ToString("X"));
        }
        catch(Exception)
        {
            message.Error("Неудачная попытка чтения " + (countRead + 1).ToString() + " байт из адресса " + slaveAddr.ToString("X"));
        }
        return answer;
    }
    /// <summary>
    /// Sends the buffer in frames of countWrite + 1 data bytes placed at offsets 5 to 12, so a
    /// frame holds at most 8. Example with 20 bytes and countWrite 7: full frames at registers r
    /// and r + 8, then a 4-byte frame at r + 16 with count field 3. Each frame's status byte is
    /// added to flagAnswer.
    /// </summary>
    public override void writeFromInterface(byte slaveAddr, byte initialWrite, byte countWrite, byte[] bufferWrite)
    {
        try
        {
            byte[] commandWrite = new byte[13];
                    // countItake is the size of the short last frame, and countCircle is the
                    // number of full frames.
                    int countItake = bufferWrite.Length % (countWrite + 1); // остаток
                    int countCircle = (bufferWrite.Length / (countWrite + 1));
                    int bufferCount = 0; // сколько байт размер входящего TX_buffer
                    byte initialAddr = initialWrite;
                    int countWriting = 0;
                    byte flagAnswer = 1;
                                              
                    stream = client.GetStream();
                    stream.ReadTimeout = 200;

                    if (client.Connected)
                    {
                        if(countItake == 0)
                        {
                            for (int i = 0; i < countCircle; i++)
                            {
                                Array.Clear(commandWrite, 0, commandWrite.Length);
                                commandWrite[0] = 0x99; // Команда для записи данных 
                                commandWrite[2] = slaveAddr;
                                commandWrite[4] = countWrite;
                                commandWrite[3] = initialAddr;

                                countWriting = 0;

                                for (int j = 5; j < commandWrite.Length; j++)
                                {
                                    if (countWriting <= countWrite)
                                    {
                                        commandWrite[j] = bufferWrite[bufferCount];
                                        bufferCount++;
                                    }
                                    else commandWrite[j] = 0x00;
                                    countWriting++;
                                }
                                
                                stream.Write(commandWrite, 0, commandWrite.Length);

                                System.Threading.Thread.Sleep(25);

                                try
                                {
                                    // With countWrite 255 the register stays put. Otherwise it
                                    // advances by the frame size. A sum above 255 makes
                                    // Convert.ToByte throw, the empty catch swallows it, and the
                                    // register keeps its last value.
                                    if (countWrite != 255)
                                        initialAddr = Convert.ToByte(initialAddr + countWrite + 1);
                                }
                                catch (Exception)
                                { }
                            
                                commandWrite[3] = initialAddr;

                                // Reading one status byte per frame makes the device answer each
                                // frame before the next one is sent. End of stream (-1) throws and
                                // ends the whole write in the outer catch.
                                flagAnswer += Convert.ToByte(stream.ReadByte());
                            }
                        }

                        else
                        {
                            // The remainder branch sends any full frames first, then one short
                            // frame.
                            if (countCircle != 0)
                            {
                                for (int i = 0; i < countCircle; i++)
                                {
                                    Array.Clear(commandWrite, 0, commandWrite.Length);
                                    commandWrite[0] = 0x99; // Команда для записи данных 
                                    commandWrite[2] = slaveAddr;
                                    commandWrite[4] = countWrite;
                                    commandWrite[3] = initialAddr;

                                    countWriting = 0;

                                    for (int j = 5; j < commandWrite.Length; j++)
                                    {
                                        if (countWriting <= countWrite)
                                        {
                                            commandWrite[j] = bufferWrite[bufferCount];
                                            bufferCount++;
                                        }
                                        else commandWrite[j] = 0x00;
                                        countWriting++;
                                    }

                                    stream.Write(commandWrite, 0, commandWrite.Length);

                                    System.Threading.Thread.Sleep(25);

                                    try
                                    {
                                        if (countWrite != 255)
                                            initialAddr = Convert.ToByte(initialAddr + countWrite + 1);
                                    }
                                    catch (Exception)
                                    { }

                                    commandWrite[3] = initialAddr;

                                    flagAnswer += Convert.ToByte(stream.ReadByte());
                                }
                            }
                            if (countItake != 0)
                            {                              
                                Array.Clear(commandWrite, 0, commandWrite.Length);
                                commandWrite[0] = 0x99; // Команда для записи данных 
                                commandWrite[2] = slaveAddr;
                                // Like the full frames, the count field holds the size minus one.
                                commandWrite[4] = Convert.ToByte(countItake - 1);
                                commandWrite[3] = initialAddr;

                                countWriting = 0;

                                // Copies the remaining countItake bytes from offset 5 onward. The
                                // rest of the frame stays zero from Array.Clear.
                                for (int j = 5; j < (countItake + 5); j++)
                                {
                                    if (countWriting <= countItake)
                                    {
                                        commandWrite[j] = bufferWrite[bufferCount];
                                        bufferCount++;
                                    }
                                    else commandWrite[j] = 0x00;
                                    countWriting++;
                                }

                                // The full 13 bytes are sent even for a short frame, and the count
                                // field tells the device how many data bytes count.
                                stream.Write(commandWrite, 0, commandWrite.Length);

                                System.Threading.Thread.Sleep(25);

                                commandWrite[3] = initialAddr;

                                flagAnswer += Convert.ToByte(stream.ReadByte());
                            }
                        }  
                        // The result is written to the console only, not through message.
                        if (flagAnswer == 1)
                            Console.WriteLine("Успешно записано " + bufferWrite.Length.ToString() + " байт из адресса " + slaveAddr.ToString("X"));
                        else Console.WriteLine("Неудачная поппытка записи " + bufferWrite.Length.ToString() + " байт в адресс " + slaveAddr.ToString("X"));
                    }
         }
        catch (Exception)
        {
            // Reached for a null or closed client, a status-read timeout or end of stream.
            Console.WriteLine("Неудачная поппытка записи " + bufferWrite.Length.ToString() + " байт в адресс " + slaveAddr.ToString("X"));
        }
    }
} 
