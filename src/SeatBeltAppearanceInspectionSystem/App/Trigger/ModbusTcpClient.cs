using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace SeatBeltAppearanceInspectionSystem.App.Trigger
{
    /// <summary>
    /// Modbus TCP master for the PLC that stops the belt: write single coil (function 0x05).
    /// Connects on first use and again after a failed exchange.
    /// </summary>
    public class ModbusTcpClient : IDisposable
    {
        private const int TimeoutMs = 1000;
        private readonly string _host;
        private readonly int _port;
        private readonly byte _unit;
        private readonly object _lock = new object();
        private TcpClient _client;
        private ushort _transactionId;

        public ModbusTcpClient(string host, int port, int unit)
        {
            _host = host;
            _port = port;
            _unit = (byte)unit;
        }

        public void Connect()
        {
            lock (_lock)
            {
                if (_client != null) return;
                var client = new TcpClient { ReceiveTimeout = TimeoutMs, SendTimeout = TimeoutMs };
                var connect = client.ConnectAsync(_host, _port);
                // A connect that fails after the wait gave up is observed here, not by the crash handler.
                connect.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
                try
                {
                    if (!connect.Wait(TimeoutMs)) throw new IOException($"PLC {_host}:{_port} did not answer within {TimeoutMs} ms");
                }
                catch (Exception ex)
                {
                    // A refused connection faults the task (AggregateException of a SocketException).
                    client.Close();
                    throw ex as IOException ?? new IOException($"PLC {_host}:{_port}: {ex.GetBaseException().Message}", ex);
                }
                _client = client;
            }
        }

        /// <summary>
        /// Sets one coil; throws IOException when the PLC cannot be reached or refuses.
        /// </summary>
        public void WriteSingleCoil(int address, bool value)
        {
            lock (_lock)
            {
                Connect();
                try
                {
                    var id = ++_transactionId;
                    // MBAP header (transaction, protocol 0, length 6, unit), then the PDU.
                    var request = new byte[] { (byte)(id >> 8), (byte)id, 0, 0, 0, 6, _unit, 0x05,
                        (byte)(address >> 8), (byte)address, (byte)(value ? 0xFF : 0x00), 0x00 };
                    var stream = _client.GetStream();
                    stream.Write(request, 0, request.Length);
                    var header = Read(stream, 7);
                    var pdu = Read(stream, ((header[4] << 8) | header[5]) - 1);
                    if (header[0] != request[0] || header[1] != request[1]) throw new IOException("PLC answered another request");
                    if ((pdu[0] & 0x80) != 0) throw new IOException($"PLC refused the coil write, exception code {pdu[1]}");
                }
                catch (Exception ex)
                {
                    // The connection is dropped, so the next write reconnects.
                    _client.Close();
                    _client = null;
                    if (ex is IOException) throw;
                    throw new IOException(ex.Message, ex);
                }
            }
        }

        private static byte[] Read(Stream stream, int count)
        {
            if (count < 1 || count > 260) throw new IOException("Bad Modbus frame length");
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new IOException("PLC closed the connection");
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _client?.Close();
                _client = null;
            }
        }
    }
}
