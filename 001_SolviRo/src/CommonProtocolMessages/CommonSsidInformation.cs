/*
 * Payload holding a list of Wi-Fi network entries; the list stays null until set.
 */
using System.Collections.Generic;
using SolviRo.Common;
using SolviRo.Dto;
using SolviRo.Interface;

namespace SolviRo.CommonProtocolMessages
{
    public class CommonSsidInformation : Payload<CommonSsidInformation>, ISsidInformation
    {
        public List<WifiNetworkInformation> Networks { get; set; }
    }
}
