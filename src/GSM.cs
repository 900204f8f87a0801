/*
 * connectionToDevice makes a one-second connect attempt to the configured host, and only on
 * success can reads and writes use the client. Each read or write frame is followed by a status
 * byte, where 0 means success. Writes pause 500 ms per frame and, for buffers longer than 8 bytes,
 * post percentage progress through message.
 */
using System;
using System.Net.Sockets;
using UniversalProgram;

/// <summary>
/// Connects over TCP port 3000 to the IP given, used for the cellular modem link. It uses the same
/// 13-byte frame protocol as Ethernet, with longer timeouts and delays. State is static and shared
/// by all instances.
/// </summary>
class GSM : InterfaceConnection
{
    /// <summary>
    /// Overwritten by each constructor.
    /// </summary>
    public static Message message = null;
    /// <summary>
    /// Replaced on every connectionToDevice call, and closed on both failure paths.
    /// </summary>
    public static TcpClient client;
    /// <summary>
    /// Taken again from client at each read or write. diconnectDevice closes it.
    /// </summary>
    public NetworkStream stream;

    /// <summary>
    /// null before any attempt, false at the start of each attempt, and true only after a confirmed
    /// connection.
    /// </summary>
    static bool? status = null; // состояние подключения к устройству
    /// <summary>
    /// Host string given to BeginConnect. It holds whatever the last constructor received.
    /// </summary>
    static string IPAddress; // получить из конструктора
    public GSM(string IpAddresToConnect, Message Message)
    {
        IPAddress = IpAddresToConnect;
        message = Message;
    }

