/*
 * Attaches the C runtime by calling _DllMainCRTStartup with reason 1 and detaches it with reason
 * 0. A static flag makes repeated start or stop calls return early without calling it again.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module
{
    private static bool m_bStarted; // the C runtime is attached

    public static int __crt_dll_initialize()
    {
        if (m_bStarted)
            return 1;
        int rv = _DllMainCRTStartup(Marshal.GetHINSTANCE(typeof(Module).Module), 1, IntPtr.Zero); // DLL_PROCESS_ATTACH
        // A zero result leaves the flag clear, so a later call tries the attach again.
        m_bStarted = rv != 0;
        return rv;
    }

    public static int __crt_dll_terminate()
    {
        if (!m_bStarted)
            return 0;
        m_bStarted = false;
        return _DllMainCRTStartup(Marshal.GetHINSTANCE(typeof(Module).Module), 0, IntPtr.Zero); // DLL_PROCESS_DETACH
    }
}
