/*
 * Defines the integer codes shared by the M10Satellite wrapper, the native library it calls and
 * the form that reads modem replies. Most enums number their members implicitly from zero in
 * declared order, so that order is itself the wire value: inserting, removing or reordering a
 * member shifts every later value sent to or decoded from the native side. The enums that set
 * values explicitly (gateways, address types, packet types and the shared zeros in DATA_TYPE and
 * INDICATOR_VALUES) can be reordered without changing any number.
 */
namespace M10_API
{
    /// <summary>
    /// Modem activity states, 0 through 9; the form casts a raw status byte to this type, and a
    /// byte above 9 matches none of its switch cases.
    /// </summary>
    public enum SC_STATE_VAL
    {
        IDLE,
        SNDING_MSG,
        SNDING_RPT,
        SNDING_GLBLGRM,
        RCVING_MSG,
        RCVING_CMND,
        RCVING_GLBLGRM,
        SELF_TEST,
        LOCAL_LOOP_BACK,
        GWY_LOOP_BACK
    }

    /// <summary>
    /// Parameter numbers passed to the native get-parameter call, counted from PIN_CODE = 0, so
    /// SC_STATE is 12.
    /// </summary>
    public enum SC_PARAMETERS
    {
        PIN_CODE,
        DESIRED_GWY_ID,
        DEF_POLLED,
        DEF_ACK_LEVEL,
        DEF_REP_OR_IND,
        DEF_MSG_OR_IND,
        DEF_PRIORITY,
        DEF_MSG_BODY_TYPE,
        DEF_SERV_TYPE,
        GWY_SEARCH_MODE,
        OB_ROUTE,
        INACTIVE_INTERVAL,
        SC_STATE,
        SC_DIAG_CODE,
        ACTIVE_MHA_REF_NUM,
        SAT_IN_VIEW,
        GWY_ID_LIST,
        MIN_GWY_PRI_LIST,
        MSG_QUEUE_SIZE,
        SCO_MSG_QUEUE_SIZE,
        SCT_MSG_QUEUE_SIZE,
        QUEUED_OB_MSGS,
        QUEUED_IB_MSGS,
        WEEK_BYTES,
        TIME_BYTES,
        TOTAL_SATS,
        STORED_SATS,
        POS_CALC_ACTIVE,
        /// <summary>
        /// Reserved entries keep their slots so the members after them keep their numbers.
        /// </summary>
        RESERVED_1,
        LAT_CODE,
        LON_CODE,
        MSG_REQUEUE_OPT,
        POLL_RESPONSE_TIMEOUT,
        SER_MAX_RETRIES,
        SER_PKT_TIMEOUT,
        ABORT_RESPONSE,
        ABORT_REPORT,
        RESERVED_2,
        OB_FLOW_CTRL,
        IB_FLOW_CTRL,
        DSR_TREATMENT,
        BAUD_RATE,
        PARITY_BITS,
        STOP_BITS,
        DATA_BITS,
        DUPLEX,
        TEST_MODE,
        PWR_DOWN_MODE,
        ACTIVE_SET_ID,
        SERIAL_NUM,
        SW_VERSION,
        HW_VERSION,
        SER_SPEC_REV,
        MANU_ID,
        POS_DET_SUPPORTED,
        MOST_RECENT_DL,
        DL_CHAN_LIST,
        DEBUG_LVL,
        RCVR_POWER,
        SEND_PASS_PREDICT
    }

    /// <summary>
    /// Diagnostic codes; the twelve reserved entries fill values 8 to 19 so GENERAL_FAILURE stays
    /// at 20.
    /// </summary>
    public enum SC_DIAG_CODE_VAL
    {
        NO_INDICATION,
        TEST_FAILED_PROM_CHECKSUM,
        TEST_FAILED_BAD_MEMORY_LOCATION,
        LOCAL_LOOP_BACK_FAILED,
        GWY_LOOP_BACK_FAILED_NO_SAT,
        GWY_LOOP_BACK_FAILED_TRANSMITTER_BAD,
        GWY_LOOP_BACK_FAILED_GWY_NO_RESPOND,
        GWY_LOOP_BACK_FAILED_DATA_MISMATCH,
        SC_DIAG_ORBCOMM_RESERVED_1,
        SC_DIAG_ORBCOMM_RESERVED_2,
        SC_DIAG_ORBCOMM_RESERVED_3,
        SC_DIAG_ORBCOMM_RESERVED_4,
        SC_DIAG_ORBCOMM_RESERVED_5,
        SC_DIAG_ORBCOMM_RESERVED_6,
        SC_DIAG_ORBCOMM_RESERVED_7,
        SC_DIAG_ORBCOMM_RESERVED_8,
        SC_DIAG_ORBCOMM_RESERVED_9,
        SC_DIAG_ORBCOMM_RESERVED_10,
        SC_DIAG_ORBCOMM_RESERVED_11,
        SC_DIAG_ORBCOMM_RESERVED_12,
        GENERAL_FAILURE
    }

