/*
 * Plain property bag pairing two unit serials with integer strength and repeat level values.
 */
namespace RenleBex.WebApi.Dtos
{
    public class RSSIDto
   {
        public string UnitSerialFrom { get; set; }
        public string UnitSerialTo { get; set; }
        public int Strength { get; set; }
        public int RepeatLevel { get; set; }

    }


}
