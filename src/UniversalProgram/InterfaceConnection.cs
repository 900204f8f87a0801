using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;



namespace UniversalProgram
{
    /// <summary>
    /// Common contract for the adapter links so the form can read and write module registers
    /// without knowing the transport.
    /// </summary>
    public abstract class InterfaceConnection
    {

        /// <summary>
        /// Установаить соединения с устройством
        /// </summary>
        public abstract Nullable<Boolean> connectionToDevice();

        /// <summary>
        /// Разорвать соединения с устройством
        /// </summary>
        public abstract void diconnectDevice();

        /// <summary>
        /// Прочтение буффера из интерфейса
        /// </summary>
        /// <param name="slaveAddr">Адрес</param>
        /// <param name="initialRead">Начало прочтение</param>
        /// <param name="countRead">Колличество прочитаных байт</param>
        /// <returns>Буффер byte</returns>
        public abstract byte[] readFromInterface(Byte slaveAddr, Byte initialRead, Byte countRead);

        /// <summary>
        /// Запись из буффера в интерфейс
        /// </summary>
        /// <param name="slaveAddr">Адрес</param>
        /// <param name="initialWrite">Начало записи</param>
        /// <param name="countWrite">Колличество записаных байт</param>
        /// <param name="bufferWrite">Буффер</param>
        public abstract void writeFromInterface(Byte slaveAddr, Byte initialWrite, Byte countWrite, Byte[] bufferWrite);



        /// <summary>
        /// Поиск строк, которые ссылаются на USBXpress HID интерфейс VID и PID (используется для CP2112)
        /// </summary>
        /// <returns>list object</returns>
        public virtual List<string> Find_board_CP2112()
        {
            List<string> result = new List<string>();
            return result;
        }
    }
}
