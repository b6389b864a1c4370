using System.Runtime.Serialization;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Common.TLS
{
    /// <summary>
    /// Exception if found that certificate is not trusted or not valid
    /// </summary>
    public class InvalidServerCertificateException : Exception
    {
        /// <summary>
        /// Policy error that caused the configured certificate rejection
        /// </summary>
        public SslPolicyErrors PolicyErrors { get; set; }

        /// <summary>
        /// Certificate from the server that was rejected
        /// </summary>
        public X509Certificate2 InvalidCertificate { get; set; }

        /// <summary>
        /// Basic constructor for an instance of the exception
        /// </summary>
        public InvalidServerCertificateException()
        {
        }

        /// <summary>
        /// Creates an instance of the exception with aan error message
        /// </summary>
        /// <param name="message">message text</param>
        public InvalidServerCertificateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates an instance of the exception with an error message
        /// plus policy error and the invalid certificata
        /// </summary>
        /// <param name="message">Text of the error message</param>
        /// <param name="policyErrorFlags">Details of the potential problem</param>
        /// <param name="InvalidServerCertificate">The certificate</param>
        public InvalidServerCertificateException(string message, SslPolicyErrors policyErrorFlags, X509Certificate2 InvalidServerCertificate)
            : base(message)
        {
            // Both properties are plain settable members, so a handler catching this exception
            // reads the rejected certificate and the policy flags from them rather than parsing
            // the message.
            PolicyErrors = policyErrorFlags;
            // InvalidCertificate may be null if the caller passes null; nothing here checks it, so
            // consumers must test before reading certificate fields.
            InvalidCertificate = InvalidServerCertificate;
        }

        /// <summary>
        /// Creates an instance of the exception with an error message and more details
        /// </summary>
        /// <param name="message">Text of the error message</param>
        /// <param name="innerException">Further details to the error</param>
        public InvalidServerCertificateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates an instance of the exception with an error message and more details
        /// plus policy error and the invalid certificata
        /// </summary>
        /// <param name="message">Text of the error message</param>
        /// <param name="innerException">Further details to the error</param>
        /// <param name="policyErrorFlags">Details of the potential problem</param>
        /// <param name="InvalidServerCertificate">The certificate</param>
        public InvalidServerCertificateException(string message, Exception innerException, SslPolicyErrors policyErrorFlags, X509Certificate2 InvalidServerCertificate)
            : base(message, innerException)
        {
            // Same assignment as the three-argument constructor; the inner exception is passed to
            // the base and is not stored a second time here.
            PolicyErrors = policyErrorFlags;
            InvalidCertificate = InvalidServerCertificate;
        }

        /// <summary>
        /// Serializing constructor of the exception
        /// </summary>
        /// <param name="info">Info for internal serializing</param>
        /// <param name="context">Serializing context</param>
        protected InvalidServerCertificateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
