#:project src/RensaRia
// The host's part: starts the C runtime, describes the filter agent PATH TYPE, stops the runtime.
using System.Runtime.InteropServices;

Console.WriteLine(CSvrFilterAgent.minitialize());
unsafe
{
    // The path comes first and the type second, matching PATH TYPE.
    var agent = new CSvrFilterAgent((sbyte*)Marshal.StringToHGlobalAnsi(args[0]), (sbyte*)Marshal.StringToHGlobalAnsi(args[1]));
    Console.WriteLine(agent.m_sType);
    Console.WriteLine(agent.m_sDllPath);
}
Console.WriteLine(CSvrFilterAgent.mterminate());
