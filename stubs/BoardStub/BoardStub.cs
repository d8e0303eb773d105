// Stand-in for the information board, which these machines lack. It is not the device: it answers
// the program's Modbus RTU requests on a pseudo-terminal whose slave it links under a /dev/ttyUSB*
// name, so that Mono's SerialPort lists and opens it. The program (and a test run) must be started
// with LD_PRELOAD=stubs/ptyfix/libptyfix.so, which lets SerialPort open a pty and shows the parity
// it chose to this stand-in.
//
// Usage: mono BoardStub.exe LINK [--address N] [--baud N] [--parity None|Even|Odd]
//                                [--stop One|Two] [--memory BYTES]
//   LINK      the name the slave is linked under, e.g. /dev/ttyUSB11 (a link already there is
//             replaced); the link is removed on Ctrl+C
//   defaults  as the program's: address 1, 19200 baud, Even parity, One stop bit; memory 65536 bytes
// Once the link is in place it prints a line starting with "ready".
//
// It answers a frame only when its CRC-16 is right, it is for its address and the line settings the
// program set on the port (baud, parity, stop bits, read with tcgetattr on the master) are its own:
//   0x11 Report Slave Id: device id 0x07, run status 0xFF and 26 bytes of its figures.
//   0x03 registers 0-15: 0 status (0 is OK), 1 the scenario last started, 6 the configuration state
//        (0 when the memory holds an image with marker 7 whose CRC32 matches its payload).
//   0x06 10000 = 0x55AA enters service mode, any other value leaves it; 10001 = 1 erases the memory
//        to 0xFF; 0x20 = n starts scenario n. The reply echoes the request.
//   0x10 30000, two registers: the memory pointer, low word first; 30001: writes the bytes at the
//        pointer and moves it on. 0x03 30001: reads bytes from the pointer and moves it on.
//        This window answers only in service mode.
// Other registers (and the window outside service mode) get exception 02; other functions no reply.
// Its memory lives as long as it runs.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;

namespace BoardStub
{
    static class Program
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(PollFd[] fds, uint count, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);

        struct PollFd { public int Fd; public short Events; public short Revents; }

        const int O_RDWR = 2, O_NOCTTY = 0x100, EINTR = 4;
        const short POLLIN = 1;
        // Linux c_cflag bits; the termios struct starts with c_iflag, c_oflag, c_cflag.
        const uint CBAUD = 0x100F, CSTOPB = 0x40, PARODD = 0x200, CMSPAR = 0x40000000;
        // Silence that ends a frame, in milliseconds.
        const int FrameGap = 5;

        static readonly Dictionary<int, uint> BaudCodes = new Dictionary<int, uint>
        {
            { 9600, 0xD }, { 19200, 0xE }, { 38400, 0xF }, { 57600, 0x1001 },
            { 115200, 0x1002 }, { 230400, 0x1003 }, { 460800, 0x1004 }, { 921600, 0x1007 }
        };

        static int address = 1;
        static int baud = 19200;
        static Parity parity = Parity.Even;
        static StopBits stopBits = StopBits.One;
        static byte[] memory;
        static bool serviceMode;
        static long pointer;
        static ushort scenario;

        static int Main(string[] args)
        {
            Console.WriteLine("BoardStub: a stand-in for the information board (Modbus RTU on a pseudo-terminal), not the device.");

            string usage = "usage: BoardStub.exe LINK [--address N] [--baud N] [--parity None|Even|Odd] [--stop One|Two] [--memory BYTES]";
            if (args.Length % 2 == 0)
            {
                Console.Error.WriteLine(usage);
                return 2;
            }

            string link = args[0];
            int memorySize = 65536;
            for (int i = 1; i < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--address": address = int.Parse(value); break;
                    case "--baud": baud = int.Parse(value); break;
                    case "--parity": parity = (Parity)Enum.Parse(typeof(Parity), value, true); break;
                    case "--stop": stopBits = (StopBits)Enum.Parse(typeof(StopBits), value, true); break;
                    case "--memory": memorySize = int.Parse(value); break;
                    default: Console.Error.WriteLine(usage); return 2;
                }
            }

