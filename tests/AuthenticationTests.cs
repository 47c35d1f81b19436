/*
 * Runs the authentication clients against ServiceHostStandIn, which records the last service,
 * operation and arguments and answers with whatever SetAnswer registered for an operation name.
 * Each test registers the answer, makes one client call, then checks both the recorded request and
 * the parsed reply. The first two tests pin down operation names and argument positions. The last
 * two fill reply fields with awkward text, punctuation and enum values to check that LoginResult
 * and LoginResult2 come back intact.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class AuthenticationTests
    {
        [Fact]
        public void Browser_Login_travels_as_the_underscored_operation()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // The answer is keyed by operation name, so it must be registered as "_Login";
                // under any other key this call would not get the S1 reply.
                host.SetAnswer("_Login", new LoginResult { SessionID = "S1", AppName = "Fleet" });
                LoginResult result = new AuthenticateClient(new[] { host.Address }).Login("alice", "pw", "Fleet");

                Assert.Equal(typeof(IAuthentication).FullName, host.LastCall.Service);
                Assert.Equal("_Login", host.LastCall.Operation);
                // The client takes three values but sends five: the fourth is the fixed "browser"
                // and the fifth is an empty string.
                Assert.Equal(5, host.LastCall.ArgumentCount);
                Assert.Equal(new[] { "alice", "pw", "Fleet", "browser", "" }, new[]
                {
                    host.LastCall.Argument<string>(0), host.LastCall.Argument<string>(1), host.LastCall.Argument<string>(2),
                    host.LastCall.Argument<string>(3), host.LastCall.Argument<string>(4),
                });
                Assert.Equal("S1", result.SessionID);
                // The reply never set User or TermServices, so both stay null after reading rather
                // than becoming empty objects.
                Assert.Null(result.User);
                Assert.Null(result.TermServices);

                // GetLoginSession is checked in the same way, and a session reply without a user
                // also reads back with a null User.
                host.SetAnswer("GetLoginSession", new LoginSession { SessionID = "S1", AppName = "Fleet" });
                Assert.Null(new AuthenticateClient(new[] { host.Address }).GetLoginSession("S1").User);
            }
        }

        [Fact]
        public void Login_without_device_id_sends_the_client_host_to_Login2()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("Login2", new LoginResult2 { SessionId = "S2", NextStep = LoginSteps.EnterSystem });
                AuthenticationClient2 client = new AuthenticationClient2(new[] { host.Address }) { ClientHost = "10.0.0.5" };
                LoginResult2 result = client.Login("Fleet", "alice", "pw", "mobile");

                Assert.Equal(typeof(IAuthentication2).FullName, host.LastCall.Service);
                Assert.Equal("Login2", host.LastCall.Operation);
                Assert.Equal("Fleet", host.LastCall.Argument<string>(0));
                Assert.Equal("alice", host.LastCall.Argument<string>(1));
                // Argument 2 is not checked here; the fourth Login argument, "mobile", lands at
                // position 3.
                Assert.Equal("mobile", host.LastCall.Argument<string>(3));
                Assert.Equal("10.0.0.5", host.LastCall.Argument<string>(4));
                Assert.Equal("S2", result.SessionId);
                Assert.Equal(LoginSteps.EnterSystem, result.NextStep);
                Assert.Null(result.User);
                Assert.Null(result.TermOfUse);
            }
        }

        [Fact]
        public void LoginResult_travels_as_xml_and_back()
        {
            // Remark holds a comma, angle brackets and a semicolon, so any separator or markup
            // that is not escaped on the way would corrupt it.
            LoginResult sent = new LoginResult
            {
                SessionID = "S3", AppName = "Fleet", ErrorCode = 0, IsTemporaryPassword = true,
                User = new UserInfo
                {
                    UID = "U1", ID = "alice@example.com", Name = "Alice", Remark = "first, <second>; third",
                    Mobile = "+1 (555) 123-4567", HourlyRate = 12.5m, Active = true, UserType = UserTypes.Admin,
                    ContactType = ContactTypes.Driver, PreferredLanguage = "en-US", LoginVerifyType = LoginVerifyTypes.SMS,
                },
                TermServices = new[] { new KeyValuePair<int, string>(3, "Terms, v3; read them") },
            };
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("Login", sent);
                // The call runs inside GermanCulture.Read, so the decimal 12.5m and the enum
                // fields must still read back equal under whatever that helper sets around the
                // call.
                LoginResult got = GermanCulture.Read(() => new UserQueryClient(new[] { host.Address }).Login("alice", "pw", "Fleet", "dev1"));

                Assert.Equal("Login", host.LastCall.Operation);
                Assert.Equal("dev1", host.LastCall.Argument<string>(3));
                Assert.Equal("S3", got.SessionID);
                Assert.Equal("Fleet", got.AppName);
                Assert.True(got.IsTemporaryPassword);
                Assert.Equal(sent.TermServices, got.TermServices);
                Assert.Equal("U1", got.User.UID);
                Assert.Equal("first, <second>; third", got.User.Remark);
                // The mobile number is not kept as sent: "+1 (555) 123-4567" comes back as
                // "+15551234567", with spaces, parentheses and the dash gone and the plus kept.
                Assert.Equal("+15551234567", got.User.Mobile);
                Assert.Equal(12.5m, got.User.HourlyRate);
                Assert.True(got.User.Active);
                // IsUser was never set on sent, yet it reads true after the trip.
                Assert.True(got.User.IsUser);
                Assert.Equal(UserTypes.Admin, got.User.UserType);
                Assert.Equal(ContactTypes.Driver, got.User.ContactType);
                Assert.Equal("en-US", got.User.PreferredLanguage);
                Assert.Equal(LoginVerifyTypes.SMS, got.User.LoginVerifyType);
            }
        }

        [Fact]
        public void LoginResult2_travels_as_text_and_back()
        {
            // ErrorCode 7 and NeedVerifyCode true are set along with a user and terms, so the
            // reply is checked with every field filled, not just on the success path.
            LoginResult2 sent = new LoginResult2
            {
                ErrorCode = 7, ErrorMessage = "verify", Token = "T2", SessionId = "S4",
                NextStep = LoginSteps.OpenTermsForm, NeedVerifyCode = true,
                User = new AccountInfo { UID = "U1", ID = "alice", Name = "Alice", Email = "a@example.com", CompanyID = "C001", CompanyType = "Contractor", LoginVerifyType = LoginVerifyTypes.Email },
                TermOfUse = new Tuple<int, string>(4, "https://example.com/terms?v=4"),
            };
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("LoginByToken", sent);
                // LoginByToken sends the token as argument 0 and the verify code "123456" as
                // argument 1.
                LoginResult2 got = new AuthenticationClient2(new[] { host.Address }).LoginByToken("T1", "123456");

                Assert.Equal("LoginByToken", host.LastCall.Operation);
                Assert.Equal("123456", host.LastCall.Argument<string>(1));
                // Equal ToString output on both sides shows the text form is stable across a write
                // and read, before the fields are checked one by one.
                Assert.Equal(sent.ToString(), got.ToString());
                Assert.Equal(7, got.ErrorCode);
                Assert.Equal("verify", got.ErrorMessage);
                Assert.Equal("T2", got.Token);
                Assert.Equal("S4", got.SessionId);
                Assert.Equal(LoginSteps.OpenTermsForm, got.NextStep);
                Assert.True(got.NeedVerifyCode);
                Assert.Equal("a@example.com", got.User.Email);
                Assert.Equal("Contractor", got.User.CompanyType);
                Assert.Equal(LoginVerifyTypes.Email, got.User.LoginVerifyType);
                // The terms tuple holds a URL with "?" and "=", which must survive the text form
                // unchanged.
                Assert.Equal(sent.TermOfUse, got.TermOfUse);
            }
        }
    }
}
