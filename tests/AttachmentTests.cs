/*
 * Checks that AttachmentClient turns one SendJobsiteAlertEmail call into a call on
 * IAttachmentManagement, where the text-or-email flag picks the operation name rather than
 * travelling as an argument.
 */
using Xunit;
using Zenlanix.Fleet.Services.Attachment;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class AttachmentTests
    {
        [Theory]
        [InlineData(true, "SendJobsiteAlertTextMessage")]
        [InlineData(false, "SendJobsiteAlertEmail")]
        public void SendJobsiteAlertEmail_chooses_the_text_or_email_operation(bool istextmsg, string operation)
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                new AttachmentClient(new[] { host.Address }).SendJobsiteAlertEmail(istextmsg, "C1", 12, "Gate", "Left site", new[] { "5551234567", "ann@example.com" }, "U1");

                Assert.Equal(typeof(IAttachmentManagement).FullName, host.LastCall.Service);
                Assert.Equal(operation, host.LastCall.Operation);
                // The flag is missing from the recorded arguments, and the int 12 arrives as 12L,
                // so the remote parameter is a long; phone numbers and email addresses share one
                // recipient array.
                Assert.Equal(new object[] { "C1", 12L, "Gate", "Left site", new[] { "5551234567", "ann@example.com" }, "U1" }, CallArguments.Args(host.LastCall));
            }
        }
    }
}
