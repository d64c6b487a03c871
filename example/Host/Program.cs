// The example host: does Unity's part of starting the game. It builds the scene objects that
// CCamera finds by name, adds CCamera and CMainwork, and runs frames until Application.Quit or
// the frame count given as the one optional argument.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : -1;
        BuildScene();
        int ran = FrameDriver.Run(frames);
        FrameDriver.Shutdown();
        Console.WriteLine("Host: ran " + ran + " frames");
        return 0;
    }

    /// <summary>The startup scene: UI Root (NGUI's root, UI layer) with its panel containers and UI camera, the main and head
    /// cameras, the light; CCamera and CMainwork sit on the main camera, which survives scene loads.</summary>
    public static void BuildScene()
    {
        GameObject uiRoot = new GameObject("UI Root", typeof(UIRoot));
        uiRoot.layer = LayerMask.NameToLayer("UI");
        GameObject uiCamera = new GameObject("Camera", typeof(Camera), typeof(UICamera));
        uiCamera.layer = uiRoot.layer;
        uiCamera.transform.SetParent(uiRoot.transform, false);
        foreach (string name in new[] { "Container_Game", "Container_Main", "Container_Alert", "Container_Float", "Container_Mask" })
        {
            GameObject container = new GameObject(name, typeof(UIPanel));
            container.layer = uiRoot.layer;
            container.transform.SetParent(uiRoot.transform, false);
        }
        GameObject main = new GameObject("Main Camera", typeof(Camera));
        main.tag = "MainCamera";
        new GameObject("Head Camera", typeof(Camera));
        new GameObject("Directional light");
        main.AddComponent<CCamera>();
        main.AddComponent<CMainwork>();
    }
}
