/*
 * Plain property bag for a response whose error list starts empty instead of null.
 */
using System.Collections.Generic;

namespace RenleBex.WebApi.Dtos
{
    public class ResponseDto
    {
        public string InstallationUPRN { get; set; }
        public bool Success { get; set; }
        public List<ValidationErrorDto> Errors { get; set; } = new List<ValidationErrorDto>();        
    }    
}
