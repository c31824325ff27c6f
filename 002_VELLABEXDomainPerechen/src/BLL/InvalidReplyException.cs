/*
 * Exception derived from ApplicationException that only passes a message to its base.
 */
using System;

namespace VELLABEX.Domain.Perechen.BLL {
    public class InvalidReplyException : ApplicationException {
        public InvalidReplyException(string message) : base(message) { }
    }
}