    public override bool? connectionToDevice()
    {
        status = false;

        client = new TcpClient();
        // BeginConnect is given at most 1 second. On timeout or failure the client is closed,
        // which cancels a pending attempt, and status stays false.
        IAsyncResult ar = client.BeginConnect(IPAddress, 3000, null, null);

        // A refused connection also completes the wait handle, so the client is asked whether it
        // is connected.
        if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1), false))
        {
            client.Close();
            message.Error("Время ожидания поключения к устройству истекло");
        }
        else if (!client.Connected)
        {
            client.Close();
            message.Error("Не удалось подключиться к устройству GSM(IP: " + IPAddress + ")");
        }
        else
        {
            status = true;
            message.Success("Устройство успешно соеденилось с GSM(IP: " + IPAddress + ")");
        }
        // After either failure path the client is closed, so a later read or write fails inside
        // its own try and reports through its catch.
        return status;
    }

    /// <summary>
    /// When no read or write ran, stream is null, so stream.Close throws after the client is
    /// closed. The catch then shows the same closing message.
    /// </summary>
    public override void diconnectDevice()
    {
        try
        {
            if (client.Connected)
            {
                client.Close();
                stream.Close();
                message.Info("Закрытие соединения GSM");
            }
        }
        catch (Exception)
        {
            message.Info("Закрытие соединения GSM");
        };
    }
    /// <summary>
    /// Same frame layout as the Ethernet read, with a longer timeout. Example: countRead 3 fills
    /// answer[0..3]. The 256-byte result stays all zero on failure.
    /// </summary>
    public override byte[] readFromInterface(byte slaveAddr, byte initialRead, byte countRead)
    {
        byte[] commandRead = new byte[13];
        commandRead[0] = 0x88; // команда на запись чтения ведомоиу устройству
        commandRead[2] = slaveAddr;
        commandRead[3] = initialRead;
        commandRead[4] = countRead;

        /* Ответ получим обратно с Slave device 
         * Так же приходит в ответ попытки чтения | ответ 0x55 если он равен 0 значит чтение прошло
         * иначе выдает как 255 что значит неудачная попытка записи  
         */
        
        byte flag = 1; 

        byte[] answer = new byte[256];

        try
        {
            stream = client.GetStream();

            // The 1500 ms timeout makes ReadByte and Read throw instead of blocking, and the catch
            // below reports the failure.
            stream.ReadTimeout = 1500; // 1500 миллисекунд ожидания чтения

            stream.Write(commandRead, 0, commandRead.Length);
            System.Threading.Thread.Sleep(20);

            // Only a status of 0 leaves flag at 1; any other status, 255 among them, means
            // failure. An end of stream (-1) makes Convert.ToByte throw and is reported by the
            // catch.
            flag += Convert.ToByte(stream.ReadByte());
            if (flag == 1)
            {
                // Success is posted before the data bytes arrive. A timeout while reading them
                // still ends in the catch, which posts an error.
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
    /// Splits bufferWrite into frames of countWrite + 1 bytes, with the short remainder frame last.
    /// Its count field is countItake - 1, the same size-minus-one form as the full frames. Each
    /// frame is followed by a 500 ms pause and a one-byte status read.
    /// </summary>
    public override void writeFromInterface(byte slaveAddr, byte initialWrite, byte countWrite, byte[] bufferWrite)
    {
        try
        {
            byte[] commandWrite = new byte[13];
            int countItake = bufferWrite.Length % (countWrite + 1); // остаток
            int countCircle = (bufferWrite.Length / (countWrite + 1));
            int bufferCount = 0; // сколько байт размер входящего TX_buffer
            byte initialAddr = initialWrite;
            int countWriting = 0;
            byte flagAnswer = 1;
            // At 500 ms per frame, 64 bytes with countWrite 7 take at least 8 × 0.5 s = 4 s.
            int time_delay = 500;
            int proceece = 0;

            stream = client.GetStream();
            stream.ReadTimeout = 1500;

            if (client.Connected)
            {
                if (countItake == 0)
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

                        System.Threading.Thread.Sleep(time_delay);

                        try
                        {
                            // With countWrite 255 the register is not advanced. A sum above 255
                            // makes Convert.ToByte throw, the empty catch swallows it, and the
                            // register keeps its last value.
                            if (countWrite != 255)
                                initialAddr = Convert.ToByte(initialAddr + countWrite + 1);
                        }
                        catch (Exception)
                        { }

                        commandWrite[3] = initialAddr;

                        // End of stream (-1) or a timeout throws here and ends the whole write in
                        // the outer catch.
                        flagAnswer += Convert.ToByte(stream.ReadByte());

                        // Progress is posted only for buffers longer than 8 bytes.
                        if (bufferWrite.Length > 8)
                        {
                            proceece = proceece + countWrite + 1;
                            // Integer percentage: 8 of 20 bytes gives 800 / 20 = 40.
                            if (proceece * 100 / bufferWrite.Length > 100)
                                message.ProcentMessage("Процесс загрузки данных 100 %");
                            else message.ProcentMessage("Процесс загрузки данных " + ((proceece * 100) / bufferWrite.Length).ToString() + " %");
                        }
                    }
                }

                else
                {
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

                            System.Threading.Thread.Sleep(time_delay);

                            try
                            {
                                if (countWrite != 255)
                                    initialAddr = Convert.ToByte(initialAddr + countWrite + 1);
                            }
                            catch (Exception)
                            { }

                            commandWrite[3] = initialAddr;

                            flagAnswer += Convert.ToByte(stream.ReadByte());

                            if (bufferWrite.Length > 8)
                            {
                                proceece = proceece + countWrite + 1;
                                if (proceece * 100 / bufferWrite.Length > 100)
                                    message.ProcentMessage("Процесс загрузки данных 100 %");
                                else message.ProcentMessage("Процесс загрузки данных " + ((proceece * 100) / bufferWrite.Length).ToString() + " %");
                            }
                        }
                    }
                    if (countItake != 0)
                    {                       
                        Array.Clear(commandWrite, 0, commandWrite.Length);
                        commandWrite[0] = 0x99; // Команда для записи данных 
                        commandWrite[2] = slaveAddr;
                        commandWrite[4] = Convert.ToByte(countItake - 1);
                        commandWrite[3] = initialAddr;

                        countWriting = 0;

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

                        stream.Write(commandWrite, 0, commandWrite.Length);

                        System.Threading.Thread.Sleep(time_delay);

                        commandWrite[3] = initialAddr;

                        flagAnswer += Convert.ToByte(stream.ReadByte());

                        // The remainder adds a full countWrite + 1 to proceece, so the total can
                        // pass the buffer length. Example with 20 bytes and countWrite 7: 8, 16,
                        // then 24 gives 120, which is shown as 100 %.
                        if (bufferWrite.Length > 8)
                        {
                            proceece = proceece + countWrite + 1;
                            if (proceece * 100 / bufferWrite.Length > 100)
                                message.ProcentMessage("Процесс загрузки данных 100 %");
                            else message.ProcentMessage("Процесс загрузки данных " + ((proceece * 100) / bufferWrite.Length).ToString() + " %");
                        }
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
