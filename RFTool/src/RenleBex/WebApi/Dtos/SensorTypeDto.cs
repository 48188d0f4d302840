/*
 * Plain property bag pairing an integer sensor type id with a name.
 */
namespace RenleBex.WebApi.Dtos
{
    public class SensorTypeDto
    {
        public int SensorTypeId { get; set; }
        public string SensorTypeName { get; set; }
    }
}
