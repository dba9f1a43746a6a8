using System;
using System.Linq;
using JalveNix.Extension.AudioManager;
using QuadaNex.UIToolkit;
using QuadaNex.Useful;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UIElements;
using Xunit;

public class ComponentTests : EngineTest
{
    /// <summary>
    /// LoadScene unloads every loaded scene first, so each call replaces the whole world; the
    /// billboard test's second, camera-less load relies on that.
    /// </summary>
    private static void Load(Action build)
    {
        Engine.AddScene("Test", build);
        SceneManager.LoadScene("Test");
    }

    [Fact]
    public void SceneChangerLoadsEachNamedSceneAndSurvives()
    {
        SceneChenge changer = null;
        Load(() => changer = Scenes.With(new GameObject().AddComponent<SceneChenge>(), "Title", "T", "MainGame", "M", "Clear", "C", "Credit", "R"));
        Engine.Run(1);

        // Each step registers an empty builder for the target name and loads through the changer.
        // It then checks that new objects land in that scene, that Test is gone and that the
        // changer survived the unload.
        foreach ((Action load, string scene) in new (Action, string)[] { (changer._LoadMainGameScene, "M"), (changer._LoadClearScene, "C"), (changer._LoadCreditScene, "R"), (changer._LoadTitleScene, "T") })
        {
            Engine.AddScene(scene, () => { });
            load();
            Assert.Equal(scene, new GameObject().scene.name);
            Assert.Null(SceneManager.GetSceneByName("Test"));
            Assert.True(changer);
        }
    }

    [Fact]
    public void ScreenFaderFadesAndCallsBack()
    {
        ScreenFader fader = null;
        Load(() => fader = Scenes.With(new GameObject().AddComponent<ScreenFader>(), "_image", new GameObject().AddComponent<Image>()));
        Image image = fader._image;
        Assert.Equal(0, image.color.a);

        bool covered = false;
        // After Run(99) the callback is still pending; one more frame, the hundredth, runs it, and
        // alpha is then 1.
        fader.FadeIn(() => covered = true);
        Engine.Run(99);
        Assert.False(covered);
        Engine.Run(1);
        Assert.True(covered);
        Assert.Equal(1, image.color.a);
        fader.FadeOut();
        Engine.Run(100);
        Assert.Equal(0, image.color.a);

        Program.Menu("Test");
        Engine.Run(125);
        Assert.Equal(1, image.color.a);
        Assert.Equal("Interval\n", Printed.ToString());
        Engine.Run(100);
        Assert.Equal(0, image.color.a);
        Assert.Equal("Interval\nComplete\n", Printed.ToString());
    }

    [Fact]
    public void TutorialPanelFadesOutAndStops()
    {
        TutorialButton button = null;
        var group = new GameObject().AddComponent<CanvasGroup>();
        Load(() => button = Scenes.With(new GameObject().AddComponent<TutorialButton>(), "_Tutorial", group));
        Engine.Run(1);

        button.OnButton();
        // The asserted values fit an alpha falling from 1 by 0.02 a frame: 25 frames give 0.5 and
        // 51 give about -0.02. The last check shows it then stays unchanged for 10 more frames.
        Engine.Run(25);
        Assert.Equal(0.5f, group.alpha, 3);
        Engine.Run(26);
        float faded = group.alpha;
        Engine.Run(10);
        Assert.True(faded < 0);
        Assert.Equal(faded, group.alpha);
    }

    [Fact]
    public void BillboardTurnsToTheCameraAndScalesByDistance()
    {
        Transform[] aligners = null;
        Load(() =>
        {
            var camera = new GameObject().AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            camera.transform.rotation = Quaternion.Euler(0, 30, 0);
            // Both aligners sit at the origin, 10 units from the camera; the flipped one is
            // expected to face the camera's forward turned by 180°.
            aligners = new[] { true, false }.Select(flip => Scenes.With(new GameObject().AddComponent<ViewportAligner>(), "_flip", flip, "_scaleByDistanceCoef", 0.1f).transform).ToArray();
            Scenes.With(aligners[1].gameObject.AddComponent<ViewportAligner>(), "_activeUpdate", false);
        });
        Engine.Run(1);

        Assert.Equal((Quaternion.Euler(0, 210, 0) * Vector3.forward).ToString(), aligners[0].forward.ToString());
        Assert.Equal((Quaternion.Euler(0, 30, 0) * Vector3.forward).ToString(), aligners[1].forward.ToString());
        // With the coefficient 0.1 at distance 10, the asserted scale is 1.
        Assert.Equal(1, aligners[0].localScale.x, 4);

        Load(() => aligners = new[] { new GameObject().AddComponent<ViewportAligner>().transform });
        Engine.Run(1);
        Assert.Equal(Vector3.forward.ToString(), aligners[0].forward.ToString());
        Assert.Equal(1, aligners[0].localScale.x);
    }

    [Fact]
    public void DelayedClassTogglesAfterTheDelay()
    {
        var element = new VisualElement();

        // 100 ms is five frames of 0.02 s: after four frames (80 ms) the class is still off, and
        // after the fifth it is on.
        UIHelpers.DelayAddToClassList(element, "animate", 100);
        Engine.Run(4);
        Assert.False(element.ClassListContains("animate"));
        Engine.Run(1);
        Assert.True(element.ClassListContains("animate"));
        // Called with its defaults on an element that already has the class, the class is gone
        // within five frames, since toggling removes a name that is present.
        UIHelpers.DelayAddToClassList(element);
        Engine.Run(5);
        Assert.False(element.ClassListContains("animate"));
    }

    [Fact]
    public void MixerControllerSetsTheMasterVolume()
    {
        var mixer = new AudioMixer();

        Scenes.With(new AudioMixerController(), "m_mixer", mixer).SetMasterVolume(-20);

        Assert.True(mixer.GetFloat(AudioMixerController.FLOAT_MASTER_VOLUME, out float volume));
        Assert.Equal(-20, volume);
    }

    [Fact]
    public void SoundDemoPlaysTheMusicOnceWhenAGoesDown()
    {
        var settings = ScriptableObject.CreateInstance<SoundManagerToolSettings>();
        settings.SoundDatas.Add(new SoundData("AmbientMusic", new AudioClip { name = "music" }, null));
        SoundManager.Initialize(settings);
        Load(() => new GameObject().AddComponent<SoundManagerDemo>());

        // A is held for all 10 frames, yet only one [sound] line may be printed.
        Engine.Run(10, KeyCode.A);

        Assert.Equal(new[] { "[sound] music" }, Sounds());
    }

    [Fact]
    public void CharacterStateKeepsTheAnimatorInStep()
    {
        var character = new GameObject().AddComponent<Character>();
        character.animatorController = character.gameObject.AddComponent<Animator>();

        character.ChangeState(CharacterState.Strike);

        Assert.Equal(CharacterState.Strike, character.state);
        Assert.Equal(2, character.animatorController.GetInteger("state"));
    }
}
