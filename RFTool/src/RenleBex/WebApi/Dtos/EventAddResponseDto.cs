/*
 * Plain property bag for an event-add result; CheckinFrequency may be null.
 */
namespace RenleBex.WebApi.Dtos
{
    public class EventAddResponseDto
    {
        public bool Succeded { get; set; }
        public int? CheckinFrequency { get; set; }
        public object ResponseCode { get; set; }
    }
}
