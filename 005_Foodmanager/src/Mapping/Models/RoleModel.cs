/*
 * Holds a role name and a numeric ControlLevel, and turns the level into a localized label through
 * a map built in the constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Foodmanager.Localization;

namespace Foodmanager.Mapping.Models
{
	public class RoleModel
	{
        Dictionary<int, string> DisplayNameMap;

		public string Name { get; set; }
		public int ControlLevel { get; set; }

		public string DisplayName
		{
			get
			{
				// Levels 0 to 3 have labels, and any other level, for example 5 or -1, shows "-".
				if (!DisplayNameMap.ContainsKey(ControlLevel))
				{
					return "-";
				}
				return DisplayNameMap[ControlLevel];
			}
		}

		public RoleModel()
		{
			// The labels are read from AppResources when the role is constructed.
			DisplayNameMap = new Dictionary<int, string>()
            {
				{ 0, AppResources.ShareRoleNoShare },
				{ 1, AppResources.ShareRoleViewOnly },
				{ 2, AppResources.ShareRoleAllowUsing },
				{ 3, AppResources.ShareRoleAllowManage }
            };
		}
	}
}