            if (!BaudCodes.ContainsKey(baud))
            {
                Console.Error.WriteLine($"baud rate {baud} is not one of {string.Join(", ", BaudCodes.Keys)}");
                return 2;
            }

            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine($"cannot open a pseudo-terminal (errno {Marshal.GetLastWin32Error()})");
                return 1;
            }

            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            // Its own slave descriptor keeps the master readable while the program has the port closed.
            open(slaveName, O_RDWR | O_NOCTTY);

            if ((long)readlink(link, new byte[1], (IntPtr)1) >= 0)
                unlink(link);
            if (symlink(slaveName, link) != 0)
            {
                Console.Error.WriteLine($"cannot link {link} to {slaveName} (errno {Marshal.GetLastWin32Error()})");
                return 1;
            }
            Console.CancelKeyPress += (s, e) => unlink(link);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => unlink(link);

            memory = Enumerable.Repeat((byte)0xFF, memorySize).ToArray();
            Console.WriteLine($"ready: {link} -> {slaveName}, address {address}, {baud} {parity} {stopBits}, memory {memorySize} bytes");

            byte[] buffer = new byte[4096];
            List<byte> frame = new List<byte>();
            PollFd[] fds = { new PollFd { Fd = master, Events = POLLIN, Revents = 0 } };
            while (true)
            {
                long count = (long)read(master, buffer, (IntPtr)buffer.Length);
                if (count < 0 && Marshal.GetLastWin32Error() == EINTR)
                    continue;
                if (count <= 0)
                {
                    Console.Error.WriteLine($"cannot read the pseudo-terminal (errno {Marshal.GetLastWin32Error()})");
                    return 1;
                }
                frame.AddRange(buffer.Take((int)count));

                // A frame ends when the line stays quiet; the reply goes out in one write, so the
                // program reads it whole.
                int ready;
                while ((ready = poll(fds, 1, FrameGap)) < 0 && Marshal.GetLastWin32Error() == EINTR) { }
                if (ready > 0)
                    continue;

                byte[] reply = Answer(frame.ToArray(), master);
                frame.Clear();
                if (reply != null)
                    write(master, reply, (IntPtr)reply.Length);
            }
        }

        static byte[] Answer(byte[] frame, int master)
        {
            if (frame.Length < 4 || !Crc16(frame, frame.Length - 2).SequenceEqual(frame.Skip(frame.Length - 2)))
                return null;
            if (frame[0] != address || !LineMatches(master))
                return null;

            byte[] pdu;
            switch (frame[1])
            {
                case 0x11 when frame.Length == 4:
                    pdu = ReportSlaveId();
                    break;
                case 0x03 when frame.Length == 8:
                    pdu = ReadRegisters(Word(frame, 2), Word(frame, 4));
                    break;
                case 0x06 when frame.Length == 8:
                    pdu = WriteRegister(Word(frame, 2), Word(frame, 4)) ? frame.Skip(1).Take(5).ToArray() : Exception(0x06);
                    break;
                case 0x10 when frame.Length >= 9 && frame.Length == 9 + frame[6]:
                    pdu = WriteRegisters(Word(frame, 2), Word(frame, 4), frame.Skip(7).Take(frame[6]).ToArray()) ? frame.Skip(1).Take(5).ToArray() : Exception(0x10);
                    break;
                default:
                    return null;
            }

            byte[] body = new[] { (byte)address }.Concat(pdu).ToArray();
            return body.Concat(Crc16(body, body.Length)).ToArray();
        }

        // The settings the program set on the slave: a pty drops PARENB, and libptyfix carries it
        // in CMSPAR.
        static bool LineMatches(int master)
        {
            byte[] termios = new byte[64];
            if (tcgetattr(master, termios) != 0)
                return false;

            uint cflag = BitConverter.ToUInt32(termios, 8);
            Parity lineParity = (cflag & CMSPAR) == 0 ? Parity.None : (cflag & PARODD) != 0 ? Parity.Odd : Parity.Even;
            StopBits lineStopBits = (cflag & CSTOPB) != 0 ? StopBits.Two : StopBits.One;
            return (cflag & CBAUD) == BaudCodes[baud] && lineParity == parity && lineStopBits == stopBits;
        }

        // Firmware major (4 bytes), minor, release, build, type, physical width and height, virtual
        // width and height, memory size (4 bytes), most images, scenarios and commands in a
        // scenario; high byte first. The count byte counts the device id, the run status and these
        // bytes.
        static byte[] ReportSlaveId()
        {
            List<byte> data = new List<byte>();
            data.AddRange(BigEndian(1, 4));
            data.AddRange(new byte[] { 2, 0, 7, 1 });
            data.AddRange(BigEndian(56, 2));
            data.AddRange(BigEndian(16, 2));
            data.AddRange(BigEndian(320, 2));
            data.AddRange(BigEndian(16, 2));
            data.AddRange(BigEndian(memory.Length, 4));
            data.AddRange(BigEndian(32, 2));
            data.AddRange(BigEndian(512, 2));
            data.AddRange(BigEndian(64, 2));
            return new byte[] { 0x11, (byte)(2 + data.Count), 0x07, 0xFF }.Concat(data).ToArray();
        }

        static byte[] ReadRegisters(int start, int count)
        {
            byte[] data;
            if (start + count <= 16)
            {
                ushort[] registers = new ushort[16];
                registers[1] = scenario;
                registers[6] = (ushort)(ImageValid() ? 0 : 1);
                data = registers.Skip(start).Take(count).SelectMany(x => BigEndian(x, 2)).ToArray();
            }
            else if (start == 30001 && serviceMode && pointer + 2 * count <= memory.Length)
            {
                data = new byte[2 * count];
                Buffer.BlockCopy(memory, (int)pointer, data, 0, data.Length);
                pointer += data.Length;
            }
            else
            {
                return Exception(0x03);
            }

            return new byte[] { 0x03, (byte)data.Length }.Concat(data).ToArray();
        }

        static bool WriteRegister(int register, int value)
        {
            switch (register)
            {
                case 10000:
                    serviceMode = value == 0x55AA;
                    return true;
                case 10001:
                    if (value == 1)
                        for (int i = 0; i < memory.Length; i++)
                            memory[i] = 0xFF;
                    return true;
                case 0x20:
                    scenario = (ushort)value;
                    return true;
                default:
                    return false;
            }
        }

        static bool WriteRegisters(int start, int count, byte[] data)
        {
            if (!serviceMode)
                return false;

            if (start == 30000 && count == 2 && data.Length == 4)
            {
                pointer = (uint)(Word(data, 0) | Word(data, 2) << 16);
                return true;
            }

            if (start == 30001 && pointer + data.Length <= memory.Length)
            {
                Buffer.BlockCopy(data, 0, memory, (int)pointer, data.Length);
                pointer += data.Length;
                return true;
            }

            return false;
        }

        // An image: preamble (marker 7, payload size; little-endian), payload, CRC32 of the payload.
        static bool ImageValid()
        {
            uint marker = BitConverter.ToUInt32(memory, 0);
            uint size = BitConverter.ToUInt32(memory, 4);
            if (marker != 7 || 8L + size + 4 > memory.Length)
                return false;
            return Crc32(memory, 8, (int)size) == BitConverter.ToUInt32(memory, 8 + (int)size);
        }

        // Exception reply 02, illegal data address.
        static byte[] Exception(byte function)
        {
            return new byte[] { (byte)(function | 0x80), 0x02 };
        }

        static int Word(byte[] bytes, int index)
        {
            return (bytes[index] << 8) | bytes[index + 1];
        }

        static byte[] BigEndian(long value, int size)
        {
            return Enumerable.Range(0, size).Select(i => (byte)(value >> (8 * (size - 1 - i)))).ToArray();
        }

        // Modbus CRC-16 (reflected 0xA001, start 0xFFFF), low byte first.
        static byte[] Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new[] { (byte)crc, (byte)(crc >> 8) };
        }

        // The standard CRC-32, as CRC32.Calculate computes it.
        static uint Crc32(byte[] data, int offset, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
