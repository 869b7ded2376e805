/*
 * Carries a scanned QR code's food code and sticker category, whose 1001 to 1007 range matches
 * FoodManagerHelper's numbers.
 */
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.Foodmanager
{
    public class QrCodeScanModel : GalnotoModel
    {
        #region Public Properties

        [GalnotoRange(1001, 1007)]
        public int CategoryId { get; set; }

        [GalnotoEmptyOrMinLength(4)]
        public string FoodCode { get; set; }
        #endregion
    }
}
