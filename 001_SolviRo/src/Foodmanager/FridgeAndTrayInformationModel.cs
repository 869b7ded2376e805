using System;
using SolviRo.Common;
using SolviRo.Attributes;
using SolviRo.Enums;
using SolviRo.Utility;

namespace SolviRo.Foodmanager
{
    /// <summary>
    /// This Model merges FridgeTray and FridgeTrayType information. 
    /// It's neeeded by the Extractor to display information about the function of a specifc tray. 
    /// FridgeTrayType information is static and cannot change for a tray.
    /// </summary>
    public class FridgeAndTrayInformationModel : GalnotoModel
    {
        public FridgeAndTrayInformationModel()
        {
        }

        public FridgeAndTrayInformationModel(Guid fridgeId, Guid trayId, string fridgeName, string trayName, int? trayStars)
        {
            FridgeId = fridgeId;
            TrayId = trayId;
            FridgeName = fridgeName;
            TrayName = trayName;
            TrayStars = trayStars;
        }

        #region Public Properties

        /// <summary>
        /// Both ids must be real, non-empty Guids. Names are required, and TrayStars uses the same
        /// 0 to 4 range as FridgeTrayModel.Stars.
        /// </summary>
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid FridgeId { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid TrayId { get; set; }

        [GalnotoRequired]
        public string FridgeName { get; set; }

        [GalnotoRequired]
        public string TrayName { get; set; }

        [GalnotoRequired]
        [GalnotoRange(0, 4)] 
        public int? TrayStars { get; set; }

        #endregion
    }
}
