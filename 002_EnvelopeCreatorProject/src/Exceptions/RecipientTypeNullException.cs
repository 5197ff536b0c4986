/*
 * Internal exception thrown by Recipient.GetType when no RecipientType is set; its message
 * identifies the recipient by UserName and Email.
 */
using System;
using EnvelopeCreatorProject.DocusignAPI;

namespace EnvelopeCreatorProject.Exceptions
{
    internal class RecipientTypeNullException : System.Exception
    {
        internal RecipientTypeNullException(Recipient r) : base(GetMessage(r))
        {
        }

        private static string GetMessage(Recipient r)
        {
            return $"Recipient with name:{r.UserName} and email:{r.Email} does not have a Recipient Type specified";
        }
    }
}
