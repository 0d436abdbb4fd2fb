/*
 * Drives CatServer over its own TCP protocol, using the Client from Cell.cs. Each test writes bits
 * or words, reads them back and waits for the lines the server prints. The "cell" collection
 * fixture starts one server process that serves every test, so each test keeps to its own word
 * addresses, from 300 to 342.
 */
using System;
using System.IO;
using Floware.PLC.CAT;
using Xunit;
using static Tests.Client;

namespace Tests
{
    [Collection("cell")]
    public class CatServerTests
    {
        readonly CatServerFixture server;

        public CatServerTests(CatServerFixture server) { this.server = server; }

        [Fact]
        public void Serves_several_clients_and_closes_one_that_drops()
        {
            // The console line only shows that the server is up; the file check then expects the
            // same line in LOG/CatServer.log inside the server's build folder.
            server.WaitLog("TCP LISTENING 12004");
            Assert.Contains("TCP LISTENING 12004", File.ReadAllText(Path.Combine(server.Folder, "LOG", "CatServer.log")));
            using (var staying = new Client())
            {
                // Console lines are kept for the whole run, so the count is taken first; the wait
                // below then passes only on a disconnect logged after this point.
                int dropped = server.Count("DISCONNECT");
                var leaving = new Client();
                // Word ends with a read round trip, so the write is done before this client
                // closes.
                leaving.Word(CatDevice.M, 300, 7, 0);
                leaving.Dispose();
                CatServerFixture.Until(() => server.Count("DISCONNECT") > dropped);
                // The connection that stayed open still answers after the other one dropped, and
                // it sees the word 7 that the leaving client wrote, as the little-endian bytes 7,
                // 0.
                Assert.Equal(new byte[] { 7, 0 }, staying.Read(CatDevice.M, 300, 1));
            }
        }

        [Fact]
        public void ReadBlock_returns_count_words_and_logs_a_bad_count_or_device()
        {
            using (var client = new Client())
            {
                // Six bytes make a count of three words, so reading three words back gives the
                // same six bytes.
                client.Word(CatDevice.X, 310, 1, 2, 3, 4, 5, 6);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, client.Read(CatDevice.X, 310, 3));

                // A raw ReadBlock with count -1 whose reply is never read, then a read with
                // (byte)'Q', 81, as memory code. The last read checks that the same connection
                // still serves X310 after both errors.
                client.Send(new byte[] { (byte)CatCmd.ReadBlock, 0, CatDevice.M.Code }, Int(0), Int(-1));
                client.Read(CatDevice.M, 0, 1, code: (byte)'Q');
                server.WaitLog("Parameter name: cnt");
                server.WaitLog("Unk memory code (81)");
                Assert.Equal(new byte[] { 1, 2 }, client.Read(CatDevice.X, 310, 1));
            }
        }

        [Fact]
        public void SetBitOn_sets_and_clears_a_bit_and_refuses_an_unknown_device()
        {
            using (var client = new Client())
            {
                foreach (CatDevice device in new[] { CatDevice.M, CatDevice.X, CatDevice.Y })
                {
                    client.Bit(device, 320, 9, true);
                    client.Bit(device, 320, 2, true);
                    // Bits 9 and 2 make 0x0204, which comes back low byte first as 04 02; clearing
                    // bit 9 leaves 0x0004. Each of M, X and Y has its own word 320.
                    Assert.Equal(new byte[] { 0x04, 0x02 }, client.Read(device, 320, 1));
                    client.Bit(device, 320, 9, false);
                    Assert.Equal(new byte[] { 0x04, 0x00 }, client.Read(device, 320, 1));
                }
                server.WaitLog("Y0320.9 ON");
                // Device code (byte)'Q', 81, names no device; the server is expected to log the
                // unknown code by its number.
                client.Write(CatSubCmd.SetBitOn, 1, (byte)'Q', 320, 1, 1);
                client.Read(CatDevice.M, 320, 1);
                server.WaitLog("Unk device code (81)");
            }
        }

        [Fact]
        public void SetWordOnBit_writes_one_byte_of_a_word()
        {
            using (var client = new Client())
            {
                client.Word(CatDevice.Y, 330, 0x11, 0x22);
                client.Write(CatSubCmd.SetWordOnBit, 1, CatDevice.Y.Code, 330, 1, 0x99);
                // With 1 in the count field, only the second byte of the word is expected to
                // change, and the log tags the address with .1.
                Assert.Equal(new byte[] { 0x11, 0x99 }, client.Read(CatDevice.Y, 330, 1));
                server.WaitLog("[Y0330.1] 99");
            }
        }

        [Fact]
        public void SetWordOnBlock_copies_two_or_four_bytes_and_logs_the_value()
        {
            using (var client = new Client())
            {
                client.Word(CatDevice.M, 340, BitConverter.GetBytes(-123456));
                client.Word(CatDevice.X, 342, BitConverter.GetBytes((short)-5));
                Assert.Equal(-123456, client.Int32(CatDevice.M, 340));
                Assert.Equal(-5, BitConverter.ToInt16(client.Read(CatDevice.X, 342, 1), 0));
                // -123456 is 0xFFFE1DC0 and is logged low byte first; -5 as a short is 0xFFFB.
                server.WaitLog("[M0340] C0 1D FE FF");
                server.WaitLog("[X0342] FB FF");
            }
        }
    }
}
