/*
 * Ignores the recipient and returns a fixed requireIdLookup property, quoted as "false", with a
 * trailing comma.
 */
namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheckBuilders
{
    public class NoAuthTypeBuilder : IIdentityCheckBuilder
    {
        public string Build(DocusignAPI.Recipient recipient)
        {
            return "\"requireIdLookup\":\"false\",";
        }
    }
}
