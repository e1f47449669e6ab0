/* Stand-in for an iPhone's native side: the "__Internal" functions that the game's C# calls when
   Application.platform is IPhonePlayer (a host run with UNITY_STANDIN_PLATFORM=IPhonePlayer). The host's
   build compiles it to lib__Internal.so beside the host, where .NET finds a DllImport("__Internal").
   Each prints what it asks of the device; strings go back malloc'd, as the marshaller frees them. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

static char *saved_id = NULL, *vendor_id = NULL;

static char *copy(const char *text) { return text ? strdup(text) : NULL; }

/* One line to the host's output, at once (the C library buffers a pipe). */
static void say(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    printf("[iOS] ");
    vprintf(format, args);
    printf("\n");
    fflush(stdout);
    va_end(args);
}

/* The keychain's Jalnodor ID: none until one is saved on this device. */
char *_Magic_GetJalnodorID(void) { return copy(saved_id); }
void _Magic_SaveJalnodorID(const char *mid) { free(saved_id); saved_id = copy(mid); say("keychain saves the Jalnodor ID %s", mid); }

/* The vendor ID: made once per run of the app. */
char *_Magic_GetDeviceID(void)
{
    if (!vendor_id)
    {
        srand((unsigned)time(NULL) ^ (unsigned)getpid());
        vendor_id = malloc(37);
        snprintf(vendor_id, 37, "%08X-%04X-4%03X-A%03X-%04X%08X", rand(), rand() & 0xFFFF, rand() & 0xFFF, rand() & 0xFFF, rand() & 0xFFFF, rand());
    }
    return copy(vendor_id);
}

/* The locale's region, as in LANG=en_US.UTF-8. */
char *_Magic_GetCountryCode(void)
{
    const char *lang = getenv("LANG"), *sep = lang ? strchr(lang, '_') : NULL;
    char code[3] = "US";
    if (sep && strlen(sep) >= 3) { code[0] = sep[1]; code[1] = sep[2]; }
    return copy(code);
}

int _Magic_IsSimulator(void) { return 0; }

void _MagicAnalytics_InitializeFlurry(const char *key) { say("Flurry starts with key %s", key); }

void _MagicPush_ClearNotifications(int keepBadgeNumber) { say("notifications cleared%s", keepBadgeNumber ? ", badge kept" : ""); }
void _MagicPush_ClearAndCancelLocalNotifications(void) { say("local notifications cleared and cancelled"); }
void _MagicPush_RegisterLocalNotification(const char *id, int secondsTillNotif, const char *actionTitle, const char *alertTitle, const char *alertMessage, int badgeNumber)
{
    say("local notification %s at %d: %s / %s / %s, badge %d", id, secondsTillNotif, actionTitle, alertTitle, alertMessage, badgeNumber);
}
void _MagicPush_DeregisterLocalNotification(const char *id) { say("local notification %s removed", id); }

void _MoreFun_Init(const char *listenerName, const char *bgIPadPort, const char *bgIPhonePort, const char *playDownIPad, const char *playDownIPhone, const char *playUpIPad, const char *playUpIPhone,
    const char *bgIPadLand, const char *bgIPhoneLand, const char *port, const char *portDown, const char *landLeft, const char *landRight, const char *debugString)
{
    say("MoreFun set up for listener %s (portrait %s, upside down %s, landscape left %s, right %s, debug %s)", listenerName, port, portDown, landLeft, landRight, debugString);
}
void _MoreFun_ShowOnLaunch(void) { say("MoreFun shows its launch panel"); }
void _MoreFun_ShowOnResume(void) { say("MoreFun shows its resume panel"); }
void _MoreFun_ShowUserInvoked(void) { say("MoreFun shows its panel, as the player asked"); }

void _UserVoice_Initialize(const char *config) { say("UserVoice set up with %s", config); }
void _UserVoice_PresentInterface(void) { say("UserVoice shows its welcome screen"); }
void _UserVoice_PresentForum(void) { say("UserVoice shows its forum"); }
void _UserVoice_PresentContactUsForm(void) { say("UserVoice shows its contact form"); }
void _UserVoice_PresentNewIdeaForm(void) { say("UserVoice shows its new idea form"); }
