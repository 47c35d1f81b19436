/*
 * Checks that StyleProvider.GetMainStyle sends the customer id to IStyleProvider and returns the
 * MainStyle reply from the host.
 */
using Xunit;
using Zenlanix.Fleet.Services.Style;
using Zenlanix.Fleet.Services.Styles;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class StyleTests
    {
        [Fact]
        public void GetMainStyle_travels_to_the_style_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetMainStyle", new MainStyle());
                MainStyle style = new StyleProvider(new[] { host.Address }).GetMainStyle("C001");

                Assert.NotNull(style);
                Assert.Equal(typeof(IStyleProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetMainStyle", host.LastCall.Operation);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
            }
        }
    }
}
