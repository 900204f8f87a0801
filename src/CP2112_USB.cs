/*
 * Lists the HID-to-SMBus bridges attached over USB, opens one of them and carries register reads
 * and writes to an SMBus slave address through the CP2112_DLL calls. Find_board_CP2112 has to run
 * before connectionToDevice, because it is the only code that fills vid and pid; without it,
 * connectionToDevice just reports that no device was found. The handle in connectedDevice is
 * shared by the open, close, read and write methods. A read sends the start register, forces a
 * response and gathers it in chunks of up to 61 bytes. A write puts a register byte in front of
 * each frame and splits large buffers into frames.
 */
using System;
using System.Collections.Generic;
using SLAB_HID_TO_SMBUS;
using System.Text;
using UniversalProgram;

class CP2112_USB : InterfaceConnection
{
    /// <summary>
    /// Filled by HidSmbus_Open and passed to every later library call in this class; it keeps its
    /// default value until connectionToDevice succeeds.
    /// </summary>
    public IntPtr connectedDevice;

    Message message = null;

    //Шаблон для автоматического определения ВИД: слэш пид )
    private int? vid = null;
    private int? pid = null;

    public CP2112_USB(Message message)
    {
        this.message = message;
    }

    /// <summary>
    /// The info message appears only when the close call reports success. A failed close shows
    /// nothing.
    /// </summary>
    public override void diconnectDevice()
    {
        if (CP2112_DLL.HidSmbus_Close(connectedDevice) == CP2112_DLL.HID_SMBUS_SUCCESS)
            message.Info("Закрытие соединения CP2112");
    }

    /// <summary>
    /// Returns true only after a successful open. It returns false with an error message when no
    /// scan has set vid and pid, and false with no message when the open call fails.
    /// </summary>
    public override bool? connectionToDevice()
    {
        bool state = false; 

        if ((vid != null) && (pid != null))
        {
            // The (ushort) casts unwrap the nullable fields, which the test above has already
            // checked for null.
            if (CP2112_DLL.HidSmbus_Open(ref this.connectedDevice, 0, (ushort)vid, (ushort)pid) == CP2112_DLL.HID_SMBUS_SUCCESS)
            {
                //настройка выводов
                CP2112_DLL.HidSmbus_SetGpioConfig(this.connectedDevice, 0xE2, 0x20, 0x00, 0x00);
                message.Success("Устройство CP2112 подключено");
                state = true;
            }
        }
        else message.Error("Устройство CP2112 не обнаружено!");

        return state;

    }

    /// <summary>
    /// Builds one list entry per device whose fetched string is at least 8 characters long, in the
    /// form "serial VID:xxxx PID:xxxx" with upper-case hex, for example "ABCD1234 VID:1A2B
    /// PID:3C4D". As a side effect it leaves that device's values in vid and pid.
    /// </summary>
    public override List<string> Find_board_CP2112()
    {
        List<string> MasterDevice = new List<string>();
        int vidCP2112 = 0x00;
        int pidCP2112 = 0x00;

        uint numFound = 0;

        // The same three builders are reused for every device index.
        StringBuilder bldr = new StringBuilder(256);

        StringBuilder vidString = new StringBuilder(256);
        StringBuilder pidString = new StringBuilder(256);

        CP2112_DLL.HidSmbus_GetNumDevices(ref numFound, (ushort)vidCP2112, (ushort)pidCP2112);

        // When numFound stays 0 the method returns an empty list.
        if (numFound != 0)
        {
            for (int index = 0; index < numFound; index++)
            {
                CP2112_DLL.HidSmbus_GetString((uint)index, 0, 0, bldr, 4);

                string serialString = bldr.ToString();

                // Devices whose string is shorter than 8 characters are skipped entirely, so they
                // neither appear in the list nor change vid and pid.
                if (serialString.Length >= 8)            //если серийник не пустой
                {
                    try
                    {
                        CP2112_DLL.HidSmbus_GetString((uint)index, 0, 0, vidString, 1);
                        // The text is parsed as hex, so "1A2B" gives 6699. A bad string throws
                        // FormatException, caught below, and the device is left out of the list.
                        // vid may already be updated if only the PID text fails.
                        vidCP2112 = int.Parse(vidString.ToString(), System.Globalization.NumberStyles.HexNumber);
                        vid = vidCP2112;

                        CP2112_DLL.HidSmbus_GetString((uint)index, 0, 0, pidString, 2);
                        pidCP2112 = int.Parse(pidString.ToString(), System.Globalization.NumberStyles.HexNumber);
                        pid = pidCP2112;

                        // Concatenation calls bldr.ToString(), so the entry starts with the same
                        // string that passed the length test.
                        string finaly = bldr + " VID:" + vidString.ToString().ToUpper() + " PID:" + pidString.ToString().ToUpper();

                        MasterDevice.Add(finaly);

                        //очистка переменных
                        vidCP2112 = 0;
                        pidCP2112 = 0;
                        vidString.Clear();
                        pidString.Clear();
                        bldr.Clear();
                    }
                    catch
                    {
                        // The failure goes to the console only, not to message, so the user just
                        // sees that the device is missing from the list.
                        Console.Write("Ошибка определения PID VID");
                    }
                }
            }
        }
        return MasterDevice;
    }

