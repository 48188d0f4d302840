/*
 * Plain property bag describing a sensor unit type by head and module ids, names and a type id.
 */
namespace RenleBex.WebApi.Dtos
{
    public class SensorUnitTypeDto
    {
        public int SensorUnitTypeId { get; set; }
        public int SensorTypeId { get; set; }
        public string SensorUnitHeadID { get; set; }
        public string SensorUnitModuleID { get; set; }
        public string SensorUnitModuleName { get; set; }
        public string SensorUnitProductName { get; set; }
        /// <summary>
        /// Nullable, so it may be left unset.
        /// </summary>
        public byte? SensorUnitTypeByte { get; set; }
        public bool IsLegacy { get; set; }
    }
}
