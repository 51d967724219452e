/* Stand-in for patisdk, the Seltaria SDK maker's closed native library: it keeps the log
   function it is handed and reports through it each setting that it receives. */
#include <stdbool.h>
#include <stdio.h>

typedef void (*log_function)(int type, const char *log);

static log_function log_delegate;

static void send_log(int type, const char *name, const char *value)
{
    char line[1024];
    if (log_delegate == NULL)
        return;
    snprintf(line, sizeof line, "%s: %s", name, value);
    log_delegate(type, line);
}

void _patiunity_setLogDelegate(log_function fp)
{
    log_delegate = fp;
    send_log(0, "log delegate", "set");
}

void _patiunity_setEncryptedClientData(const char *data) { send_log(1, "encrypted client data", data); }

void _patiunity_setMarketName(const char *data) { send_log(1, "market name", data); }

void _patiunity_setPackageName(const char *data) { send_log(1, "package name", data); }

void _patiunity_setUsingPrivacyInfo(bool use) { send_log(1, "using privacy info", use ? "true" : "false"); }
