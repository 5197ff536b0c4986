/*
 * Lists the tab kinds a Tab can have; EnvelopeRecipientBuilder only filters on SignHere and
 * InitialHere.
 */
namespace EnvelopeCreatorProject.DocusignAPI
{
    public enum TabTypeCode
    {
        InitialHere,
        SignHere,
        FullName,
        FirstName,
        LastName,
        EmailAddress,
        Company,
        Title,
        DateSigned,
        InitialHereOptional,
        EnvelopeID,
        Custom,
        SignerAttachment,
        SignHereOptional,
        Approve,
        Decline
    }
}
