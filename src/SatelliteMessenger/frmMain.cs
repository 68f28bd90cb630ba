/*
 * Drives one modem through a small chat window. Start parses the port and builds a new
 * M10Satellite, resets it and enters a Rebooting state with a ten-second timer. On that timer's
 * first tick the form flushes the modem, enables the send controls and starts two timers: one
 * pulls a single packet each second and the other requests a status packet every five seconds.
 * Each pulled packet is acknowledged unless it is itself an acknowledgement, then STATUS and
 * SCT_MESSAGE packets are decoded at fixed byte offsets into the status labels and the log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SatelliteMessenger
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Null until Start is pressed, and replaced on each ConfigureModem; the previous instance
        /// is only released when its finalizer runs.
        /// </summary>
        private M10_API.M10Satellite sat;
        /// <summary>
        /// Read only by satTimer_Tick, which acts just in the Rebooting state.
        /// </summary>
        private TIMER_STATE state;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            DisableInterface();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A one-element array, so SendMessage passes an address count of 1.
            M10_API.M10Satellite.EMAIL_ADDRESS[] email = new M10_API.M10Satellite.EMAIL_ADDRESS[1];

            email[0].address = txtAddress.Text;
            email[0].isSpeedDial = 0;
            email[0].type = M10_API.ADDRESS_TYPE.ADDR_TO;

            // The message is echoed to the log only when the modem accepted it.
            int error_code = sat.SendMessage(0,
                                false,
                                M10_API.ACK_LEVEL.DELIVERY_RCPNT,
                                M10_API.PRIORITY_LEVEL.NORMAL,
                                M10_API.MESSAGE_BODY_TYPE.IA5TEXT,
                                M10_API.DATA_TYPE.IA5_DATA,
                                ref email,
                                "",
                                txtMsg.Text);

            // On failure the typed text stays in txtMsg, so the user can press Send again.
            if (error_code != Convert.ToInt32(M10_API.LLASTATUS_CODE.LLA_NO_ERROR))
            {
                return;
            }

            txtLog.Text = txtLog.Text + "Me: " + txtMsg.Text + "\n";
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();
            txtMsg.Text = "";
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int com_port_num;
            // Text that is not a number does nothing; a parsed value is later cast to short, so a
            // number above 32767 wraps.
            if (int.TryParse(txtPort.Text, out com_port_num))
            {
                ConfigureModem(com_port_num);
            }
        }

        private void satTimer_Tick(object sender, EventArgs e)
        {
            // The timer switches itself off here, so this block runs once for each ConfigureModem
            // call.
            if (state == TIMER_STATE.Rebooting)
            {
                state = TIMER_STATE.Idle;
                satTimer.Enabled = false;
                lblStatus.Text = "No Satellite, Modem is idle.";
                // Discards anything the modem produced while rebooting before polling starts.
                sat.Flush();
                EnableInterface();
                packetTimer.Enabled = true;
                statusTimer.Enabled = true;
            }
        }

        private void packetTimer_Tick(object sender, EventArgs e)
        {
            // A new array each tick is zero-filled, so the zero-terminator scans in the parsers
            // stop at the first byte past the packet.
            byte[] buff = new byte[10000];
            int bytes = buff.Length;
            M10_API.PACKET_TYPES type = default(M10_API.PACKET_TYPES);
            int error_code = sat.GetNextPacket(buff, ref bytes, ref type);

            if (error_code == Convert.ToInt32(M10_API.LLASTATUS_CODE.LLA_NO_ERROR))
            {
                // Every successfully read packet is acknowledged before it is parsed, except
                // acknowledgements themselves.
                if (type != M10_API.PACKET_TYPES.LINK_LEVEL_ACK)
                {
                    sat.SendLinkLevelAck(M10_API.LLASTATUS_CODE.LLA_NO_ERROR);
                }

                switch (type)
                {
                    case M10_API.PACKET_TYPES.STATUS:
                        ParseStatusPacket(ref buff);
                        break;
                    case M10_API.PACKET_TYPES.SCT_MESSAGE:
                        ParseSCTMessage(ref buff);
                        break;
                    default:
                        break;
                }
            }
        }

        private void statusTimer_Tick(object sender, EventArgs e)
        {
            // The reply arrives later as a STATUS packet through packetTimer_Tick; the return code
            // is not checked.
            sat.SendCommunicationsCommand(0, M10_API.CCTYPE_CODE.REQ_STATUS_PACKET, 0);
        }

        public void ConfigureModem(int com_port_num)
        {
            sat = null;
            state = TIMER_STATE.Idle;
            sat = new M10_API.M10Satellite((short)com_port_num);
            sat.Reset();

            state = TIMER_STATE.Rebooting;
            // Gives the modem ten seconds after the reset before the first tick flushes it.
            satTimer.Interval = 10000;
            lblStatus.Text = "No Satellite, Modem is rebooting...";
            satTimer.Enabled = true;

            DisableInterface();
        }

        private void DisableInterface()
        {
            btnSend.Enabled = false;
            txtLog.Enabled = false;
            txtMsg.Enabled = false;
        }

        private void EnableInterface()
        {
            btnSend.Enabled = true;
            txtLog.Enabled = true;
            txtMsg.Enabled = true;
        }

        /// <summary>
        /// The payload starts at byte 9. Example with body info 1, indicator 0 and subject info 5,
        /// where bytes 9 to 16 hold 'H','i',0,'a','b','c','d',0: the subject is "Hi", both indexes
        /// move to 12, the scan stops at 16, and the body length 16 - 12 - 2 = 2 gives "ab".
        /// </summary>
        private void ParseSCTMessage(ref byte[] buff)
        {
            int sct_source_type = buff[4];
            int sct_source_type_info = buff[5];
            int indicator = buff[6];
            int sct_subject_info = buff[7];
            int sct_body_info = buff[8];

            int iSubject = 9;
            int iBody = 9;
            string subject = "";
            string msg_body = "";

            if (sct_body_info > 0)
            {
                // Skip through subject because we have a body
                while (iBody < buff.Length && buff[iBody] != 0) iBody++;

                subject = System.Text.Encoding.ASCII.GetString(buff, iSubject, iBody - iSubject);

                iBody++;
                iSubject = iBody;
            }

            // A nonzero indicator means one more zero-terminated field precedes the body, and it
            // is skipped.
            if (indicator > 0)
            {
                while (iSubject < buff.Length && buff[iSubject] != 0) iSubject++;
                iSubject++;
            }

            // Skip through contact list
            if (sct_subject_info == 0 || sct_subject_info == 15)
            {
                iSubject++;
            }

            iBody = iSubject;

            // Skip through subject if we did not have a body
            while (iBody < buff.Length - 2 && buff[iBody] != 0) iBody++;

            int bodyLength = iBody - iSubject - 2;
            // A length of zero or less leaves the body empty.
            if (bodyLength > 0)
            {
                msg_body = System.Text.Encoding.ASCII.GetString(buff, iSubject, bodyLength);
            }

            txtLog.Text = txtLog.Text + subject + ": " + msg_body + "\n";
        }

        private void ParseStatusPacket(ref byte[] buff)
        {
            // Byte 8 is the number of satellites in view, so a value of 3 shows "Satellite3 in
            // view. ".
            if (buff[8] > 0)
            {
                lblStatus.Text = "Satellite" + buff[8].ToString() + " in view. ";
            }
            else
            {
                lblStatus.Text = "No Satellite. ";
            }

            switch ((M10_API.SC_STATE_VAL)buff[5])
            {
                case M10_API.SC_STATE_VAL.IDLE:
                    lblStatus.Text = lblStatus.Text + "Modem idle.";
                    break;
                case M10_API.SC_STATE_VAL.SNDING_MSG:
                    lblStatus.Text = lblStatus.Text + "Modem sending message.";
                    break;
                case M10_API.SC_STATE_VAL.SNDING_RPT:
                    lblStatus.Text = lblStatus.Text + "Modem sending a report.";
                    break;
                case M10_API.SC_STATE_VAL.SNDING_GLBLGRM:
                    lblStatus.Text = lblStatus.Text + "Modem sending a global gram.";
                    break;
                case M10_API.SC_STATE_VAL.RCVING_MSG:
                    lblStatus.Text = lblStatus.Text + "Modem receiving a message.";
                    break;
                case M10_API.SC_STATE_VAL.RCVING_CMND:
                    lblStatus.Text = lblStatus.Text + "Modem receiving a command.";
                    break;
                case M10_API.SC_STATE_VAL.RCVING_GLBLGRM:
                    lblStatus.Text = lblStatus.Text + "Modem receiving a globalgram.";
                    break;
                case M10_API.SC_STATE_VAL.SELF_TEST:
                    lblStatus.Text = lblStatus.Text + "Modem performing a self test.";
                    break;
                case M10_API.SC_STATE_VAL.LOCAL_LOOP_BACK:
                    lblStatus.Text = lblStatus.Text + "Modem performing a local loop back.";
                    break;
                case M10_API.SC_STATE_VAL.GWY_LOOP_BACK:
                    lblStatus.Text = lblStatus.Text + "Modem performaing gatway loop back.";
                    break;
            }

            // Skips buff[9] two-byte entries; for buff[9] = 3, itr is 16, so the receive count
            // comes from byte 16 and the send count from byte 17. The largest index is 10 + 510 +
            // 1 = 521, inside the buffer.
            int itr = 10 + 2 * buff[9];

            lblQueue.Text = "Queue: " + buff[itr + 1].ToString() + "snd " + buff[itr].ToString() + "rcv";
        }
    }
}
