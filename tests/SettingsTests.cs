/*
 * Checks saved settings from a cleared store: DeleteAll empties the in-memory values, so defaults
 * show. The second test reads the prefs file right after the sets without calling Save, so each
 * setter must save at once.
 */
using System.IO;
using jalrato;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void AHintIsSpentForThatLevelsTextAndAddedBack()
    {
        PlayerPrefs.DeleteAll();
        Hints hints = new Hints();
        Assert.True(hints.HasHints);

        // The hint text comes from StreamingAssets/i18n.txt; one hint was left, so spending it
        // leaves none.
        Assert.Equal("Water the plant twice, then give it the poison.", hints.GetHint("level02"));
        Assert.False(hints.HasHints);

        hints.AddHint();
        Assert.Equal(1, PrefsUtils.Instance.HintsLeft);
    }

    [Fact]
    public void SettingsStartAsWrittenAndEverySetIsSaved()
    {
        PlayerPrefs.DeleteAll();
        PrefsUtils prefs = PrefsUtils.Instance;
        Assert.Equal("level02", prefs.CurrentLevel);
        Assert.Equal("level02", prefs.LastUnlocked);
        Assert.Equal(string.Empty, prefs.Language);
        Assert.True(prefs.Sound);

        prefs.CurrentLevel = "level05";
        prefs.LastUnlocked = "level06";
        prefs.HintsLeft = 4;
        prefs.Language = "en";
        prefs.Sound = false;

        Assert.Equal(new[] { "currentLevel\tlevel05", "lastUnlocked\tlevel06", "hintsLeft\t4", "language\ten", "sound\t0" },
            File.ReadAllLines(PlayerPrefs.path));
    }
}
