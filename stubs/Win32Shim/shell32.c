/*
 * Stand-in for the Windows shell32.dll function SHChangeNotify, for running SeldeNor on Mono.
 * Mono maps "shell32.dll" here through SeldeNor.Office.TelneDex.exe.config (dllmap).
 * On Windows the call tells Explorer to refresh its icons after the quick-save folder got its desktop.ini icon;
 * there is no Windows shell here to tell, so the call has nothing to do.
 */
void SHChangeNotify(unsigned int wEventId, unsigned int uFlags, void *dwItem1, void *dwItem2)
{
}