    /// <summary>
    /// Position-determination command codes, 0 through 3.
    /// </summary>
    public enum PDCTYPE_CODE
    {
        SEND_SC_POSITION_STATUS,
        START_WO_INITIAL_POSITION_INFORMATION,
        START_W_CURRENT_POSITION,
        STOP_POSITION_DETERMINATION_PROCESS
    }

    /// <summary>
    /// Parameter response status, where PARAMETER_SUCCESS is 0.
    /// </summary>
    public enum PRSTATUS_CODE
    {
        PARAMETER_SUCCESS,
        PARAMETER_NOT_SUPPORTED,
        PARAMETER_ACCESS_DENIED,
        PARAMETER_NUMBER_OUT_OF_RANGE,
        PARAMETER_VALUE_OUT_OF_RANGE
    }

    /// <summary>
    /// Each value must fit in one byte, because M10Satellite casts GatwayId to byte before passing
    /// it to the native calls.
    /// </summary>
    public enum ORBCOMM_GATEWAY
    { 
	    WESTERN_HEMISPHERE = 1, 
	    EASTERN_HEMISPHERE = 120, 
	    JAPAN_KOREA = 122 
    }

    /// <summary>
    /// The values are not sequential, so each one is written out explicitly.
    /// </summary>
    public enum ADDRESS_TYPE : byte
    { 
	    ADDR_TO = 0,
	    ADDR_CC = 144,
	    ADDR_BCC = 128
    } 

    /// <summary>
    /// Body type codes run from IA5TEXT = 0 to EXTERNALLY_DEFINED = 15; the NOT_USED entries hold
    /// positions 1, 10, 12 and 13.
    /// </summary>
    public enum MESSAGE_BODY_TYPE 
    { 
	    IA5TEXT = 0, 
	    NOT_USED_1, 
	    VOICE, 
	    G3_FACSIMILE, 
	    G4_CLASS1_FACSIMILE,
	    TELETEXT, 
	    VIDEOTEX, 
	    NATIONALLY_DEFINED, 
	    ENCRYPTED, 
	    MESSAGE, 
	    NOT_USED_2, 
	    MIXED_MODE, 
	    NOT_USED_3, 
	    NOT_USED_4, 
	    BILATERALLY_DEFINED, 
	    EXTERNALLY_DEFINED
    } 

    /// <summary>
    /// The first two members share 0, so counting resumes from there: TEXT_TO_VOICE is 1 and
    /// IA5_DATA is 5, the value the form sends.
    /// </summary>
    public enum DATA_TYPE 
    { 
	    DATA_TYPE_NOT_DEFINED = 0, 
	    TEXT_TO_FACSIMILE = 0, 
	    TEXT_TO_VOICE, 
	    TEXT_TO_PREDEFINED_OR_ADDRESSES, 
	    DATE_ORIGINATOR_SUBJECT, 
	    SET_ORBITAL_ELEMENTS, 
	    IA5_DATA 
    } 

    public enum PRIORITY_LEVEL 
    { 
	    LOWEST, 
	    NORMAL, 
	    URGENT,
	    SPECIAL_DELIVERY 
    } 

    /// <summary>
    /// Counted from NO_ACK = 0, so DELIVERY_RCPNT, the level the form requests, is 4.
    /// </summary>
    public enum ACK_LEVEL 
    { 
	    NO_ACK, 
	    ONLY_NON_DELIVERY_GWY, 
	    DELIVERY_GWY,
	    ONLY_NON_DELIVERY_RCPNT, 
	    DELIVERY_RCPNT 
    } 

    public enum ACK_ORIGIN 
    { 
	    SATELLITE, 
	    GATEWAY, 
	    RECIPIENT, 
	    SC_ABNORMAL 
    } 

    /// <summary>
    /// SCT_NULL and SCO_LOOP_BACK_TEST both equal 0; USER_DEFINED_1 to _8 take 1 to 8 and
    /// SYSTEM_DEFINED_1 to _7 take 9 to 15.
    /// </summary>
    public enum INDICATOR_VALUES 
    { 
	    SCT_NULL, 
	    SCO_LOOP_BACK_TEST = 0, 
	    USER_DEFINED_1 = 1, 
	    USER_DEFINED_2, 
	    USER_DEFINED_3, 
	    USER_DEFINED_4, 
	    USER_DEFINED_5, 
	    USER_DEFINED_6, 
	    USER_DEFINED_7, 
	    USER_DEFINED_8, 
	    SYSTEM_DEFINED_1, 
	    SYSTEM_DEFINED_2, 
	    SYSTEM_DEFINED_3, 
	    SYSTEM_DEFINED_4, 
	    SYSTEM_DEFINED_5, 
	    SYSTEM_DEFINED_6, 
	    SYSTEM_DEFINED_7 
    } 

