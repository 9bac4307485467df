// Stand-in for the MULEX P80A receipt printer, which can't be had here; not the device's firmware.
// It serves a pseudo-terminal in place of the printer's serial line: it prints what it reads as hex
// and answers the real-time status queries DLE EOT n with the status bytes that it was given.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Stand-in for the MULEX P80A printer on a pseudo-terminal. PATH is made a link to the
    /// terminal's device end, which the stand-in keeps open itself, so that it goes on serving
    /// when the driver closes the port and opens it again. Given no status bytes, it answers
    /// nothing, like a printer that has gone silent.
    /// </summary>
    public class P80APrinter : IDisposable
    {
        #region Поля и свойства
        private const Int32 O_RDWR = 0x2;
        private const Int32 O_NOCTTY = 0x100;
        private const Int32 O_NONBLOCK = 0x800;
        private const Int32 TCSANOW = 0;
        private readonly String path;
        private readonly Byte[] statusBytes;
        private readonly Int32 master;
        private readonly Int32 device;
        private readonly Thread thread;
        private volatile Boolean stopped;
        #endregion

        #region libc
        [DllImport("libc")]
        private static extern Int32 posix_openpt(Int32 flags);

        [DllImport("libc")]
        private static extern Int32 grantpt(Int32 fd);

        [DllImport("libc")]
        private static extern Int32 unlockpt(Int32 fd);

        [DllImport("libc")]
        private static extern IntPtr ptsname(Int32 fd);

        [DllImport("libc")]
        private static extern Int32 open(String path, Int32 flags);

        [DllImport("libc")]
        private static extern Int32 close(Int32 fd);

        [DllImport("libc")]
        private static extern IntPtr read(Int32 fd, Byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern IntPtr write(Int32 fd, Byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern Int32 tcgetattr(Int32 fd, Byte[] termios);

        [DllImport("libc")]
        private static extern void cfmakeraw(Byte[] termios);

        [DllImport("libc")]
        private static extern Int32 tcsetattr(Int32 fd, Int32 action, Byte[] termios);
        #endregion

        #region Конструкторы
        /// <summary>
        /// Opens the pseudo-terminal, links path to it and starts serving.
        /// </summary>
        public P80APrinter(String path, params Byte[] statusBytes)
        {
            this.path = path;
            this.statusBytes = statusBytes;
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("No pseudo-terminal could be opened");
            }
            String devicePath = Marshal.PtrToStringAnsi(ptsname(master));
            device = open(devicePath, O_RDWR | O_NOCTTY);
            // The line passes bytes as they are, with no echo, as a serial line does.
            Byte[] termios = new Byte[256];
            tcgetattr(device, termios);
            cfmakeraw(termios);
            tcsetattr(device, TCSANOW, termios);
            File.CreateSymbolicLink(path, devicePath);
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }
        #endregion

        #region Методы
        /// <summary>
        /// dotnet run --project stubs/P80APrinter -- PATH [S1 S2 S3 S4], the status bytes in hex.
        /// </summary>
        public static void Main(String[] args)
        {
            ManualResetEvent stop = new ManualResetEvent(false);
            Action<PosixSignalContext> handler = context =>
            {
                context.Cancel = true;
                stop.Set();
            };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, handler))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, handler))
            using (new P80APrinter(args[0], args.Skip(1).Select(x => Convert.ToByte(x, 16)).ToArray()))
            {
                Console.WriteLine("P80A stand-in serving on " + args[0]);
                stop.WaitOne();
            }
        }

        private void Serve()
        {
            Byte[] buffer = new Byte[4096];
            // How much of DLE EOT has been read just before the current byte.
            Int32 matched = 0;
            while (!stopped)
            {
                Int32 count = (Int32)read(master, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                Console.WriteLine(BitConverter.ToString(buffer, 0, count).Replace('-', ' '));
                for (int i = 0; i < count; i++)
                {
                    Byte value = buffer[i];
                    if (matched == 2 && value >= 1 && value <= statusBytes.Length)
                    {
                        write(master, new[] { statusBytes[value - 1] }, (IntPtr)1);
                    }
                    matched = value == 0x10 ? 1 : (matched == 1 && value == 0x04 ? 2 : 0);
                }
            }
        }

        /// <summary>
        /// Stops serving, closes the pseudo-terminal and removes the link.
        /// </summary>
        public void Dispose()
        {
            stopped = true;
            thread.Join();
            close(device);
            close(master);
            File.Delete(path);
        }
        #endregion
    }
}
