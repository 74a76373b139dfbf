/*
 * Checks that the game's own assembly is found and used in two ways. The first is
 * AppStart.LoadMain reading the code bundle from the persistent folder. The second is
 * DynamicComponentHelper resolving a type by its full name.
 */
using System;
using System.IO;
using System.Reflection;
using Assets.Plugins;
using com.game.start;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's own code, loaded from the code bundle and looked up by name.
/// </summary>
public class GameCodeTests : World
{
    [Fact]
    public void LoadMainAddsTheGamesMainFromTheCodeBundle()
    {
        Program.WriteCodeBundle(Persistent);
        AppStart app = StartApp();
        app.StartCoroutine(app.LoadMain());
        Host.Frame();
        Assert.NotNull(AppStart.MainAssembly);
        Assert.NotNull(app.gameObject.GetComponent(AppStart.MainAssembly.GetType("com.game.Main")));

        // Resets the host and the static MainAssembly so that the second load starts fresh. With
        // the library file deleted, LoadMain must leave MainAssembly null and log the expected
        // error text.
        Host.Reset();
        AppStart.MainAssembly = null;
        File.Delete(Path.Combine(Persistent, AppStart.codeLibFileName));
        app = StartApp();
        app.StartCoroutine(app.LoadMain());
        Host.Frame();
        Assert.Null(AppStart.MainAssembly);
        Assert.Contains("脚本文件加载错误", Log);
    }

    [Fact]
    public void ComponentsOfTheGameCodeAreAddedByName()
    {
        AppStart.MainAssembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll"));
        Type butterfly = AppStart.MainAssembly.GetType("com.game.SkillLogic.ButterflySkill");
        GameObject go = new GameObject("skill");
        Assert.IsType(butterfly, go.AddComponent<DynamicComponentHelper>().AddComponent("com.game.SkillLogic.ButterflySkill"));

        GameObject effect = new GameObject("effect");
        // The final assertion expects ButterflySkillData to bring in the ButterflySkill component
        // by itself within one frame.
        effect.AddComponent<ButterflySkillData>();
        Host.Frame();
        Assert.NotNull(effect.GetComponent(butterfly));
    }
}
