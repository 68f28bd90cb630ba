/*
 * Stand-in for m10apilib.dll and the satellite modem behind it, for running Satellite Messenger
 * where neither can be had. It exports the nine DLLSC_* functions that M10_API imports.
 *
 * The modem's surroundings are files in the folder named by M10_STUB_DIR (default: the current
 * directory), for COM port n: COM<n>.inbox holds one line "subject<TAB>body" for each message
 * waiting at the gateway, and each transmitted message is appended to COM<n>.sent. M10_SATELLITES
 * is the number of satellites in view (default 1).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

enum { LLA_NO_ERROR, LLA_BUFFER_UNAVAILABLE, LLA_INVALID_PARAMETER = 3 };
enum { LINK_LEVEL_ACK = 1, STATUS = 5, SCT_MESSAGE = 12, PARAMETER_RESPONSE = 20 };
enum { IDLE, SNDING_MSG, RCVING_MSG = 4 };
enum { REQ_STATUS_PACKET = 16 };
enum { SC_STATE = 12, SAT_IN_VIEW = 15, QUEUED_OB_MSGS = 21, QUEUED_IB_MSGS = 22, SC_PARAMETER_COUNT = 60 };
enum { PARAMETER_SUCCESS, PARAMETER_NOT_SUPPORTED, PARAMETER_NUMBER_OUT_OF_RANGE = 3 };
enum { ADDR_TO = 0, ADDR_BCC = 128, ADDR_CC = 144 };

#define MAX_MODEMS 256

typedef struct
{
    char address[50];
    unsigned char type;
    unsigned char isSpeedDial;
} EMAIL_ADDRESS;

struct packet
{
    struct packet *next;
    int type;
    int length;
    unsigned char data[];
};

struct message
{
    struct message *next;
    char *text;
};

struct modem
{
    int port;
    struct message *outbox;
    struct packet *packets;
};

static struct modem *modems[MAX_MODEMS];

static struct modem *find(void *hndl)
{
    intptr_t slot = (intptr_t)hndl;
    return slot > 0 && slot < MAX_MODEMS ? modems[slot] : NULL;
}

static void file_path(char *path, size_t size, const struct modem *m, const char *ending)
{
    const char *dir = getenv("M10_STUB_DIR");
    snprintf(path, size, "%s/COM%d.%s", dir ? dir : ".", m->port, ending);
}

static int satellites_in_view(void)
{
    const char *value = getenv("M10_SATELLITES");
    return value ? atoi(value) : 1;
}

static void queue_packet(struct modem *m, int type, const unsigned char *body, int body_length)
{
    int length = 3 + body_length + 2;
    unsigned sum1 = 0, sum2 = 0;
    struct packet *p = malloc(sizeof *p + length);
    struct packet **tail = &m->packets;

    p->next = NULL;
    p->type = type;
    p->length = length;
    p->data[0] = (unsigned char)type;
    p->data[1] = length & 0xff;
    p->data[2] = (length >> 8) & 0xff;
    memcpy(p->data + 3, body, body_length);
    for (int i = 0; i < length - 2; i++)
    {
        sum1 = (sum1 + p->data[i]) % 255;
        sum2 = (sum2 + sum1) % 255;
    }
    p->data[length - 2] = sum1 + 1;
    p->data[length - 1] = sum2 + 1;

    while (*tail)
        tail = &(*tail)->next;
    *tail = p;
}

static void queue_ack(struct modem *m, unsigned char pkt_seq_num)
{
    unsigned char body[] = { pkt_seq_num, LLA_NO_ERROR };
    queue_packet(m, LINK_LEVEL_ACK, body, sizeof body);
}

static int count_outbox(const struct modem *m)
{
    int count = 0;
    for (const struct message *msg = m->outbox; msg; msg = msg->next)
        count++;
    return count;
}

static int count_received(const struct modem *m)
{
    int count = 0;
    for (const struct packet *p = m->packets; p; p = p->next)
        count += p->type == SCT_MESSAGE;
    return count;
}

static int modem_state(const struct modem *m)
{
    if (m->outbox)
        return SNDING_MSG;
    return count_received(m) ? RCVING_MSG : IDLE;
}

static void free_packets(struct modem *m)
{
    while (m->packets)
    {
        struct packet *p = m->packets;
        m->packets = p->next;
        free(p);
    }
}

static void free_outbox(struct modem *m)
{
    while (m->outbox)
    {
        struct message *msg = m->outbox;
        m->outbox = msg->next;
        free(msg->text);
        free(msg);
    }
}

static void transmit_outbox(struct modem *m)
{
    char path[4096];
    FILE *sent;

    if (!m->outbox)
        return;
    file_path(path, sizeof path, m, "sent");
    sent = fopen(path, "a");
    if (!sent)
        return;
    for (const struct message *msg = m->outbox; msg; msg = msg->next)
        fputs(msg->text, sent);
    fclose(sent);
    free_outbox(m);
}

static void receive_inbox(struct modem *m, unsigned char gwy_id)
{
    char path[4096];
    char *line = NULL;
    size_t size = 0;
    ssize_t length;
    FILE *inbox;

    file_path(path, sizeof path, m, "inbox");
    inbox = fopen(path, "r");
    if (!inbox)
        return;
    while ((length = getline(&line, &size, inbox)) >= 0)
    {
        unsigned char *body = malloc(6 + length + 1);
        char *tab;

        while (length > 0 && (line[length - 1] == '\n' || line[length - 1] == '\r'))
            line[--length] = 0;
        tab = strchr(line, '\t');
        if (tab)
            *tab = 0;

        // Gateway id, source type, source type info, indicator, subject info, body flag.
        body[0] = gwy_id;
        body[1] = 0;
        body[2] = 0;
        body[3] = 0;
        body[4] = 1;
        body[5] = 1;
        memcpy(body + 6, line, length + 1);
        queue_packet(m, SCT_MESSAGE, body, 6 + length);
        free(body);
    }
    free(line);
    fclose(inbox);
    truncate(path, 0);
}

void *DLLSC_Init(short com_port_num)
{
    if (com_port_num < 1)
        return NULL;
    for (intptr_t slot = 1; slot < MAX_MODEMS; slot++)
    {
        if (!modems[slot])
        {
            modems[slot] = calloc(1, sizeof(struct modem));
            modems[slot]->port = com_port_num;
            return (void *)slot;
        }
    }
    return NULL;
}

void DLLSC_Reset(void *hndl)
{
    struct modem *m = find(hndl);

    if (!m)
        return;
    free_packets(m);
    free_outbox(m);
}

void DLLSC_DeInit(void *hndl)
{
    struct modem *m = find(hndl);

    if (!m)
        return;
    DLLSC_Reset(hndl);
    free(m);
    modems[(intptr_t)hndl] = NULL;
}

void DLLSC_Flush(void *hndl)
{
    struct modem *m = find(hndl);

    if (m)
        free_packets(m);
}

int DLLSC_sndLinkLevelAck(void *hndl, int status)
{
    struct modem *m = find(hndl);

    if (!m)
        return LLA_INVALID_PARAMETER;
    if (status == LLA_NO_ERROR && m->packets && m->packets->type != LINK_LEVEL_ACK)
    {
        struct packet *p = m->packets;
        m->packets = p->next;
        free(p);
    }
    return LLA_NO_ERROR;
}

int DLLSC_sndCommunicationsCommand(void *hndl, unsigned char pkt_seq_num, int type_code, uint32_t value,
    unsigned char gwy_id)
{
    struct modem *m = find(hndl);

    if (!m || type_code != REQ_STATUS_PACKET)
        return LLA_INVALID_PARAMETER;
    queue_ack(m, pkt_seq_num);

    // Gateway id, a byte, state, two bytes, satellites in view, one gateway entry (id and
    // priority), then the received and the outgoing message counts.
    unsigned char body[] = {
        gwy_id, 0, (unsigned char)modem_state(m), 0, 0, (unsigned char)satellites_in_view(),
        1, gwy_id, 1, (unsigned char)count_received(m), (unsigned char)count_outbox(m)
    };
    queue_packet(m, STATUS, body, sizeof body);

    if (satellites_in_view() > 0)
    {
        transmit_outbox(m);
        receive_inbox(m, gwy_id);
    }
    return LLA_NO_ERROR;
}

int DLLSC_sndMessage(void *hndl, unsigned char pkt_seq_num, unsigned char gwy_id, int wait_for_poll,
    int ack_level, int priority, int msg_body_type, int msg_data_type, unsigned char mha_ref_num,
    const EMAIL_ADDRESS *address_list, unsigned char address_count, const char *subject, int subject_length,
    const char *msg_body, int body_length)
{
    struct modem *m = find(hndl);
    struct message *msg, **tail;
    size_t size;
    FILE *text;

    if (!m)
        return LLA_INVALID_PARAMETER;

    msg = calloc(1, sizeof *msg);
    text = open_memstream(&msg->text, &size);
    fprintf(text, "gateway: %d\n", gwy_id);
    for (int i = 0; i < address_count; i++)
    {
        int type = address_list[i].type;
        fprintf(text, "%s: %.50s\n", type == ADDR_CC ? "CC" : type == ADDR_BCC ? "BCC" : "TO",
            address_list[i].address);
    }
    fprintf(text, "subject: %s\nbody: %s\n\n", subject, msg_body);
    fclose(text);

    for (tail = &m->outbox; *tail; tail = &(*tail)->next)
        ;
    *tail = msg;
    queue_ack(m, pkt_seq_num);
    return LLA_NO_ERROR;
}

int DLLSC_sndGetParameter(void *hndl, unsigned char pkt_seq_num, int parameter_num)
{
    struct modem *m = find(hndl);
    unsigned char body[3] = { (unsigned char)parameter_num, PARAMETER_SUCCESS, 0 };

    if (!m)
        return LLA_INVALID_PARAMETER;
    queue_ack(m, pkt_seq_num);

    if (parameter_num == SC_STATE)
        body[2] = modem_state(m);
    else if (parameter_num == SAT_IN_VIEW)
        body[2] = satellites_in_view();
    else if (parameter_num == QUEUED_OB_MSGS)
        body[2] = count_outbox(m);
    else if (parameter_num == QUEUED_IB_MSGS)
        body[2] = count_received(m);
    else if (parameter_num >= 0 && parameter_num < SC_PARAMETER_COUNT)
        body[1] = PARAMETER_NOT_SUPPORTED;
    else
        body[1] = PARAMETER_NUMBER_OUT_OF_RANGE;
    queue_packet(m, PARAMETER_RESPONSE, body, sizeof body);
    return LLA_NO_ERROR;
}

int DLLSC_GetNextPacket(void *hndl, unsigned char *buff, int *bytes, int *type)
{
    struct modem *m = find(hndl);
    struct packet *p;

    if (!m || (m->packets && m->packets->length > *bytes))
        return LLA_INVALID_PARAMETER;
    p = m->packets;
    if (!p)
        return LLA_BUFFER_UNAVAILABLE;

    memcpy(buff, p->data, p->length);
    *bytes = p->length;
    *type = p->type;
    if (p->type == LINK_LEVEL_ACK)
    {
        m->packets = p->next;
        free(p);
    }
    return LLA_NO_ERROR;
}
