/*
 * Pairs a record Guid with a numeric device type and its display name.
 */
using System;

namespace SolviRo.Device
{
    public class GalnotoDeviceTypeModel
    {
        #region Public Properties

        public Guid Id { get; set; }

        public int DeviceTypeId { get; set; }

        public string DeviceTypeName { get; set; }
        #endregion
    }
}
