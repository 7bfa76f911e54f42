/*
 * Runs the host sequence and checks its results: stopping first returns 0, start returns 1, the
 * first stop afterwards returns 1 and a second stop returns 0.
 */
using System.Runtime.InteropServices;
using Xunit;

public class FilterAgentTests
{
    [Fact]
    public unsafe void HostStartsDescribesAndStops()
    {
        Assert.Equal(0, CSvrFilterAgent.mterminate());
        Module.DllEnsureInit();
        Assert.Equal(1, CSvrFilterAgent.minitialize());
        var agent = new CSvrFilterAgent((sbyte*)Marshal.StringToHGlobalAnsi("filters/spam.dll"), (sbyte*)Marshal.StringToHGlobalAnsi("spam"));
        // The first constructor argument ends up in m_sDllPath and the second in m_sType.
        Assert.Equal("filters/spam.dll", agent.m_sDllPath);
        Assert.Equal("spam", agent.m_sType);
        Assert.Equal(1, CSvrFilterAgent.mterminate());
        Assert.Equal(0, CSvrFilterAgent.mterminate());
    }
}
