/*
 * Looks up the local host's addresses through DNS and returns one of them as text.
 */
namespace UtilCNHSystem
{
    using System.Net;
    using System.Net.Sockets;

    public static class FuncoesDeRede
    {
        public static string GetIP()
        {
            IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            // With three addresses, index 1 (the second-to-last) is returned; with one, index 0.
            if (addressList.Length >= 2)
            {
                return addressList[addressList.Length - 2].ToString();
            }
            return addressList[0].ToString();
        }
    }
}
