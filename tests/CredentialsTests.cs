/*
 * Covers credential lookups over ServiceHostStandIn and the credential records' own serialization.
 * The first test sends calls through CredentialProvider and JDAPICredentialProvider and checks the
 * service, operation, arguments and parsed reply. The second writes each record with ToString and
 * reads it back with FillFromXml or CredentialInfo.ToJDCredential. The third writes JDOAuthData to
 * a byte buffer, reads it back, then zeroes one byte and reads it again.
 */
using System;
using Xunit;
using Zenlanix.Fleet.Services.Credentials;
using Zenlanix.Fleet.Services.Credentials.JDAPI;
using Zenlanix.Service.Credential.Common;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class CredentialsTests
    {
        [Fact]
        public void Credential_and_John_Deere_calls_travel_to_their_services()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetAPICredentialDefs", new[] { new APICredentialDef { ID = 4, ApiName = "Geotab", HasApiKey = true, ApiKey = "k1", IsEnabled = true } });
                CredentialProvider credentials = new CredentialProvider(new[] { host.Address });
                APICredentialDef def = Assert.Single(credentials.GetAPICredentialDefs("C1"));
                Assert.Equal(typeof(ICredentialProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetAPICredentialDefs", host.LastCall.Operation);
                Assert.Equal("C1", host.LastCall.Argument<string>(0));
                // HasPassword was never set in the reply, so it reads back false while the fields
                // that were set keep their values.
                Assert.Equal((4, "Geotab", true, false, "k1", true), (def.ID, def.ApiName, def.HasApiKey, def.HasPassword, def.ApiKey, def.IsEnabled));

                credentials.UpdateAEMPCredential("CO1", new AEMPInfo());
                Assert.Equal("UpdateAEMPCredential", host.LastCall.Operation);
                // The update call returns nothing to check, so the test only confirms that the
                // AEMPInfo arrives non-null as argument 1 after the company id.
                Assert.NotNull(host.LastCall.Argument<AEMPInfo>(1));

                host.SetAnswer("GetOrganizations", new[] { new JDOrganizationInfo { Id = "42", Name = "Acme", OrgType = "customer", Member = true } });
                // The John Deere provider uses its own service interface, so the recorded Service
                // changes from ICredentialProvider to IJDAPICredentialProvider.
                JDOrganizationInfo org = Assert.Single(new JDAPICredentialProvider(new[] { host.Address }).GetOrganizations("C1", "T7"));
                Assert.Equal(typeof(IJDAPICredentialProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetOrganizations", host.LastCall.Operation);
                Assert.Equal(new object[] { "C1", "T7" }, CallArguments.Args(host.LastCall));
                Assert.Equal(("42", "Acme", "customer", true), (org.Id, org.Name, org.OrgType, org.Member));
            }
        }

        [Fact]
        public void Credential_records_read_back_their_own_xml()
        {
            // Enabled is set to false in each record so a default value cannot pass for a
            // read-back one, and the password "p<&>" holds characters that XML must escape.
            AEMPCredential aemp = new AEMPCredential { Enabled = false, UserName = "u", Password = "p<&>", UrlKey = "k", OrgnizationID = "o", ManufactureID = "m" };
            AEMPCredential aemp2 = new AEMPCredential();
            aemp2.FillFromXml(aemp.ToString());
            Assert.Equal((false, "u", "p<&>", "k", "o", "m"), (aemp2.Enabled, aemp2.UserName, aemp2.Password, aemp2.UrlKey, aemp2.OrgnizationID, aemp2.ManufactureID));

            CalAmpCredential calamp = new CalAmpCredential { Enabled = false, ApplicationKey = "app", UserName = "cu", Password = "cp" };
            CalAmpCredential calamp2 = new CalAmpCredential();
            calamp2.FillFromXml(calamp.ToString());
            Assert.Equal((false, "app", "cu", "cp"), (calamp2.Enabled, calamp2.ApplicationKey, calamp2.UserName, calamp2.Password));

            // The warranty login writes no base fields, so Enabled keeps its default.
            JDWarrantyCredential warranty = new JDWarrantyCredential { Enabled = false, UserName = "wu", Password = "wp", DealerAccount = "D1" };
            JDWarrantyCredential warranty2 = new JDWarrantyCredential();
            warranty2.FillFromXml(warranty.ToString());
            Assert.DoesNotContain("Enabled", warranty.ToString());
            // The empty Enabled default reads back true here, while the login fields set on
            // warranty are all restored.
            Assert.Equal((true, "wu", "wp", "D1"), (warranty2.Enabled, warranty2.UserName, warranty2.Password, warranty2.DealerAccount));

            JDCredential jd = new JDCredential { Enabled = false, Credential = new JDOAuthData { Token = "t", TokenSecret = "s", UserName = "jd" } };
            jd.Credential.Links["files"] = "https://jd.example/files";
            // The JD record's XML is stored as text in CredentialInfo.Credential, the way
            // ToJDCredential expects to find it.
            CredentialInfo stored = new CredentialInfo { ID = "9", CompanyID = "CO1", CredentialType = "JD", Credential = jd.ToString() };
            JDCredential jd2 = CredentialInfo.ToJDCredential(stored);
            // ID and CompanyID come from the CredentialInfo wrapper, not the XML, while Enabled
            // false comes from the stored XML.
            Assert.Equal(("9", "CO1", false), (jd2.ID, jd2.CompanyID, jd2.Enabled));
            // The link saved under the key "files" reads back through UriOfFiles.
            Assert.Equal(("t", "s", "jd", "https://jd.example/files"), (jd2.Credential.Token, jd2.Credential.TokenSecret, jd2.Credential.UserName, jd2.Credential.UriOfFiles));

            JDCredential nooauth = new JDCredential();
            nooauth.FillFromXml(new JDCredential().ToString());
            // A JDCredential written without OAuth data reads back with a null Credential rather
            // than an empty one.
            Assert.Null(nooauth.Credential);
        }

        [Fact]
        public void JDOAuthData_buffer_round_trips_and_version_0_stops_after_the_links()
        {
            // Every field is filled so that a wrong order in ToArray or FillFromBuffer shows up as
            // a swapped value.
            JDOAuthData data = new JDOAuthData
            {
                AuthorityUrl = "https://auth", ConsumerKey = "ck", ConsumerSecret = "cs", Verifier = "v", RequestToken = "rt", RequestSecret = "rs",
                Token = "t", TokenSecret = "ts", AuthorizeRequestTokenUri = "https://authorize", UserName = "jd",
                ExpirationDateUtc = new DateTime(2025, 3, 4, 5, 6, 7, 890),
            };
            // The keys differ in case ("Files", "orgs"), and later lookups use other casings.
            data.Links["Files"] = "https://files";
            data.Links["orgs"] = "https://orgs";
            byte[] buffer = data.ToArray();

            JDOAuthData copy = new JDOAuthData();
            copy.FillFromBuffer(buffer);
            Assert.Equal(("https://auth", "ck", "cs", "v", "rt", "rs", "t", "ts", "https://authorize"),
                (copy.AuthorityUrl, copy.ConsumerKey, copy.ConsumerSecret, copy.Verifier, copy.RequestToken, copy.RequestSecret, copy.Token, copy.TokenSecret, copy.AuthorizeRequestTokenUri));
            // The expiry is compared by Ticks, so milliseconds must survive the buffer, and
            // UriOfFiles finds the link stored under "Files".
            Assert.Equal(("jd", data.ExpirationDateUtc.Ticks, "https://files", 2), (copy.UserName, copy.ExpirationDateUtc.Ticks, copy.UriOfFiles, copy.Links.Count));

            // Byte 1 is zeroed, which per the test name marks the buffer as version 0.
            buffer[1] = 0;
            JDOAuthData old = new JDOAuthData();
            old.FillFromBuffer(buffer);
            // Version 0 reads the fields up to and including the links, so Token and Links come
            // back and the link lookup "ORGS" finds "orgs" regardless of case, while UserName,
            // written after the links, is left as an empty string.
            Assert.Equal(("t", "https://orgs", string.Empty), (old.Token, old.Links["ORGS"], old.UserName));
        }
    }
}
