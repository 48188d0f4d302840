/*
 * Plain property bag linking a location id, its name and a byte value.
 */
namespace RenleBex.WebApi.Dtos
{
    public class SensorLocationDto
    {
        public int SensorLocationID { get; set; }
        public string SensorLocationName { get; set; }
        public byte SensorLocationByte { get; set; }
    }
}
