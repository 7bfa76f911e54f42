/*
 * Wraps native runtime setup and teardown behind two entry points, and stores a filter agent's
 * path and type copied from native strings. DllEnsureInit and DllForceTerm forward to the agent's
 * static methods, which call the module's initialize and terminate routines and turn any thrown
 * exception into a return value of 0.
 */
using System;

using System.Runtime.InteropServices;
using System.Security;

internal partial class Module 
{
    [DllImport("msvcr90.dll"), SuppressUnmanagedCodeSecurity]
    public static extern void _com_issue_errorex(int p0, IntPtr p1, ref Guid p2);
    [DllImport("msvcr90.dll"), SuppressUnmanagedCodeSecurity]
    public static extern int _DllMainCRTStartup(IntPtr hinstDLL, uint fdwReason, IntPtr lpvReserved);
    [DllImport("KERNEL32"), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);
    [DllImport("KERNEL32"), SuppressUnmanagedCodeSecurity]
    public static extern int InterlockedExchange(IntPtr p0, int p1);
    [DllImport("KERNEL32"), SuppressUnmanagedCodeSecurity]
    public static extern uint GetCurrentThreadId();
    [DllImport("MSVCR90.dll"), SuppressUnmanagedCodeSecurity]
    public static extern void delete(IntPtr p0);
    [DllImport("KERNEL32"), SuppressUnmanagedCodeSecurity]
    public static extern IntPtr LocalFree(IntPtr p0);
    [DllImport("KERNEL32"), SuppressUnmanagedCodeSecurity]
    public static extern IntPtr LocalAlloc(uint p0, uint p1);
   
    public static void DllEnsureInit()
    {
        CSvrFilterAgent.minitialize();
    }
    public static void DllForceTerm()
    {
        CSvrFilterAgent.mterminate();
    }
}

internal class CSvrFilterAgent
{
    public string m_sType;
    public string m_sDllPath;
    /// <summary>
    /// Both pointers must point to null-terminated byte strings. The text is copied, so the native
    /// buffers are not held after construction.
    /// </summary>
    public unsafe CSvrFilterAgent(sbyte* lpszPath, sbyte* lpszType)
    {
        m_sDllPath=new string(lpszPath);
        m_sType=new string(lpszType);
    }

    /// <summary>
    /// Returns the initializer's result, or 0 if it throws. The starting value of 1 is always
    /// overwritten.
    /// </summary>
    public static int minitialize()
    {
        int bs = 1;
        try
        {
            bs = Module.__crt_dll_initialize();
        }
        catch (Exception)
        {
            bs = 0;
        }
        return bs;
    }

    /// <summary>
    /// Returns the terminate routine's result, or 0 when it throws. The bare catch also takes
    /// exceptions that don't derive from Exception.
    /// </summary>
    public static int mterminate()
    {
        try
        {
            return Module.__crt_dll_terminate();
        }
        catch
        {
            return 0;
        }
    }
}

internal class __boxed_System_Int32
{
    public int bl;
}
