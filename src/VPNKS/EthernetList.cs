/*
 * Holds two settable strings, Adapter and Id, without any logic.
 */
namespace VPNKS

{
    class EthernetList

    {

        public string Adapter { get; set; }

        public string Id { get; set; }

    }

}
