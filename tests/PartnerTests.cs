/*
 * Checks BusinessPartnerProvider's comment and contact calls on the recording host. It also checks
 * how ContactInfo cleans the mobile phone it loads from text, keeping a compact form for storage
 * and a display form alongside.
 */
using Xunit;
using Zenlanix.Fleet.Services.Partner;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class PartnerTests
    {
        [Fact]
        public void Business_partner_calls_travel_to_the_partner_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                BusinessPartnerProvider partners = new BusinessPartnerProvider(new[] { host.Address });

                host.SetAnswer("SubmitComment", 12L);
                Assert.Equal(12, partners.SubmitComment("C1", 3, "called back", true));
                Assert.Equal(typeof(IBusinessPartnerProvider).FullName, host.LastCall.Service);
                Assert.Equal("SubmitComment", host.LastCall.Operation);
                // The partner id travels as int here, unlike the long ids sent to other services.
                Assert.Equal(new object[] { "C1", 3, "called back", true }, CallArguments.Args(host.LastCall));

                host.SetAnswer("GetContacts", new[] { new ContactInfo { Id = 8, Name = "Ann", MobilePhone = "555-123-4567", ContactPreference = ContactPreferences.Phone, Active = true, CanOpenWO = true, MobilePhoneStatus = 412 } });
                ContactInfo contact = Assert.Single(partners.GetContacts("C1", 3));
                Assert.Equal("GetContacts", host.LastCall.Operation);
                Assert.Equal(new object[] { "C1", 3 }, CallArguments.Args(host.LastCall));
                // The dashes in 555-123-4567 are gone on the contact read back, and OptOut stays
                // false.
                Assert.Equal((8L, "5551234567", ContactPreferences.Phone, true, false, true, 412), (contact.Id, contact.MobilePhone, contact.ContactPreference, contact.Active, contact.OptOut, contact.CanOpenWO, contact.MobilePhoneStatus));
            }
        }

        /// <summary>
        /// A formatted number keeps only its digits but displays as written. A leading plus
        /// survives in both forms, text that isn't a number is only trimmed, and empty stays empty.
        /// </summary>
        [Theory]
        [InlineData("(555) 123-4567", "5551234567", "(555) 123-4567")]
        [InlineData("+1 555.123.4567", "+15551234567", "+15551234567")]
        [InlineData(" ann@example.com ", "ann@example.com", "ann@example.com")]
        [InlineData("", "", "")]
        public void ContactInfo_normalises_the_mobile_phone_it_loads(string phone, string stored, string display)
        {
            ContactInfo contact = new ContactInfo();
            // Fields are separated by ¯, with the phone in the fourth position.
            contact.LoadText("8\u00AFAnn\u00AFann@example.com\u00AF" + phone + "\u00AF1\u00AF\u00AF\u00AF1");

            Assert.Equal((stored, display), (contact.MobilePhone, contact.MobilePhoneDisplayText));
            Assert.Equal(ContactPreferences.Email, contact.ContactPreference);
            Assert.True(contact.Active);
            Assert.False(contact.OptOut);
        }
    }
}
