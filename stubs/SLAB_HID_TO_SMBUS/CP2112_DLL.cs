// Stand-in for the CP2112 USB-to-SMBus bridge's DLL wrapper and the bridge itself: one simulated
// bridge (serial "SIM2112-0001", VID 10C4, PID EA90) with one module on its bus (ModuleMemory).
// Only the members that CP2112_USB.cs calls are here; the codes other than success are its own.
using System;
using System.Collections.Generic;
using System.Text;
using ModuleStandIn;

namespace SLAB_HID_TO_SMBUS
{
    public static class CP2112_DLL
    {
        public const int HID_SMBUS_SUCCESS = 0x00;
        private const int DEVICE_NOT_FOUND = 0x01;
        private const int INVALID_HANDLE = 0x02;
        private const int INVALID_PARAMETER = 0x03;

        // Read response status: busy while more bytes follow, complete on the last chunk, error on a NACK.
        private const byte STATUS_IDLE = 0x00, STATUS_BUSY = 0x01, STATUS_COMPLETE = 0x02, STATUS_ERROR = 0x03;

        private const string Serial = "SIM2112-0001";
        private const ushort Vid = 0x10C4, Pid = 0xEA90;
        private static readonly IntPtr Handle = new IntPtr(1);

        private static readonly ModuleMemory Module = new ModuleMemory();
        private static bool opened;
        private static uint responseTimeout;
        private static readonly Queue<byte> response = new Queue<byte>();
        private static bool readFailed;

        private static bool Matches(ushort vid, ushort pid)
        {
            return (vid == 0 || vid == Vid) && (pid == 0 || pid == Pid);
        }

        private static bool IsOpen(IntPtr device)
        {
            return opened && device == Handle;
        }

        public static int HidSmbus_GetNumDevices(ref uint numDevices, ushort vid, ushort pid)
        {
            numDevices = Matches(vid, pid) ? 1u : 0u;
            return HID_SMBUS_SUCCESS;
        }

        /// <summary>options: 1 the VID, 2 the PID (hex text), 4 the serial string.</summary>
        public static int HidSmbus_GetString(uint deviceNum, ushort vid, ushort pid, StringBuilder deviceString, uint options)
        {
            if (deviceNum != 0 || !Matches(vid, pid)) return DEVICE_NOT_FOUND;
            string text;
            // Only the VID, PID and serial strings are answered here. The library also returns the
            // path, manufacturer and product strings for other option values, which this stub
            // rejects.
            if (options == 1) text = Vid.ToString("x4");
            else if (options == 2) text = Pid.ToString("x4");
            else if (options == 4) text = Serial;
            else return INVALID_PARAMETER;
            deviceString.Clear().Append(text);
            return HID_SMBUS_SUCCESS;
        }

        public static int HidSmbus_Open(ref IntPtr device, uint deviceNum, ushort vid, ushort pid)
        {
            if (deviceNum != 0 || !Matches(vid, pid)) return DEVICE_NOT_FOUND;
            opened = true;
            device = Handle;
            return HID_SMBUS_SUCCESS;
        }

        public static int HidSmbus_Close(IntPtr device)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            opened = false;
            response.Clear();
            return HID_SMBUS_SUCCESS;
        }

        public static int HidSmbus_SetGpioConfig(IntPtr device, byte direction, byte mode, byte function, byte clkDiv)
        {
            // The pins are never configured: every argument but the handle is ignored.
            return IsOpen(device) ? HID_SMBUS_SUCCESS : INVALID_HANDLE;
        }

        public static int HidSmbus_SetTimeouts(IntPtr device, uint timeout)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            responseTimeout = timeout;
            return HID_SMBUS_SUCCESS;
        }

        public static int HidSmbus_GetTimeouts(IntPtr device, ref uint timeout)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            timeout = responseTimeout;
            return HID_SMBUS_SUCCESS;
        }

        /// <summary>Writes the target register, then reads numBytesToRead bytes into the response queue.</summary>
        public static int HidSmbus_AddressReadRequest(IntPtr device, byte slaveAddress, ushort numBytesToRead, byte targetAddressSize, byte[] targetAddress)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            // Only one-byte register addresses are accepted here, where the library takes up to
            // 16.
            if (numBytesToRead < 1 || numBytesToRead > 512 || targetAddressSize != 1) return INVALID_PARAMETER;
            response.Clear();
            // The whole read completes here, not in the background as on the bridge. So
            // ForceReadResponse has nothing to do, and GetReadResponse never waits for the stored
            // timeout.
            byte[] data = Module.Read(slaveAddress, targetAddress[0], numBytesToRead);
            readFailed = data == null;
            if (data != null) foreach (byte b in data) response.Enqueue(b);
            return HID_SMBUS_SUCCESS;
        }

        public static int HidSmbus_ForceReadResponse(IntPtr device, ushort numBytesToRead)
        {
            return IsOpen(device) ? HID_SMBUS_SUCCESS : INVALID_HANDLE;
        }

        /// <summary>Hands out the read bytes in chunks of at most 61.</summary>
        public static int HidSmbus_GetReadResponse(IntPtr device, ref byte status, byte[] buffer, byte bufferSize, ref byte numBytesRead)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            numBytesRead = 0;
            if (readFailed)
            {
                readFailed = false;
                status = STATUS_ERROR;
                return HID_SMBUS_SUCCESS;
            }
            if (response.Count == 0)
            {
                status = STATUS_IDLE;
                return HID_SMBUS_SUCCESS;
            }
            while (response.Count > 0 && numBytesRead < Math.Min((int)bufferSize, 61))
                buffer[numBytesRead++] = response.Dequeue();
            status = response.Count > 0 ? STATUS_BUSY : STATUS_COMPLETE;
            return HID_SMBUS_SUCCESS;
        }

        /// <summary>buffer[0] is the register, the rest the bytes stored from it on.</summary>
        public static int HidSmbus_WriteRequest(IntPtr device, byte slaveAddress, byte[] buffer, byte numBytes)
        {
            if (!IsOpen(device)) return INVALID_HANDLE;
            if (numBytes < 1 || numBytes > 61) return INVALID_PARAMETER;
            Module.Write(slaveAddress, buffer[0], buffer, 1, numBytes - 1);
            return HID_SMBUS_SUCCESS;
        }
    }
}
