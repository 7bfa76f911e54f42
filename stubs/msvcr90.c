/* Stand-in for msvcr90.dll, the VC++ 2008 C runtime, which Linux lacks: only the DLL entry point. */
static int attached;

int _DllMainCRTStartup(void *module, unsigned reason, void *reserved)
{
    if (reason == 1 && !attached) { attached = 1; return 1; }
    if (reason == 0 && attached) { attached = 0; return 1; }
    return 0;
}
