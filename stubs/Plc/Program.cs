// Stands in for the line's PLC, which the program stops the belt through over Modbus TCP.
// Listens on the loopback address and port given on the command line (default 127.0.0.1:502),
// answers write single coil (0x05) and read coils (0x01), keeps the coil states and prints each write.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Plc
{
    /// <summary>
    /// Serves each accepted client on its own background thread, reading a 7-byte header and then a
    /// body of the length it gives, and closing the connection when that length is outside 2..254.
    /// Replies reuse the request's first four header bytes and recompute the length. All clients
    /// share one 65536-coil array under one lock. Function codes other than 0x01 and 0x05 get
    /// exception 0x01, and malformed values get 0x03.
    /// </summary>
    internal static class Program
    {
        private const int CoilCount = 65536;
        private static readonly bool[] Coils = new bool[CoilCount];
        private static readonly object LockObject = new object();

        private static int Main(string[] args)
        {
            var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            var port = args.Length > 1 ? int.Parse(args[1]) : 502;
            var listener = new TcpListener(address, port);
            listener.Start();
            Console.WriteLine($"PLC stand-in listening on {address}:{port}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers one client's requests until it closes the connection.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            var remote = client.Client.RemoteEndPoint;
            Console.WriteLine($"client {remote} connected");
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    var header = new byte[7];
                    while (ReadFull(stream, header, 7))
                    {
                        // MBAP header: transaction id, protocol id (0), length (unit id + PDU), unit id.
                        var length = (header[4] << 8) | header[5];
                        if (length < 2 || length > 254) break;
                        var pdu = new byte[length - 1];
                        if (!ReadFull(stream, pdu, pdu.Length)) break;
                        var reply = Handle(header[6], pdu);
                        var frame = new byte[7 + reply.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(reply, 0, frame, 7, reply.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine($"client {remote} disconnected");
        }

        private static byte[] Handle(byte unit, byte[] pdu)
        {
            var function = pdu[0];
            if (function != 0x01 && function != 0x05) return Exception(function, 0x01);
            if (pdu.Length != 5) return Exception(function, 0x03);
            var address = (pdu[1] << 8) | pdu[2];
            var value = (pdu[3] << 8) | pdu[4];
            if (function == 0x05)
            {
                if (value != 0xFF00 && value != 0x0000) return Exception(function, 0x03);
                lock (LockObject)
                {
                    Coils[address] = value == 0xFF00;
                }
                Console.WriteLine($"coil {address} <- {(value == 0xFF00 ? "ON" : "OFF")} (unit {unit})");
                return pdu;
            }
            // Read coils: value is the quantity, answered LSB first, eight coils a byte.
            if (value < 1 || value > 2000) return Exception(function, 0x03);
            if (address + value > CoilCount) return Exception(function, 0x02);
            var reply = new byte[2 + (value + 7) / 8];
            reply[0] = function;
            reply[1] = (byte)(reply.Length - 2);
            lock (LockObject)
            {
                for (var i = 0; i < value; i++)
                {
                    if (Coils[address + i]) reply[2 + i / 8] |= (byte)(1 << (i % 8));
                }
            }
            return reply;
        }

        private static byte[] Exception(byte function, byte code)
        {
            return new[] { (byte)(function | 0x80), code };
        }

        private static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }
    }
}
