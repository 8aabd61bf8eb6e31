using System;
using System.IO;
using Xamarin.Essentials;
using Xunit;

public class AppTests
{
    public AppTests() => Preferences.Set("switch1", false);

    // The screens that Host prints for the actions.
    static string[] Run(string actions)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(actions));
        Console.SetOut(output);
        Host.Main();
        return output.ToString().Split("\n\n");
    }

    [Fact]
    public void SwitchShowsAndSavesItsState()
    {
        var screens = Run("switch_settings_1");
        Assert.Contains("switch_settings_1: off", screens[0]);
        Assert.Contains("switch_settings_1: on", screens[1]);
        Assert.True(Preferences.Get("switch1", false));
    }
}
