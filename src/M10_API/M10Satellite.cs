using System;
using System.Runtime.InteropServices;  // used for marshalling

namespace M10_API
{
	/// <summary>
	/// Wraps the native modem library. Every call passes the handle returned by DLLSC_Init for one
	/// COM port.
	/// </summary>
	public class M10Satellite
	{
		private IntPtr hndl;
		public ORBCOMM_GATEWAY GatwayId;
		private int ReferenceNumber;

		public const int MAX_SUBJECT_SIZE = 80;
		public const int MAX_BODY_SIZE = 8000;
		public const int MAX_ADDRESS = 7;
		public const int MAX_ADDRESS_SIZE = 50;

		[DllImport("m10apilib.dll")]
		private static extern IntPtr DLLSC_Init(short com_port_num);

		[DllImport("m10apilib.dll")]
		private static extern void DLLSC_DeInit(IntPtr hndl);

		[DllImport("m10apilib.dll")]
		private static extern int DLLSC_sndLinkLevelAck(IntPtr hndl, LLASTATUS_CODE status);

		[DllImport("m10apilib.dll")]
		private static extern int DLLSC_sndCommunicationsCommand(IntPtr hndl, byte pkt_seq_num,
			CCTYPE_CODE type_code, UInt32 value, byte gwy_id);

		[DllImport("m10apilib.dll")]
		private static extern int DLLSC_sndMessage(IntPtr hndl, byte pkt_seq_num, byte gwy_id,
			bool wait_for_poll, ACK_LEVEL ack_level, PRIORITY_LEVEL priority, MESSAGE_BODY_TYPE msg_body_type,
			DATA_TYPE msg_data_type, byte mha_ref_num, EMAIL_ADDRESS[] address_list, byte address_count,
			string subject, int subject_length, string msg_body, int body_length);

		[DllImport("m10apilib.dll")]
		private static extern int DLLSC_sndGetParameter(IntPtr hndl, byte pkt_seq_num,
			SC_PARAMETERS parameter_num);

		[DllImport("m10apilib.dll")]
		private static extern int DLLSC_GetNextPacket(IntPtr hndl, byte[] buff, ref int bytes, ref PACKET_TYPES type);

		[DllImport("m10apilib.dll")]
		private static extern void DLLSC_Reset(IntPtr hndl);

		[DllImport("m10apilib.dll")]
		private static extern void DLLSC_Flush(IntPtr hndl);

		/// <summary>
		/// A zero handle means the port did not open; then the reset is skipped, but later calls
		/// still pass that handle.
		/// </summary>
		public M10Satellite(short com_port_num)
		{
			// Attempt to open the serial connection
			hndl = DLLSC_Init(com_port_num);

			// Reset the modem.
			if (hndl.ToInt32() != 0)
				DLLSC_Reset(hndl);

			// Set sensible defaults
			GatwayId = ORBCOMM_GATEWAY.WESTERN_HEMISPHERE;
			ReferenceNumber = 0;
		}

		/// <summary>
		/// The handle is released only when the object is garbage collected, not at any fixed time.
		/// </summary>
		~M10Satellite()
		{
			DLLSC_DeInit(hndl);
		}

		public int SendLinkLevelAck(LLASTATUS_CODE status)
		{
			return DLLSC_sndLinkLevelAck(hndl, status);
		}

		public int SendCommunicationsCommand(int SequenceNumber, CCTYPE_CODE type_code, UInt32 value)
		{
			return DLLSC_sndCommunicationsCommand(hndl, (byte)SequenceNumber,
				type_code, value, (byte)GatwayId);
		}

		/// <summary>
		/// The address count is taken from the array length and cast to a byte, so more than 255
		/// entries would wrap.
		/// </summary>
		public int SendMessage( int SequenceNumber,
								bool WaitForSatellitePoll,
								ACK_LEVEL ack_level,
								PRIORITY_LEVEL priority,
								MESSAGE_BODY_TYPE msg_body_type,
								DATA_TYPE msg_data_type,
								ref EMAIL_ADDRESS[] address_list,
								string subject,
								string body)
		{
			// The ReferenceNumber is additional control defined by the user
			// for keeping track of his own messages.
			// Here it is a pseudo-internal increment that wraps around.
			ReferenceNumber++;

			// Keeps the reference number in the range 0..253, so it always fits in the byte passed
			// to the library.
			if (ReferenceNumber >= 254)
			{
				ReferenceNumber = 0;
			}

			return DLLSC_sndMessage(hndl, (byte)SequenceNumber,
									(byte)GatwayId, WaitForSatellitePoll, ack_level,
									priority, msg_body_type, msg_data_type,
									(byte)ReferenceNumber, address_list,
									(byte)address_list.Length,
									subject, subject.Length, body, body.Length);
		}

		public int SendGetParameter(int SequenceNumber, SC_PARAMETERS parameter)
		{
			return DLLSC_sndGetParameter(hndl, (byte)SequenceNumber, parameter);
		}

		public int GetNextPacket(byte[] buffer, ref int length, ref PACKET_TYPES type)
		{
			// The user should create a buffer, and pass it to the API, where the API will
			// copy received packets to the buffer.
			//
			// The byte length is the length of the incoming user buffer as input and the length
			// of the packet returned as it's output.
			return DLLSC_GetNextPacket(hndl, buffer, ref length, ref type);
		}

		public void Reset()
		{
			DLLSC_Reset(hndl);
		}

		public void Flush()
		{
			DLLSC_Flush(hndl);
		}

		/// <summary>
		/// Pack = 1 gives a 52-byte layout: a 50-byte fixed string, then one byte each for the type
		/// and the speed-dial flag.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
		public struct EMAIL_ADDRESS
		{
			// 50 bytes
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADDRESS_SIZE)]
			public string            address;
			/// <summary>
			/// ADDRESS_TYPE is byte-based, so the type takes the one byte the native side reads here.
			/// </summary>
			public ADDRESS_TYPE      type;
			public byte              isSpeedDial;
		};
	}
}
