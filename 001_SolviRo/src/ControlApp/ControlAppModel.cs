/*
 * Defines control-app data records. An abstract base adds a creation time and an optional deletion
 * time to GalnotoModel. A push-token record ties a user id to a token and a push-service user id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.ControlApp
{
    public abstract class ControlAppModel: GalnotoModel
    {
        public DateTime Created { get; set; }
        public DateTime? Deleted { get; set; }
    }

    public class ControlAppPushTokenModel : ControlAppModel
    {
        public Guid Id { get; set; }
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string UserId { get; set; }
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string Token { get; set; }
        
        /// <summary>
        /// Id of the Push Notification Serverservice
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public string PushUserId { get; set; }
    }

}
