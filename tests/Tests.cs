/*
 * Each test starts the stub ABN service on a fresh loopback port and points the proxy at it. It
 * then calls checkABN in its blocking, event-based or Begin/End form with one sample order. xUnit
 * builds a new instance for each test, so every test has its own listener, which Dispose closes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WebService;
using Xunit;

public class Tests : IDisposable {
    readonly HttpListener service;
    readonly ABNServiceProxyService proxy = new ABNServiceProxyService();

    public Tests() {
        // HttpListener prefixes must end in a slash, while the proxy gets the same path without
        // it.
        string url = "http://127.0.0.1:" + FreePort() + "/Abn/services/ABNServiceProxy";
        service = AbnService.Program.Start(url + "/");
        proxy.Url = url;
    }

    public void Dispose() {
        service.Close();
    }

    /// <summary>
    /// Binding port 0 makes the OS pick an unused loopback port, which is read back and then
    /// released so the service can take it.
    /// </summary>
    static int FreePort() {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }

    // 80053 is covered by E11.9; 85025 is not, so it needs an ABN.
    static AbnRequestType Order() {
        return new AbnRequestType { accountNumber = "A1", patientName = "Jane Doe", testCodes = new[] { "80053", "85025" }, diagCodes = new[] { "E11.9", "11X" } };
    }

    [Fact]
    public void CheckABNAnswersWhetherAnOrderNeedsAnABN() {
        AbnResponseType answer = proxy.checkABN(Order(), true, true, 1);
        Assert.True(answer.isABNRequired);
        AbnTest test = Assert.Single(answer.abnTests);
        Assert.Equal("85025", test.testCode);
        Assert.Equal(30, Assert.Single(test.medNecCpts).price);
        Assert.Equal(test.testPrice, answer.estCost);
        Assert.Equal(new[] { "11X" }, answer.invalidDiagnosisCodes);
        Assert.Contains("Jane Doe", System.Text.Encoding.UTF8.GetString(answer.abnContents));
        Assert.Equal("text/plain", answer.contentType);
    }

    [Fact]
    public void CheckABNAsyncHandsTheAnswerOrTheErrorToTheHandler() {
        checkABNCompletedEventArgs completed = null;
        var done = new ManualResetEventSlim();
        proxy.checkABNCompleted += (sender, e) => { completed = e; done.Set(); };
        object userState = new object();
        proxy.checkABNAsync(Order(), false, true, 1, userState);
        Assert.True(done.Wait(30000));
        Assert.Same(userState, completed.UserState);
        Assert.Equal(30, completed.Result.estCost);

        // The same handler and event are reused, so the event must be reset for the second Wait to
        // see only the second completion.
        done.Reset();
        // Nothing listens on a newly freed port, so this call fails and the handler gets an Error
        // instead of a Result.
        proxy.Url = "http://127.0.0.1:" + FreePort() + "/";
        proxy.checkABNAsync(Order(), false, true, 1, userState);
        Assert.True(done.Wait(30000));
        Assert.NotNull(completed.Error);
        Assert.Throws<System.Reflection.TargetInvocationException>(() => completed.Result);
    }

    [Fact]
    public void EndcheckABNReturnsTheAnswerOfBegincheckABN() {
        IAsyncResult call = proxy.BegincheckABN(Order(), false, true, 1, null, null);
        Assert.Equal(30, proxy.EndcheckABN(call).estCost);
    }
}
