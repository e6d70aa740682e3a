/* Stand-in des appels Windows natifs (user32, kernel32, shell32) pour Mono sous Linux.
 * Mono y envoie les DllImport par les <dllmap> de winstub.config, sans changer le code.
 * Il n'y a pas de file de messages Win32 ici : PeekMessageA n'en trouve jamais. */
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef struct { int hwnd, message, wparam, lparam, time, x, y; } MSG32;

int PeekMessageA(MSG32 *msg, int hwnd, int min, int max, int remove) { return 0; }
int TranslateMessage(MSG32 *msg) { return 0; }
int DispatchMessageA(MSG32 *msg) { return 0; }

void Sleep(int milliseconds) { usleep((useconds_t)milliseconds * 1000); }

/* TIME_ZONE_INFORMATION : Bias (minutes, UTC = locale + Bias) en tête, puis noms et dates, 172 octets. */
unsigned int GetTimeZoneInformation(int *info)
{
	time_t now = time(NULL);
	struct tm local, january = { 0 };
	localtime_r(&now, &local);
	january.tm_year = local.tm_year;
	january.tm_mday = 1;
	january.tm_isdst = -1;
	time_t jan = mktime(&january);
	localtime_r(&jan, &january);
	memset(info, 0, 172);
	info[0] = (int)(-january.tm_gmtoff / 60);
	return local.tm_isdst > 0 ? 2 : 1;
}

int Shell_NotifyIconA(int message, void *data) { return 1; }
