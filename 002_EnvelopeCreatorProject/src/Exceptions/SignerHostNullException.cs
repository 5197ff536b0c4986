/*
 * Exception with a fixed message for in-person signing when no host name and email are supplied.
 */
using System;

namespace EnvelopeCreatorProject.Exceptions
{
    internal class SignerHostNullException : Exception
    {
        public SignerHostNullException()
            : base("HostSigner not supplied for In-Person signing. Both host name an email must be provided.")
        {
        }
    }
}
