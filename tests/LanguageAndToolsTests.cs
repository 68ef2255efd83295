/*
 * Checks, inside a Harness world, that Language answers in the state it is set to, that a ShowFPS
 * object writes a positive "FPS:" label to the harness output, and that both loggers write to that
 * output and to a log file.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Interface language, the FPS label and logging.</summary>
public class LanguageAndToolsTests
{
    [Fact]
    public void TextsComeInTheChosenLanguage()
    {
        using Harness world = new Harness();
        Language.state = Language.State.cn;
        Assert.Equal("时间", Language.GetText("Time"));
        Assert.Equal("光枪校准异常,请重试或选择新设备", Language.GetText("Crosshair Setting Error"));
        // Under cn, "Crosshair" comes back as the key itself.
        Assert.Equal("Crosshair", Language.GetText("Crosshair"));
        Language.state = Language.State.kor;
        // Under kor, "Time" also comes back unchanged.
        Assert.Equal("Time", Language.GetText("Time"));
    }

    [Fact]
    public void FramesPerSecondAreShown()
    {
        using Harness world = new Harness();
        GameObject fps = new GameObject("fps");
        fps.AddComponent<ShowFPS>();
        // Frames run for 1.2 s of real time, about 10 ms apart.
        float end = Time.realtimeSinceStartup + 1.2f;
        while (Time.realtimeSinceStartup < end)
        {
            world.Frames(1);
            Thread.Sleep(10);
        }
        fps.SetActive(false);
        // The last match is the newest label in the output.
        MatchCollection labels = Regex.Matches(world.Output, @"FPS: ([0-9.]+)");
        Assert.True(float.Parse(labels[labels.Count - 1].Groups[1].Value) > 0);
    }

    [Fact]
    public void LogsGoToTheConsoleAndTheFile()
    {
        using Harness world = new Harness();
        TorvovanLogger.Log("hello");
        ConsoleProDebug.LogToFilter("joined", "net");
        Assert.Matches(@"(?m)^\d\d:\d\d:\d\d---hello$", world.Output);
        // The filter entry follows the logged line after a newline.
        Assert.Contains("---joined\nCPAPI:{\"cmd\":\"Filter\" \"ssid\":\"net\"}", world.Output);

        string file = @"D:\\ArcadeNet_Log.txt";
        File.Delete(file);
        TorvovanLogger.LogToFile("one", false, true);
        TorvovanLogger.LogToFile("two", false, false);
        // Both calls land in one file, joined by a newline, with none trailing.
        Assert.Equal("one\ntwo", File.ReadAllText(file));
        File.Delete(file);
    }
}
