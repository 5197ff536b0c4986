/*
 * Internal exception that carries a fixed message about missing OAuth tokens for a transaction.
 */
using System;

namespace EnvelopeCreatorProject.Exceptions
{
    internal class OAuthTokenAuthorizationException : Exception
    {
        internal OAuthTokenAuthorizationException() : base("Invalid Docusign Auth Info. Please, make sure you have all OAuthTokens required for this transaction.")
        {
        }
    }
}
