/*
 * Each test starts the game, maps the test host to a LocalServer and runs a Lua chunk. It then
 * checks the request lines the server recorded or the game's log. Routes that throw make the
 * server drop the connection, which is how the failing requests are produced.
 */
using System;
using Xunit;

/// <summary>HTTP requests made from Lua: a table as the query, and GetHtml's page reaching HandleEvent.</summary>
public class HttpTests
{
    [Fact]
    public void LuaTableBecomesTheQuery()
    {
        TestGame.Start();
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            TestGame.RunLua("t_http_query", @"
                CHttpWebResponseUtility.HttpGetLua('https://test.server.example/t/get', {uid = 7, name = 'abc'})
                CHttpWebResponseUtility.HttpPostLua('https://test.server.example/t/post', {uid = 8})");
            // No routes are set, so both requests get 404 and only the recorded request lines
            // matter. Lua table order is not fixed, so either query order is accepted.
            TestGame.RunUntil(() => server.Saw("POST /t/post?uid=8") && server.Saw("GET /t/get?"));
            string get = server.Requests.Find(r => r.StartsWith("GET /t/get?"));
            Assert.True(get == "GET /t/get?uid=7&name=abc" || get == "GET /t/get?name=abc&uid=7", get);
        }
    }

    [Fact]
    public void AFailingRequestIsSentAgainAtMostThreeTimes()
    {
        TestGame.Start();
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route("/t/drop", q => throw new InvalidOperationException("dropped"));
            TestGame.RunLua("t_http_retry", "CHttpWebResponseUtility.HttpGet('https://test.server.example/t/drop')");
            // Counts logged sends of the dropped URL under the log's lock. After it reaches 4,
            // frames keep running for another second to show there is no fifth send: the first
            // request plus three resends.
            Func<int> sent = () => { lock (TestGame.Log) { return TestGame.Log.FindAll(l => l.EndsWith("HttpGet: https://test.server.example/t/drop")).Count; } };
            TestGame.RunUntil(() => sent() >= 4);
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            TestGame.RunUntil(() => clock.ElapsedMilliseconds > 1000);
            Assert.Equal(4, sent());
        }
    }

    [Fact]
    public void GetHtmlPageReachesHandleEventAndAFailingPageIsRetriedUpToTheCount()
    {
        TestGame.Start();
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route("/t/page", "page-text").Route("/t/bad", q => throw new InvalidOperationException("dropped"));
            TestGame.RunLua("t_http_html", @"
                CNetMonitor.getInstance():GetHtml('EV_PAGE', 'https://test.server.example/t/page?q=a%20b', 2)
                CNetMonitor.getInstance():GetHtml('EV_BAD', 'https://test.server.example/t/bad', 2)");
            // With a count of 2, the bad page logs two reconnect attempts and then the zero-count
            // line, and never reaches HandleEvent. The good page is fetched exactly once, with %20
            // kept as written.
            TestGame.RunUntil(() => TestGame.Logged("main.lua HandleEvent: EV_PAGE page-text")
                && TestGame.Logged("Http reconnect time is zero. url : https://test.server.example/t/bad"));
            lock (TestGame.Log)
            {
                Assert.Equal(2, TestGame.Log.FindAll(l => l.Contains("reconnecting. url : https://test.server.example/t/bad")).Count);
            }
            Assert.Single(server.Requests.FindAll(r => r == "GET /t/page?q=a%20b"));
            Assert.False(TestGame.Logged("HandleEvent: EV_BAD"));
        }
    }
}
