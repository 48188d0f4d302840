namespace RenleBex.WebApi.Dtos
{
    /// <summary>
    /// The check that an uploaded installation failed.
    /// </summary>
    public enum ValidationErrorType
    {
        InvalidUprn,
        CouncilNotAssigned,
        MissingSerial
    }
}
