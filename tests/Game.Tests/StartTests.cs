/*
 * Runs the host program in its own process on a fresh persistent folder and checks its output for
 * the startup chain and its effect on local files. The first test runs it twice on one folder, so
 * the second run sees what the first wrote; the second test seeds older settings and downloaded
 * files before its one run.
 */
using System.IO;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Startup steps expected in the host output in this order.
    /// </summary>
    private static readonly string[] Steps =
    {
        "CMainwork.Awake", "CMainwork.Start", "GameData.Init", "CMainwork.LoadFileFinish",
        "CMainwork.InitSDK", "CMainwork.CheckHotfix", "CMainwork.InitGame", "main.lua: main started"
    };

    [Fact]
    public void FirstAndSecondStartRunTheChainToTheEntryScript()
    {
        string dir = TestGame.NewFolder();
        string first = TestGame.RunHost(10, dir);
        int at = 0;
        foreach (string step in Steps)
        {
            // Searching from the previous match enforces the order: a step logged before its
            // predecessor is not found.
            int i = first.IndexOf(step, at);
            Assert.True(i >= 0, step + " missing or out of order:\n" + first);
            at = i;
        }
        // The first start copies files into the persistent folder, shown by WriteFile lines,
        // data_game.txt and the lua folder; the second start writes nothing.
        Assert.Contains("WriteFile: ", first);
        Assert.True(File.Exists(Path.Combine(dir, "data_game.txt")));
        Assert.True(Directory.Exists(Path.Combine(dir, "lua")));

        string second = TestGame.RunHost(10, dir);
        Assert.DoesNotContain("WriteFile: ", second);
        Assert.Contains("main.lua: main started", second);
    }

    [Fact]
    public void BigVersionChangeWipesDownloadsAndAdoptsSourceSettings()
    {
        string dir = TestGame.NewFolder();
        // Local bigVersion 0 against the shipped 1 triggers the wipe; miniVersion 7 exists only
        // locally and should not survive, as the shipped settings replace the file.
        File.WriteAllText(Path.Combine(dir, "data_game.txt"), "{\"bigVersion\":0,\"miniVersion\":7,\"packgeType\":1,\"platformMacro\":5}");
        Directory.CreateDirectory(Path.Combine(dir, "lua", "public"));
        File.WriteAllText(Path.Combine(dir, "lua", "public", "old.lua"), "x");
        Directory.CreateDirectory(Path.Combine(dir, "assets"));
        File.WriteAllText(Path.Combine(dir, "assets", "old.asset"), "{}");

        string output = TestGame.RunHost(10, dir);

        Assert.Contains("local big version: 0, streaming big version: 1", output);
        Assert.False(File.Exists(Path.Combine(dir, "lua", "public", "old.lua")));
        Assert.False(File.Exists(Path.Combine(dir, "assets", "old.asset")));
        string settings = File.ReadAllText(Path.Combine(dir, "data_game.txt"));
        // Spaces are removed before matching, so the check holds whatever JSON spacing is written.
        Assert.Contains("\"bigVersion\":1", settings.Replace(" ", ""));
        Assert.DoesNotContain("\"miniVersion\":7", settings.Replace(" ", ""));
        Assert.Contains("main.lua: main started", output);
    }
}
