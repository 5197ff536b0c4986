using EnvelopeCreatorProject.Models;
using System;

namespace EnvelopeCreatorProject
{
    /// <summary>
    /// Gets, revokes and inspects OAuth2 tokens for one environment host.
    /// </summary>
    public interface IDocusignTokenHandler
    {
        // contains any error messages associated with the failure to get an Auth Token
        String ErrorMessage { get; set; }

        // This function gets the Authentication Token from Docusign.
        // DocusignUsername: Docusign account username
        // DocusignPassword: Docusign account password
        // environmentURL: Docusign account environment (i.e. demo.docusign.net or www.docusign.net)
        String getDocusignOauth2Token(String DocusignUsername, string DocusignPassword, String environmentURL);

        // This function revokes/deletes the Docusign Authentication Token
        // DocusignToken: The Authentication Token provided by Docusign
        // environmentURL: Docusign account environment (i.e. demo.docusign.net or www.docusign.net)
        int revokeDocusignOauth2Token(string DocusignToken, String environmentURL);

        // This method/function returns the Docusign account information for the given OAuth2 token.
        DocusignAccountInformation getAccountInformation(String token, String environmentURL);
    }
}
