using EnvelopeCreatorProject.Exceptions;

namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class obtains the information about Create Envelope operation.  
    /// </summary>
    public class EnvelopeResult
    {
        /// <summary>
        /// Options:
        /// Process: Returns or sets the code of the Create Envelope.
        /// OAuth API: Sets the error code of the Create Envelope operation. 
        /// </summary>
        public ErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Options: 
        /// Process:Returns or sets a message to clarify the ErrorCode.
        /// OAuth API: Sets the message of the Create Envelope operation. 
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets an Envelope Response since 'CreateEnvelope' operation succeed. 
        /// OAuth API: Sets the Envelope Response which contains envelope ID, URI, and Status. 
        /// </summary>
        public string EnvelopeResponse { get; set; }
    }
}
