/*
 * Plain property bag pairing a ValidationErrorType value with a text description.
 */
namespace RenleBex.WebApi.Dtos
{
    public class ValidationErrorDto
    {
        public ValidationErrorType Type { get; set; }
        public string Description { get; set; }
    }
}
