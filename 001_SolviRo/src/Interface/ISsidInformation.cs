using System.Collections.Generic;
using SolviRo.Dto;

namespace SolviRo.Interface
{
	/// <summary>
	/// Interface to generate SSID/WiFi-information sending from hardware to apps
	/// </summary>
	public interface ISsidInformation
    {
	    /// <summary>
	    /// Gets or sets the networks.
	    /// </summary>
	    /// <value>
	    /// The networks.
	    /// </value>
	    List<WifiNetworkInformation> Networks { get; set; }
    }
}
