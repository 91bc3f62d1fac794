/*
 * Stand-in for the Windows shlwapi.dll function StrCmpLogicalW, for running SeldeNor on Mono.
 * Mono maps "Shlwapi.dll" here through SeldeNor.Entity.dll.config (dllmap).
 * Compares two UTF-16 strings the way Explorer sorts names: runs of digits by their numeric value,
 * everything else without regard to case.
 */
#include <stdint.h>

typedef uint16_t wchar16;

static int is_digit16(wchar16 c) { return c >= '0' && c <= '9'; }

static wchar16 lower16(wchar16 c) { return (c >= 'A' && c <= 'Z') ? (wchar16)(c + 32) : c; }

int StrCmpLogicalW(const wchar16 *a, const wchar16 *b)
{
    while (*a && *b) {
        if (is_digit16(*a) && is_digit16(*b)) {
            const wchar16 *ea = a, *eb = b;
            while (*a == '0') a++;
            while (*b == '0') b++;
            for (ea = a; is_digit16(*ea); ea++);
            for (eb = b; is_digit16(*eb); eb++);
            if (ea - a != eb - b) return (ea - a < eb - b) ? -1 : 1;
            for (; a < ea; a++, b++)
                if (*a != *b) return (*a < *b) ? -1 : 1;
            continue;
        }
        wchar16 ca = lower16(*a), cb = lower16(*b);
        if (ca != cb) return (ca < cb) ? -1 : 1;
        a++; b++;
    }
    return *a ? 1 : (*b ? -1 : 0);
}
