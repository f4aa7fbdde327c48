using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Sockets;

namespace Weldaro
{
    public partial class SBI : Broker
    {
    }
}
