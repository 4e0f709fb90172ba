/*
 * Plain value holding a page media size's three names and its integer width and height.
 */
using System.Net.Sockets;


namespace SolriRix.PrintTicket
{
    public struct SkyPageMediaSize
    {
        public string displayName;
        public string name;
        public string prefixName;
        public int width;
        public int height;
    }
}
