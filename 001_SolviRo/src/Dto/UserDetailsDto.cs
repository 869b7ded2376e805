using System;
using Newtonsoft.Json;
using SolviRo.Account;
using SolviRo.Attributes;
using SolviRo.Device;

namespace SolviRo.Dto
{
    /// <summary>
    /// Has been set as Obsolete since 09/2018. Please use UserDetailsModel instead!
    /// </summary>
    [Obsolete("Obsolete since 09/2018 - Use UserDetailsModel instead!")]
    public class UserDetailsDto : UserDetailsModel
    {
    }
}
