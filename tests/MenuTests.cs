using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashLoadsTheMainMenuAfterOneSecond()
    {
        EngineHost.Reset();
        EngineHost.Output = TextWriter.Null;
        EngineHost.RegisterScene("Splash", () => new GameObject("Splash", typeof(Splash)));
        EngineHost.RegisterScene("MainMenu", () => { });
        EngineHost.LoadScene("Splash");
        EngineHost.Run(0.95f);
        Assert.Equal("Splash", EngineHost.CurrentScene);
        EngineHost.Run(0.1f);
        Assert.Equal("MainMenu", EngineHost.CurrentScene);
    }
}
