/*
 * Runs the game twice in separate isolated processes that share one folder, each time against a
 * fresh local log server. The first start expects start-up step requests, a stored step value and
 * Lua error posts capped at DB.HTTP_COUNT_MAX. The second start, reading what the first one
 * stored, expects no step request at all, so the two runs must go in this order.
 */
using System.IO;
using Xunit;

/// <summary>Start-up step points and Lua errors posted to the log server.</summary>
public class ReportTests
{
    /// <summary>
    /// A new server per start; each start disposes its own at the end of its using block.
    /// </summary>
    private static LocalServer Server()
    {
        return new LocalServer().Map("test.server.example");
    }

    private static void Settings()
    {
        // Only the first start writes the settings file; the second start reads the same
        // persistent folder.
        Directory.CreateDirectory(TestGame.Persistent);
        File.WriteAllText(Path.Combine(TestGame.Persistent, "data_game.txt"),
            "{\"bigVersion\":1,\"miniVersion\":0,\"packgeType\":1,\"platformMacro\":13,\"debug_log_https\":true}");
    }

    [Fact]
    public void StepsAreSentOncePerDeviceAndLuaErrorsArePostedWithinTheLimit()
    {
        string dir = TestGame.NewFolder();
        // Both starts get the same folder, so the second one sees the values the first one stored.
        TestGame.Isolated(typeof(ReportTests), nameof(FirstStart), dir);
        TestGame.Isolated(typeof(ReportTests), nameof(SecondStart), dir);
    }

    private static void FirstStart()
    {
        Settings();
        using (LocalServer server = Server())
        {
            CLuaManager lua = TestGame.Start();
            string id = PhoneInfo.Instance.GetDeviceID();
            TestGame.RunUntil(() => server.Saw("step=40"));
            // Step 40 is awaited first, so by now step 10 must already have been requested.
            Assert.True(server.Saw("GET /cq/logClient/step?device_id=" + id + "&chid=&step=10&tid="));
            // The step is kept locally under the device id plus "_step_40", which the second
            // start's empty-request check depends on.
            Assert.Equal("40", GameData.getInstance().GetLocalValue(id + "_step_40"));

            TestGame.RunLua("t_report", "function T_fail() error('report-me') end return true");
            // Two calls more than the cap, so any post beyond the limit would be counted below.
            for (int i = 0; i < DB.HTTP_COUNT_MAX + 2; i++)
            {
                lua.callFunction("T_fail");
            }
            TestGame.RunUntil(() => server.Requests.FindAll(r => r.StartsWith("POST /cq/logClient/?tag=lua%20errorReport&msg=")).Count == DB.HTTP_COUNT_MAX);
            // Extra frames let any late post arrive before the exact count is checked.
            TestGame.Frames(30);
            // All tagged posts are counted, not only Lua error posts, so no other tagged post may
            // appear.
            Assert.Equal(DB.HTTP_COUNT_MAX, server.Requests.FindAll(r => r.StartsWith("POST /cq/logClient/?tag=")).Count);
            Assert.True(server.Saw("report-me"));
        }
    }

    private static void SecondStart()
    {
        using (LocalServer server = Server())
        {
            TestGame.Start();
            // Thirty frames with no step request, because the first start already stored its step.
            TestGame.Frames(30);
            Assert.False(server.Saw("/cq/logClient/step"));
        }
    }
}
