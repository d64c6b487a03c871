using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as the host starts it, shared by the tests of this process: the repository's Assets as
/// dataPath, a fresh persistentDataPath, the host's scene, frames run on demand. Scenarios that need a
/// fresh process (first start, other settings) run the host program itself.
/// </summary>
public static class TestGame
{
    public static readonly string Assets = FindAssets();
    public static readonly string Persistent = Environment.GetEnvironmentVariable("GAME_TEST_PERSISTENT")
        ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    public static readonly List<string> Log = new List<string>();
    private static bool s_started;

    [ModuleInitializer]
    internal static void Init()
    {
        SetEnv();
        Application.logMessageReceived += (text, trace, type) => { lock (Log) { Log.Add(type + ": " + text); } };
    }

    private static void SetEnv()
    {
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Assets);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Persistent);
    }

    private sealed class FreshLoad : AssemblyLoadContext
    {
        private static readonly string[] s_own = { "Game", "Stubs", "Host", "Game.Tests", "KeraLua", "LitJson", "ICSharpCode.SharpZipLib" };

        public FreshLoad() : base("isolated", true)
        {
        }

        protected override Assembly Load(AssemblyName name)
        {
            return Array.IndexOf(s_own, name.Name) >= 0 ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }
    }

    private static string FindAssets()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            string a = Path.Combine(d.FullName, "Assets");
            if (File.Exists(Path.Combine(a, "Resources", "txt", "data_game.txt")))
            {
                return a;
            }
        }
        throw new InvalidOperationException("Assets folder not found");
    }

    /// <summary>Starts the game once (host scene, frames until the Lua entry ran) and returns the Lua manager.</summary>
    public static CLuaManager Start()
    {
        if (!s_started)
        {
            s_started = true;
            Program.BuildScene();
            RunUntil(() => CCamera.getInstance().mainCamera.GetComponent<CUpdatework>() != null);
            Frames(2);
        }
        return CLuaManager.getInstance();
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            FrameDriver.Step();
        }
    }

    /// <summary>Runs frames (about a millisecond apart) until the condition holds; fails after the given seconds.</summary>
    public static void RunUntil(Func<bool> condition, double seconds = 15)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds)
            {
                lock (Log)
                {
                    Xunit.Assert.Fail("condition not met after " + seconds + " s; log:\n" + string.Join("\n", Log.GetRange(Math.Max(0, Log.Count - 30), Math.Min(30, Log.Count))));
                }
            }
            FrameDriver.Step();
            System.Threading.Thread.Sleep(1);
        }
    }

    public static bool Logged(string part)
    {
        lock (Log)
        {
            return Log.Exists(l => l.Contains(part));
        }
    }

    /// <summary>Writes a downloaded Lua module (RC4-encrypted as the game ships them) and requires it.</summary>
    public static object RunLua(string module, string code)
    {
        WriteLua(module, code);
        return CLuaManager.getInstance().m_LuaState.getFunction("require").call(module);
    }

    public static void WriteLua(string module, string code)
    {
        string path = GlobalPath.PATH_LUA + module.Replace(".", "/") + ".lua";
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, RC4Crypto.RC4.DecryptEx(Encoding.UTF8.GetBytes(code), GlobalPath.lua_encry_key));
    }

    /// <summary>Runs the host program in its own process with the given persistent folder and settings.</summary>
    public static string RunHost(int frames, string persistent, params string[] env)
    {
        ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\" " + frames);
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        psi.WorkingDirectory = Path.GetTempPath();
        psi.Environment["UNITY_DATA_PATH"] = Assets;
        psi.Environment["UNITY_PERSISTENT_DATA_PATH"] = persistent;
        for (int i = 0; i + 1 < env.Length; i += 2)
        {
            psi.Environment[env[i]] = env[i + 1];
        }
        using (Process p = Process.Start(psi))
        {
            System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Xunit.Assert.True(p.ExitCode == 0, "host exit code " + p.ExitCode + "\n" + output + err.Result);
            return output + err.Result;
        }
    }

    /// <summary>
    /// Runs a static test method of this assembly in a fresh load of the game (its own statics, its
    /// own persistentDataPath), as a new start of the program would have them.
    /// </summary>
    public static void Isolated(Type type, string method, string persistent = null)
    {
        Environment.SetEnvironmentVariable("GAME_TEST_PERSISTENT", persistent);
        FreshLoad alc = new FreshLoad();
        try
        {
            Assembly tests = alc.LoadFromAssemblyName(new AssemblyName("Game.Tests"));
            Type t = tests.GetType(type.FullName);
            RuntimeHelpers.RunModuleConstructor(t.Module.ModuleHandle);
            t.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
        catch (TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        finally
        {
            alc.Unload();
            Environment.SetEnvironmentVariable("GAME_TEST_PERSISTENT", null);
            SetEnv();
        }
    }

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-run-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }
}
