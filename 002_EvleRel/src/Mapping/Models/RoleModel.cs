/*
 * Role with a name and a numeric control level, displayed through a localized label.
 */
using EvleRel.Localization;
using System.Collections.Generic;
using static EvleRel.Localization.LocalizationService;

namespace EvleRel.Mapping.Models
{
    public class RoleModel
    {
        public string Name { get; set; }
        public int ControlLevel { get; set; }

        public string DisplayName => DisplayNameMap.ContainsKey(ControlLevel) ? DisplayNameMap[ControlLevel] : "-";

        /// <summary>
        /// Built per instance at construction, so the labels keep the locale active at that moment;
        /// levels other than 0 to 3 display "-".
        /// </summary>
        private Dictionary<int, string> DisplayNameMap = new Dictionary<int, string>
        {
            {0, Instance["ShareRoleNoShare"] },
            {1, Instance["ShareRoleViewOnly"] },
            {2, Instance["ShareRoleAllowUsing"] },
            {3, Instance["ShareRoleAllowManage"] },
        };
    }
}
