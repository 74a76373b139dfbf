/*
 * Runs the hot update end to end. Each test writes a version file and patch zips into the folder
 * that World's HTTP server publishes, starts AppStart, and runs frames with RunUntil until the
 * update finishes, fails or shows its button. Assertions then read the persistent data folder
 * through Persisted, the loading label and button of the UpdateView singleton, the captured
 * console Log and the recorded Calls. The served apkVersion and assetVersion lines pick the path:
 * a higher asset version leads to a zip patch, while a higher apk version on Android leads to a
 * client download on click.
 */
using System;
using System.IO;
using Assets.Plugins;
using com.game.manager;
using com.game.module;
using com.game.start;
using UnityEngine;
using Xunit;

/// <summary>
/// The hot update, started through AppStart as the program does, against the update server stand-in.
/// </summary>
public class UpdateTests : World
{
    /// <summary>
    /// The matching patch is served as Android/1_0_1/v100_v101.zip, which shows the naming: the new
    /// version's folder has underscores, and the file joins both versions without dots.
    /// </summary>
    private const string NewerAssets = "apkVersion:1.0.0\nassetVersion:1.0.1\n";
    private const string ApkUrl = "http://cdnres.game.example/Android/game.apk";

    private static string Word(string key)
    {
        // Assertions compare against the same localized words that the view shows, not against
        // fixed strings.
        return LanguageManager.GetWord("UpdateView." + key);
    }

