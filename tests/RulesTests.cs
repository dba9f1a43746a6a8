/*
 * Unit-checks SheepGenerator's scale mapping and pen placement, and SoundManager's lookup by ID,
 * without starting a game. Private fields are set directly through Scenes.With, and the sound test
 * compares the printed log text exactly.
 */
using System.Collections.Generic;
using JalveNix.Extension.AudioManager;
using UnityEngine;
using Xunit;

public class RulesTests : EngineTest
{
    [Fact]
    public void ScaleRemapsTwoToAHundredOntoTheCurve()
    {
        // With a linear curve from 1 to 3, values 2 to 100 map onto the curve's 0 to 1, so 51 is
        // halfway ((51 - 2) / 98 = 0.5) and yields 2.
        var generator = Scenes.With(new GameObject().AddComponent<SheepGenerator>(), "_scaleCurve", AnimationCurve.Linear(0, 1, 1, 3));

        Assert.Equal(1f, generator.GetScaleFromValue(2), 4);
        Assert.Equal(2f, generator.GetScaleFromValue(51), 4);
        Assert.Equal(3f, generator.GetScaleFromValue(100), 4);
    }

    [Fact]
    public void RandomPositionsStayInThePenAndApart()
    {
        // mapSize is the full pen size, so a pen of 6 by 4 limits x to plus or minus 3 and z to
        // plus or minus 2.
        var generator = Scenes.With(new GameObject().AddComponent<SheepGenerator>(), "mapSize", new Vector2(6, 4), "_minRandomDistance", 1.5f);

        List<Vector3> positions = generator.GetRandomPositionsInPen(6);

        Assert.Equal(6, positions.Count);
        for (int i = 0; i < positions.Count; i++)
        {
            Assert.InRange(positions[i].x, -3, 3);
            Assert.InRange(positions[i].z, -2, 2);
            // Every pair is checked, not just neighbours, against the 1.5 minimum spacing.
            for (int j = 0; j < i; j++)
            {
                Assert.True(Vector3.Distance(positions[i], positions[j]) >= 1.5f);
            }
        }
    }

    [Fact]
    public void SoundManagerPlaysAConfiguredIdAndNothingForAnUnknownOne()
    {
        var settings = ScriptableObject.CreateInstance<SoundManagerToolSettings>();
        settings.SoundDatas.Add(new SoundData("Bell", new AudioClip { name = "bell" }, null));
        SoundManager.Initialize(settings);

        // The log shows the clip's name rather than the ID, and the loop flag adds "(loop)".
        SoundManager.PlaySound("Bell", true);
        SoundManager.PlaySound("Bell");
        // An unknown ID only writes a warning and throws nothing.
        SoundManager.PlaySound("Missing");

        Assert.Equal("[sound] bell (loop)\n[sound] bell\nWarning: SoundManager: no sound with the ID Missing\n", Printed.ToString());
    }
}
