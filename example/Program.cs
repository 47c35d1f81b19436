using System;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard.Hosting;

// Starts the stand-in host, sets its answer for one operation, and lists a customer's users through the client.
using (ServiceHostStandIn host = new ServiceHostStandIn())
{
    // Replies are keyed by operation name alone, so these two users answer any
    // GetUsersByCustomerID call, whatever its arguments.
    host.SetAnswer("GetUsersByCustomerID", new[]
    {
        new UserInfo { ID = "alice", Name = "Alice Smith", Email = "alice@example.com", Mobile = "555-123-4567" },
        new UserInfo { ID = "bob", Name = "Bob Jones", Email = "bob@example.com" },
    });

    UserQueryClient client = new UserQueryClient(new[] { host.Address });
    UserInfo[] users = client.GetUsersByCustomerID("C001", "");

    Console.WriteLine("Users returned by " + host.Address + ":");
    foreach (UserInfo u in users)
        Console.WriteLine("  {0}  {1}  {2}  {3}", u.ID, u.Name, u.Email, u.MobilePhoneDisplayText);

    ReceivedCall call = host.LastCall;
    Console.WriteLine("Call received: {0}.{1}({2}, \"{3}\")", call.Service, call.Operation, call.Argument<string>(0), call.Argument<string>(1));
}