    private static string Persisted(string name)
    {
        string file = Path.Combine(Persistent, name);
        // Null when the file is missing, so tests can assert that a file was deleted or never
        // written.
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    private static bool ButtonShown()
    {
        // False both before UpdateView has created its button and while the button is hidden.
        return UpdateView.Instance.button != null && UpdateView.Instance.button.activeSelf;
    }

    private static void Click()
    {
        // Invokes the button's OnClick handler directly rather than going through input.
        UpdateView.Instance.button.GetComponent<Button>().OnClick();
    }

    [Fact]
    public void ANewerAssetVersionIsPatchedBeforeTheGameStarts()
    {
        byte[] patch = Zip("UI/patched.txt", "patched");
        Serve("Android/Version/Version.assetbundle", NewerAssets);
        Serve("Android/1_0_1/v100_v101.zip", patch);
        // The code bundle in persistent data lets the start go on to load MainAssembly after the
        // update, which the first RunUntil waits for.
        Program.WriteCodeBundle(Persistent);
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.MainAssembly != null; }));
        Assert.True(AppStart.UpdateFinished);
        Assert.Equal("patched", Persisted("UI/patched.txt"));
        // The downloaded zip is expected to be removed after unpacking, and the served version
        // file to be stored in persistent data.
        Assert.Null(Persisted("v100_v101.zip"));
        Assert.Equal(NewerAssets, Persisted("Version.assetbundle"));
        Assert.Contains("[version] " + Word("Version") + "1.0.1", Log);
        Assert.Contains("[loading] " + Word("IsDownloading"), Log);
        // The size line starts at 0.0 and shows the patch length in kilobytes to one decimal; a
        // 200-byte zip would read 0.0/0.2KB.
        Assert.Contains("[size] " + Word("Size") + "0.0/" + (patch.Length / 1024f).ToString("0.0") + "KB", Log);

        // A second start against the same files finds nothing newer and finishes with an empty
        // loading label.
        Host.Reset();
        AppStart.UpdateFinished = false;
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Equal(string.Empty, UpdateView.Instance.labelLoading.text);
    }

    [Fact]
    public void APartialPatchOnDiskIsResumedWithARange()
    {
        byte[] patch = Zip("UI/patched.txt", "resumed");
        // Half of the real zip is stored as the partial file, and the first half of the served
        // copy is zeroed. The text only unpacks correctly if the bytes on disk are kept and just
        // the rest is fetched with a range request; for a 200-byte zip, bytes 0 to 99 come from
        // disk and 100 to 199 from the server.
        int half = patch.Length / 2;
        byte[] onDisk = new byte[half];
        Array.Copy(patch, onDisk, half);
        File.WriteAllBytes(Path.Combine(Persistent, "v100_v101.zip"), onDisk);
        Array.Clear(patch, 0, half);
        Serve("Android/Version/Version.assetbundle", NewerAssets);
        Serve("Android/1_0_1/v100_v101.zip", patch);
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Equal("resumed", Persisted("UI/patched.txt"));
    }

    [Fact]
    public void ACompletePatchOnDiskIsNotFetchedAgainAndOverwritesOldFiles()
    {
        byte[] patch = Zip("UI/patched.txt", "new");
        File.WriteAllBytes(Path.Combine(Persistent, "v100_v101.zip"), patch);
        Directory.CreateDirectory(Path.Combine(Persistent, "UI"));
        File.WriteAllText(Path.Combine(Persistent, "UI/patched.txt"), "old");
        Serve("Android/Version/Version.assetbundle", NewerAssets);
        // The served copy is zero bytes of the same length, so the right text proves that the
        // full-length zip on disk was used without downloading and replaced the old file.
        Serve("Android/1_0_1/v100_v101.zip", new byte[patch.Length]);
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Equal("new", Persisted("UI/patched.txt"));
    }

    [Fact]
    public void AFailedDownloadOrUnpackEndsOnTheFailureWord()
    {
        Serve("Android/Version/Version.assetbundle", NewerAssets);
        // The first pass serves no patch, so the download fails; the second serves text that is
        // not a zip, so unpacking fails. Neither may leave the version file or the zip behind.
        foreach (string patch in new string[] { null, "not a zip" })
        {
            if (patch != null)
            {
                Serve("Android/1_0_1/v100_v101.zip", patch);
            }
            Host.Reset();
            // Nulling the label makes the wait see only text set by this start, not text left from
            // the previous pass.
            UpdateView.Instance.labelLoading = null;
            StartApp();
            Assert.True(RunUntil(delegate { return UpdateView.Instance.labelLoading != null && UpdateView.Instance.labelLoading.text == Word("UpdateFail"); }));
            Assert.False(AppStart.UpdateFinished);
            Assert.Null(Persisted("Version.assetbundle"));
            Assert.Null(Persisted("v100_v101.zip"));
        }

        Host.Reset();
        Application.platform = RuntimePlatform.Android;
        // A client download whose apk is not served must also end on UpdateFail without any
        // installApk call.
        Serve("Android/Version/Version.assetbundle", "apkVersion:1.0.1\nassetVersion:1.0.0\napkUrl:" + ApkUrl + "\napkName:game.apk\n");
        StartApp();
        Assert.True(RunUntil(ButtonShown));
        Click();
        Assert.True(RunUntil(delegate { return UpdateView.Instance.labelLoading.text == Word("UpdateFail"); }));
        Assert.DoesNotContain("installApk(" + Application.persistentDataPath + "/game.apk)", Calls);
    }

    [Fact]
    public void AnUnreachableServerStillStartsTheGame()
    {
        // No version file is served, yet the game is still expected to load MainAssembly, with the
        // ServerFail word left on the label.
        Program.WriteCodeBundle(Persistent);
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.MainAssembly != null; }));
        Assert.Equal(Word("ServerFail"), UpdateView.Instance.labelLoading.text);
    }

    [Fact]
    public void OnACarrierNetworkTheDownloadWaitsForTheClick()
    {
        // On a carrier network the patch waits for the click: twenty frames pass without the zip
        // appearing or the update finishing.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Serve("Android/Version/Version.assetbundle", NewerAssets);
        Serve("Android/1_0_1/v100_v101.zip", Zip("UI/patched.txt", "carried"));
        StartApp();
        Assert.True(RunUntil(ButtonShown));
        Assert.Equal(Word("WiFiTip"), UpdateView.Instance.labelLoading.text);
        Assert.False(RunUntil(delegate { return AppStart.UpdateFinished || Persisted("v100_v101.zip") != null; }, 20));

        Click();
        // The click hides the button at once, before the download result is known.
        Assert.False(ButtonShown());
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Equal("carried", Persisted("UI/patched.txt"));
    }

    [Fact]
    public void OnAndroidANewerClientIsDownloadedAndInstalledOnClick()
    {
        Application.platform = RuntimePlatform.Android;
        // A higher apkVersion together with an apkName leads, on click, to a download into
        // persistentDataPath under that name and then an installApk call. The button stays shown
        // with the Install label, and the update is not marked finished.
        Serve("Android/Version/Version.assetbundle", "apkVersion:1.0.1\nassetVersion:1.0.0\napkUrl:" + ApkUrl + "\napkName:game.apk\n");
        Serve("Android/game.apk", "apk");
        StartApp();
        Assert.True(RunUntil(ButtonShown));
        Assert.Equal(Word("NewClient"), UpdateView.Instance.labelLoading.text);

        Click();
        string apk = Application.persistentDataPath + "/game.apk";
        Assert.True(RunUntil(delegate { return Calls.Contains("installApk(" + apk + ")"); }));
        Assert.Equal("apk", Persisted("game.apk"));
        Assert.Equal(Word("Install"), UpdateView.Instance.button.transform.Find("label").GetComponent<UILabel>().text);
        Assert.True(ButtonShown());
        Assert.False(AppStart.UpdateFinished);
    }

    [Fact]
    public void WithoutAClientNameTheClickOpensTheUrl()
    {
        Application.platform = RuntimePlatform.Android;
        // Without apkName, the click opens apkUrl instead of downloading anything.
        Serve("Android/Version/Version.assetbundle", "apkVersion:1.0.1\nassetVersion:1.0.0\napkUrl:" + ApkUrl + "\n");
        StartApp();
        Assert.True(RunUntil(ButtonShown));
        Click();
        Assert.Equal(ApkUrl, Host.OpenedUrl);
    }

    [Fact]
    public void TestAssetUpdateFetchesTheForcedPatchAndQuits()
    {
        // The served versions match, so the normal start finishes without patching.
        // TestAssetUpdate then names 1.0.2, which fetches the patch from the 1_0_2 folder, unpacks
        // it and requests a quit.
        Serve("Android/Version/Version.assetbundle", "apkVersion:1.0.0\nassetVersion:1.0.0\n");
        Serve("Android/1_0_2/v100_v102.zip", Zip("UI/forced.txt", "forced"));
        AppStart app = StartApp();
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Null(Persisted("UI/forced.txt"));

        app.TestAssetUpdate("1.0.2");
        Assert.True(RunUntil(delegate { return Host.QuitRequested; }));
        Assert.Equal("forced", Persisted("UI/forced.txt"));
    }

    [Fact]
    public void NewerStreamingAssetsClearPersistentDataFirst()
    {
        // The persistent version file holds an older asset version, 0.9.0, so the start is
        // expected to wipe the whole persistent folder, this version file included.
        File.WriteAllText(Path.Combine(Persistent, "Version.assetbundle"), "apkVersion:1.0.0\nassetVersion:0.9.0\n");
        Directory.CreateDirectory(Path.Combine(Persistent, "UI"));
        File.WriteAllText(Path.Combine(Persistent, "UI/old.txt"), "old");
        StartApp();
        Assert.True(RunUntil(delegate { return AppStart.UpdateFinished; }));
        Assert.Empty(Directory.GetFileSystemEntries(Persistent));
    }
}
