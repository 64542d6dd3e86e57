/*
 * Declares two exceptions: NotInitializedException carries no extra data, while SdkException keeps
 * an I110ThirdGenError code, readable through ErrorCode, beside its message.
 */
namespace Briteza.I110ThirdGenAccessories {
    using System;

    public class NotInitializedException : Exception
    {
        public NotInitializedException() { }
    }

    public class SdkException : Exception
    {
        public SdkException(I110ThirdGenError code, string message) : base(message)
        {
            this.ErrorCode = code;
        }

        public I110ThirdGenError ErrorCode { get; }
    }
}
