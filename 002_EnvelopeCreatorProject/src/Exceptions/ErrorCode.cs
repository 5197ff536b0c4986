/*
 * Result codes numbered from zero, with Unknown fixed at 999.
 */
namespace EnvelopeCreatorProject.Exceptions
{
    public enum ErrorCode
    {
        Success,
        InvalidParameter,
        DocusignError,
        OAuthError,
        InvalidRecipientType,
        InvalidSignerHost,
        Unknown = 999
    }
}