    /// <summary>
    /// Reads countRead + 1 bytes, starting at register initialRead, from slaveAddr. The result
    /// always has exactly that length, and any byte that was not received stays 0.
    /// </summary>
    public override byte[] readFromInterface(byte slaveAddr, byte initialRead, byte countRead)
    {
        int result;
     
        byte status = 0;
        UInt32 timeout = 0;
        // A 400 ms response timeout is set again before every read. The return codes of these
        // calls are not checked.
        result = CP2112_DLL.HidSmbus_SetTimeouts(connectedDevice, 400);
        result = CP2112_DLL.HidSmbus_GetTimeouts(connectedDevice, ref timeout);
        byte[] buffer = new byte[] { initialRead };

        byte[] dataBuffer = new byte[61];

        // countRead is the last offset rather than a count: countRead 7 gives rB 8, and countRead
        // 255 asks for 256 bytes.
        ushort rB = System.Convert.ToUInt16(countRead + 1);

        byte[] readBuffer = new byte[rB];
        
        // The target-address size of 1 means that only buffer[0], the start register, is sent
        // before the read.
        result = CP2112_DLL.HidSmbus_AddressReadRequest(connectedDevice, slaveAddr, rB, 1, buffer);
        // These two fixed pauses make every read take at least 200 ms, plus 30 ms for each
        // response chunk.
        System.Threading.Thread.Sleep(100);
        result = CP2112_DLL.HidSmbus_ForceReadResponse(connectedDevice, rB);
        System.Threading.Thread.Sleep(100);

        //читать считанный буфер данных
        int readBytes = 0;
        // Each GetReadResponse call delivers at most 61 bytes, so rB 100 needs at least two calls
        // (61 + 39). A status of 0x03 or an empty chunk stops the loop with an error and leaves
        // the rest of readBuffer zero.
        while (readBytes < rB)
        {
            byte bytesRead = 0;
            result = CP2112_DLL.HidSmbus_GetReadResponse(this.connectedDevice, ref status, dataBuffer, 61, ref bytesRead);
            System.Threading.Thread.Sleep(30);
            if ((status == 0x03) | (bytesRead == 0x00))
            {
                message.Error("Ошибка чтения");
                break;
            }
            else
            {
                for (int i = 0; i < bytesRead; i++)
                {
                    // Bytes beyond rB in a chunk are dropped, so readBuffer is never overrun.
                    if ((0 <= readBytes) && (readBytes < rB))
                    {
                        readBuffer[readBytes] = dataBuffer[i];
                        readBytes++;
                    }
                }
                // The success message is posted once per chunk, not once per read.
                message.Success("Данные успешно прочитаны");
            }
        }
        
        return readBuffer;
    }
    /// <summary>
    /// Writes bufferWrite to slaveAddr, starting at register initialWrite. A buffer under 61 bytes
    /// goes in a single request. Otherwise countWrite 7 selects 8-byte frames and any other
    /// countWrite selects 60-byte frames. Each frame carries its own register address in byte 0,
    /// and that address grows by the frame size from one frame to the next.
    /// </summary>
    public override void writeFromInterface(byte slaveAddr, byte initialWrite, byte countWrite, byte[] bufferWrite)
    {
        // This delay applies only between frames of the two chunked paths. The single-request path
        // waits a fixed 10 ms.
        int delay = Form1.timedelay; //время задержки передачи <120
        byte sizeCommand = Convert.ToByte(countWrite + 1);//размер команды

        // Example: 4 data bytes give dtBuffer = [initialWrite, b0, b1, b2, b3] and a request
        // length of 5. At most 60 data bytes plus the register fit here.
        if (bufferWrite.Length < 61)        //если буфер меньше 61 байт
        {
            byte[] dtBuffer = new byte[bufferWrite.Length + 1];
            dtBuffer[0] = initialWrite;     //адрес с 1-го байта

            for (int i = 1; i < dtBuffer.Length; i++)
            {
                dtBuffer[i] = bufferWrite[i - 1];      //перетолкнуть данные в dtBuffer
            }

            CP2112_DLL.HidSmbus_WriteRequest(connectedDevice, slaveAddr, dtBuffer, Convert.ToByte(dtBuffer.Length));
            System.Threading.Thread.Sleep(10);
        }
        else if (sizeCommand == 8)
        {     
            int bytesToWrite = bufferWrite.Length;                                      //общий размер буфера байт
            byte[] dataBuffer = new byte[sizeCommand + 1];                             //адрес буфера размер + 8 байт                

            int j = 0;
            int totalWriteBytes = 0;                                                    //кол-во переданных данных
            byte initialAddr = 0x00;

            while (totalWriteBytes < bytesToWrite)
            {                
                // i is the register of the current frame: initialWrite, +8, +16 and so on.
                // Convert.ToByte(i) throws once i passes 255, so the register range must stay
                // within 0 to 255.
                for (int i = initialWrite; (i < (initialWrite + bufferWrite.Length)); i += sizeCommand)           //сколько кругов в буфере f 0x8
                {
                    // The last frame carries only the bytes left of the buffer.
                    int frameSize = Math.Min(sizeCommand, bufferWrite.Length - j);
                    // Example with 70 bytes: eight frames of 8 bytes, then a last frame of 6, each
                    // sent with frameSize + 1 bytes so that the register byte is counted.
                    for (int k = 1; k < (frameSize + 1); k++) //выделить из буфера 8 байт Убрать оттуда заголовок
                    {
                        initialAddr = Convert.ToByte(i);   //байт адрес
                        dataBuffer[0] = initialAddr;       //адрес для передачи в 0-й байт буфер

                        dataBuffer[k] = bufferWrite[j++];  //чтение с Tx
                    }

                    CP2112_DLL.HidSmbus_WriteRequest(connectedDevice, slaveAddr, dataBuffer, (byte)(frameSize + 1));

                    System.Threading.Thread.Sleep(delay);
                    // A full 8 is added even for a short last frame, so the total can pass the
                    // buffer length (72 for 70 bytes). The while test only needs it to reach that
                    // length.
                    totalWriteBytes += sizeCommand;
                }
            }
        }
        else 
        {
            int bytesToWrite = bufferWrite.Length;                                     //общий размер буфера байт
            byte[] dataBuffer = new byte[61];                                          //адрес буфера размер + 60 байт                

            int j = 0;
            int totalWriteBytes = 0;                                                   //кол-во переданных данных
            byte initialAddr = 0x00;
            // Large buffers go in 60-byte chunks. When fewer than 60 bytes remain, the last chunk
            // carries just those, and the write stops after it.
            sizeCommand = 60;                                                          //60 + 1

            while (totalWriteBytes < bytesToWrite)
            {
                for (int i = initialWrite; (i < (initialWrite + bufferWrite.Length)); i += sizeCommand)      //сколько кругов в буфере
                {
                    // Example with 130 bytes: the totals before each chunk are 0, 60 and 120. Only
                    // 120 is above 70, so the chunks carry 60, 60 and 10 bytes.
                    if (totalWriteBytes > (bytesToWrite - sizeCommand))
                    {
                       sizeCommand = Convert.ToByte(bytesToWrite - totalWriteBytes);
                    }
                    for (int k = 1; k < (sizeCommand + 1); k++) //выделить из буфера данные без заголовка
                    {
                        initialAddr = Convert.ToByte(i);        //байт адрес
                        dataBuffer[0] = initialAddr;            //адрес для передачи в 0-й байт буфер

                        dataBuffer[k] = bufferWrite[j++];       //чтение с Tx
                    }
                    CP2112_DLL.HidSmbus_WriteRequest(connectedDevice, slaveAddr, dataBuffer, (byte)(sizeCommand + 1));
                    if (totalWriteBytes + sizeCommand >= bytesToWrite)
                    {                       
                        // Setting the total to the buffer length ends the outer while loop after
                        // the last chunk.
                        totalWriteBytes = bytesToWrite;
                        break;
                    }
                    // The pause comes only between chunks, because the break above skips it after
                    // the last chunk. The 8-byte path also waits after its last frame.
                    System.Threading.Thread.Sleep(delay);
                    totalWriteBytes += sizeCommand;
                }
            }
        }
    }
}
