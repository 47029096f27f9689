/*
 * Runs the generated service clients against the back end, hosted in the same process. Each test
 * starts the hosts at a fixed local address, makes blocking calls, and stops the hosts in a
 * finally block so they close even when an assertion fails. One test checks the seeded users, the
 * greeting, a division result and the server time. The other checks that server exceptions come
 * back as faults whose messages carry the exception detail.
 */
using System;
using System.Linq;
using System.ServiceModel;
using TaskClient4.SystemService;
using TaskClient4.UserService;
using Xunit;

namespace Tests
{
    public class ServiceClientTests
    {
        // The clients' endpoints in app.config point at this address.
        private const string BaseAddress = "http://localhost:8732/";

        private static void WithBackEnd(Action calls)
        {
            var backEnd = new BackEnd.Program(BaseAddress);
            backEnd.Start();
            try
            {
                calls();
            }
            finally
            {
                backEnd.Stop();
            }
        }

        [Fact]
        public void Clients_ReadUsersGreetingNumberAndTime()
        {
            WithBackEnd(() =>
            {
                var users = new UserServiceClient().GetAll();
                Assert.Equal(new[] { "Tom", "Jerry", "Lucy" }, users.Select(u => u.Name));
                Assert.All(users, u => Assert.False(string.IsNullOrEmpty(u.Id)));

                var system = new SystemServiceClient();
                Assert.Equal("Hi, Tom!", system.SayHiTo("Tom"));
                // GetNum answers 100 divided by its argument, so 100 / 5 = 20.
                Assert.Equal(20m, system.GetNum(5));
                Assert.InRange(system.GetSerivceTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            });
        }

        [Fact]
        public void Clients_ReceiveTheServerFailureAsAFault()
        {
            WithBackEnd(() =>
            {
                var system = new SystemServiceClient();
                Assert.Contains("name", Assert.ThrowsAny<FaultException>(() => system.SayHiTo(null)).Message);
                // GetNum(0) divides 100 by zero on the server, and the fault message carries that
                // exception's text.
                Assert.Contains("divide by zero", Assert.ThrowsAny<FaultException>(() => system.GetNum(0)).Message);
            });
        }
    }
}