    /// <summary>
    /// LLA_NO_ERROR is 0, and the form treats a native return value equal to it as success for
    /// sends and packet reads.
    /// </summary>
    public enum LLASTATUS_CODE 
    { 
	    LLA_NO_ERROR, 
	    LLA_BUFFER_UNAVAILABLE, 
	    LLA_INVALID_CHECKSUM, 
	    LLA_INVALID_PARAMETER, 
	    LLA_QUEUE_FULL, 
	    LLA_PACKET_ILL_FORMED, 
	    LLA_UNRECOGNIZED_PACKET_TYPE, 
	    LLA_DUPLICATE_SEQUENCE_NUMBER 
    } 

    /// <summary>
    /// Packet types start at 1, so STATUS is 5 and SCT_MESSAGE is 12, the two types the form
    /// decodes.
    /// </summary>
    public enum PACKET_TYPES 
    { 
	    LINK_LEVEL_ACK = 1, 
	    CONFIGURATION_COMMAND, 
	    COMMUNICATIONS_COMMAND, 
	    SYSTEM_ANNOUNCEMENT, 
	    STATUS, 
	    SCO_MESSAGE, 
	    SCO_DEFAULT_MESSAGE, 
	    SCO_REPORT, 
	    SCO_DEFAULT_REPORT, 
	    SCO_GLOBALGRAM, 
	    SYSTEM_RESPONSE, 
	    SCT_MESSAGE, 
	    SCT_USER_COMMAND, 
	    SCT_GLOBALGRAM, 
	    POSITION_DETERMINATION_COMMAND, 
	    POSITION_STATUS, 
	    SCO_POSITION_REPORT, 
	    GET_PARAMETER,
	    SET_PARAMETER,
	    PARAMETER_RESPONSE,
	    SATELLITE_STATE_VECTOR,
	    SATELLITE_ORBITAL_ELEMENTS,
	    SATELLITE_PLANE_ORBITAL_ELEMENTS
    } 

    /// <summary>
    /// Command codes counted from 0, so REQ_STATUS_PACKET, which the form sends on a timer, is 16
    /// and PREPARE_SHUTDOWN is 30.
    /// </summary>
    public enum CCTYPE_CODE 
    { 
	    REQ_SCT_MSGS_GWY, 
	    REQ_SCT_MSGS_GWY_150, 
	    REQ_GLOBALGRAMS_SAT, 
	    REQ_OR_IND_ADD, 
	    REQ_SCO_BY_MHA_REF, 
	    REQ_SCO_BY_GWY_REF, 
	    REQ_SCT_SUBJECTS_IN_GWY, 
	    REQ_SCT_MSG_BY_SUBJECT_ID, 
	    DEL_SCT_MSG_BY_SUBJECT_ID, 
	    REQ_GWY_REGISTRATION, 
	    GENERIC_FUNC_1, 
	    GENERIC_FUNC_2, 
	    GENERIC_FUNC_3, 
	    GENERIC_FUNC_4, 
	    GENERIC_FUNC_5, 
	    GENERIC_FUNC_6, 
	    REQ_STATUS_PACKET, 
	    CLEAR_ACTIVE_MESSAGE, 
	    CLEAR_SCO_BY_MHA_REF, 
	    CLEAR_SCO_ALL, 
	    CLEAR_SCT_ALL, 
	    TEST_SELF, 
	    TEST_LOCAL_LOOP_BACK, 
	    TEST_GWY_LOOP_BACK, 
	    OFF_UNTIL_DTR, 
	    OFF_FOR_TIME, 
	    OFF_FOR_TIME_UNTIL_SAT, 
	    SEND_POSITION_REPORT, 
	    SEND_ORBITAL_ELEMENTS_AS_SCT, 
	    NEXT_DOWNLINK, 
	    PREPARE_SHUTDOWN, 
	    /// <summary>
	    /// Reserved codes 31 to 47 keep the numbering in step with the native side.
	    /// </summary>
	    ORBCOMM_RESERVED_1, 
	    ORBCOMM_RESERVED_2, 
	    ORBCOMM_RESERVED_3, 
	    ORBCOMM_RESERVED_4, 
	    ORBCOMM_RESERVED_5, 
	    ORBCOMM_RESERVED_6, 
	    ORBCOMM_RESERVED_7, 
	    ORBCOMM_RESERVED_8, 
	    ORBCOMM_RESERVED_9, 
	    ORBCOMM_RESERVED_10, 
	    ORBCOMM_RESERVED_11, 
	    ORBCOMM_RESERVED_12, 
	    ORBCOMM_RESERVED_13, 
	    ORBCOMM_RESERVED_14, 
	    ORBCOMM_RESERVED_15, 
	    ORBCOMM_RESERVED_16, 
	    ORBCOMM_RESERVED_17
    }    
}
