/*
 * Status report of a SmartMwo device. It holds identity, MAC address, firmware and configuration
 * flags, plus the progress of a running recipe as step counts and total and per-step times with
 * their remaining values. Work status and alarm are plain integers, not enums.
 */
namespace SolviRo.SmartMwo
{
    public class SmartMwoDeviceStatusMessage : SmartMwoPayload
    {
        public string DeviceId { get; set; }

        public int DeviceTypeId { get; set; }

        public string MacAddress { get; set; }

        public string FirmwareVersion { get; set; }

        public bool IsConfigured { get; set; }

        public int WorkStatus { get; set; }

        public int AlarmMessage { get; set; }

        public bool KeyPressBeep { get; set; }

        public int PresetTimerHours { get; set; }

        public int PresetTimerMin { get; set; }

        public int TotalRecipeSteps { get; set; }

        public int CurrentRecipeStep { get; set; }

        public int TotalRecipeTime { get; set; }

        public int TotalRecipeTimeLeft { get; set; }

        public int CurrentRecipeStepTime { get; set; }

        public int CurrentRecipeStepTimeLeft { get; set; }
    }
}
