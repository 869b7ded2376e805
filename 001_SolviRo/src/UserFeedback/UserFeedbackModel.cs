/*
 * Feedback record holding a 1–5 satisfaction score, free text, and device, screen and app details,
 * all kept as strings.
 */
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.UserFeedback
{
    public class UserFeedbackModel : GalnotoBusinessModelBase
    {
        public string UserId { get; set; }
        public string GalnotoClientId { get; set; }
        public string GalnotoUserName { get; set; }

        /// <summary>
        /// The 1–5 bound is only declared through the attribute. The property itself accepts any
        /// int.
        /// </summary>
        [GalnotoRange(1, 5)]
        public int SatisfactionLevel { get; set; }
        public string FeedbackText { get; set; }
        public string Device { get; set; }
        public string Manufacturer { get; set; }
        public string DeviceName { get; set; }
        public string OsVersion { get; set; }
        public string OsPlatform { get; set; }
        public string Idiom { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// Screen metrics are strings, so no numeric format is enforced here.
        /// </summary>
        public string ScreenWidth { get; set; }
        public string ScreenHeight { get; set; }
        public string ScreenDensity { get; set; }
        public string ScreenOrientation { get; set; }
        public string ScreenRotation { get; set; }
        public string AppVersion { get; set; }
        public string AppBuild { get; set; }
    }
}
