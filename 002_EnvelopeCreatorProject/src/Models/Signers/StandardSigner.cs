using System.Net;

namespace EnvelopeCreatorProject.Models.Signers
{
    /// <summary>
    /// Sends as the authenticated user, using AuthToken as the bearer token.
    /// </summary>
    public class StandardSigner : OAuthSigner 
    {
         /// <summary>
         /// Set the request headers need the signing process.
         /// </summary>
         /// <param name="request"> The HttpWebRequest method to add the request headers.</param>
        internal override void SetHeaderCollection(HttpWebRequest request)
        {
            //Docusign Auth Headers.
            request.Headers.Add("Authorization", "bearer " + AuthToken);            
        }
    }
}
