/*
 * Exercises M10Satellite directly against files in a StubFolder. One test sends an addressed
 * message and reads back what the modem wrote to its sent file. The other asks for a parameter and
 * reads packets until the answer arrives. Each test gets a fresh folder through the field
 * initializer and deletes it in Dispose.
 */
using System;
using System.IO;
using M10_API;
using Xunit;

namespace SatelliteMessenger.Tests
{
    public class M10SatelliteTests : IDisposable
    {
        private readonly StubFolder folder = new StubFolder();

        public void Dispose()
        {
            folder.Dispose();
        }

        [Fact]
        public void SendMessage_ReachesGatewayWithEveryAddress()
        {
            M10Satellite sat = new M10Satellite(7);
            M10Satellite.EMAIL_ADDRESS[] addresses = new M10Satellite.EMAIL_ADDRESS[2];
            addresses[0].address = "first@example.com";
            addresses[0].type = ADDRESS_TYPE.ADDR_TO;
            addresses[1].address = "second@example.com";
            addresses[1].type = ADDRESS_TYPE.ADDR_CC;

            Assert.Equal(0, sat.SendMessage(1, false, ACK_LEVEL.NO_ACK, PRIORITY_LEVEL.NORMAL, MESSAGE_BODY_TYPE.IA5TEXT,
                DATA_TYPE.IA5_DATA, ref addresses, "Subject", "Body"));
            // The sent file is only read after this status-packet request, and the test expects
            // the queued message to have been written out by then.
            sat.SendCommunicationsCommand(2, CCTYPE_CODE.REQ_STATUS_PACKET, 0);

            Assert.Equal("gateway: 1\nTO: first@example.com\nCC: second@example.com\nsubject: Subject\nbody: Body\n\n",
                File.ReadAllText(folder.File("COM7.sent")));
        }

        [Fact]
        public void SendGetParameter_IsAnsweredWithTheValue()
        {
            // StubFolder clears this variable, so setting it here, after construction, makes three
            // satellites reported.
            Environment.SetEnvironmentVariable("M10_SATELLITES", "3");
            M10Satellite sat = new M10Satellite(7);
            byte[] buffer = new byte[100];
            int length;
            PACKET_TYPES type = default(PACKET_TYPES);

            sat.SendGetParameter(1, SC_PARAMETERS.SAT_IN_VIEW);
            do
            {
                // Reset on each pass because GetNextPacket takes the length by reference.
                length = buffer.Length;
                Assert.Equal(0, sat.GetNextPacket(buffer, ref length, ref type));
            }
            while (type == PACKET_TYPES.LINK_LEVEL_ACK);

            Assert.Equal(PACKET_TYPES.PARAMETER_RESPONSE, type);
            Assert.Equal((byte)SC_PARAMETERS.SAT_IN_VIEW, buffer[3]);
            Assert.Equal((byte)PRSTATUS_CODE.PARAMETER_SUCCESS, buffer[4]);
            Assert.Equal(3, buffer[5]);
        }
    }
}
