using System.Collections.Concurrent;
using libOmniKey;
using Xunit;

namespace NFC_RFID_Reader.Tests
{
    /// <summary>
    /// libOmniKey's NFCCardReader driven as frmMain drives it, with pcscd, vpcd and the virtual tag.
    /// </summary>
    public class CardReaderTests
    {
        /// <summary>
        /// Events are queued in the order they are raised, whatever thread raises them, so each
        /// test asserts the sequence.
        /// </summary>
        private readonly BlockingCollection<string> m_Events = new BlockingCollection<string>();
        private readonly NFCCardReader m_Reader = new NFCCardReader();

        public CardReaderTests()
        {
            this.m_Reader.Connected += () => this.m_Events.Add("Connected");
            this.m_Reader.DevicePresent += () => this.m_Events.Add("DevicePresent");
            this.m_Reader.DeviceRemoved += () => this.m_Events.Add("DeviceRemoved");
            this.m_Reader.RecordDataRecieved += (sender, e) => this.m_Events.Add("RFID " + e.RFID);
            this.m_Reader.ReadError += (sender, e) => this.m_Events.Add("ReadError " + e.ErrorType);
            this.m_Reader.ConnectionError += (sender, e) => this.m_Events.Add("ConnectionError");
        }

        private string Next()
        {
            string next;
            // Waits up to 10 s per event. A missing event fails the test instead of hanging it.
            Assert.True(this.m_Events.TryTake(out next, 10000), "no event");
            return next;
        }

        [Fact]
        public void ListsTheVirtualReaders()
        {
            Assert.Equal(new[] { "Virtual PCD 00 00", "Virtual PCD 00 01" }, this.m_Reader.GetConnectedReaders());
        }

        /// <summary>
        /// 11 characters end with a block that has no data. 13 characters pass every read but fail
        /// the 16-character check.
        /// </summary>
        [Theory]
        [InlineData("0000001234567890", "RFID 1234567890")]
        [InlineData("00-0AB12:345.678", "RFID AB12345678")]
        [InlineData("00000012345", "ReadError INSUFICENT_BYTES")]
        [InlineData("0000001234567", "ReadError INCORRECT_DATA_LENGTH")]
        public void ReadsATagUntilItIsTakenAway(string text, string read)
        {
            this.m_Reader.Connect(VirtualTag.Reader);
            Assert.Equal("Connected", this.Next());
            using (new VirtualTag(text))
            {
                Assert.Equal("DevicePresent", this.Next());
                Assert.Equal(read, this.Next());
            }

            // Expected only after the tag is disposed, which waits for pcscd to notice the
            // removal.
            Assert.Equal("DeviceRemoved", this.Next());
            this.m_Reader.Release();
        }

        [Fact]
        public void AnUnknownReaderIsAConnectionError()
        {
            this.m_Reader.Connect("No Such Reader 00 00");
            Assert.Equal("ConnectionError", this.Next());
        }
    }
}
