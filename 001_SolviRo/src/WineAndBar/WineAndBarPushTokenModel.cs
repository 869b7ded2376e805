using System.Runtime.CompilerServices;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a wine and bar push token model.
    /// </summary>
    public class WineAndBarPushTokenModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the technical user id.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the push user id.
        /// </summary>
        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string PushUserId { get; set; }
    }
}
