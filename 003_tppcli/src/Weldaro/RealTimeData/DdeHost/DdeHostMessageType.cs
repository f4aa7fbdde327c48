/*
 * Numbers the kinds of DDE host messages as ushort codes: 1 through 10 for commands, 100 through
 * 104 for responses and notifications.
 */
using Newtonsoft.Json;

namespace Weldaro.RealTimeData.DdeHost
{
public enum DdeHostMessageType : ushort
{
None = 0,
Handshake = 1,
CreateClient = 2,
Connect = 3,
Request = 4,
StartAdvise = 5,
StopAdvise = 6,
Disconnect = 7,
DisposeClient = 8,
Ping = 9,
Shutdown = 10,
Response = 100,
Error = 101,
Advise = 102,
Pong = 103,
Disconnected = 104
}
}
