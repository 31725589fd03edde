/*
 * Reports whether the OTP was sent and how many seconds to wait before retrying.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    public sealed class SendAppOtpResponse
    {
        public bool Sent { get; set; }
        public int RetryAfterSeconds { get; set; }
    }
}
