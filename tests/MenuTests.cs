/*
 * xUnit tests of the menu, intro and overlay scripts, each object built by hand on Clean's reset:
 * the controls panel, quitting and playing, the stored name, the intro crawl and its load of
 * espace, pausing with Escape, the coin counter and the end screen's reload.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu, the intro crawl, the overlays and the end screen.</summary>
public class MenuTests : Clean
{
    [Fact]
    public void Menu_ShowsAndHidesControls_PlayLoadsIntro_QuitQuits()
    {
        var menu = Obj("Menu").AddComponent<swiitch>();
        menu.controlList = Obj("Controles");
        Engine.Frame(0.1f);
        // Start is expected to hide the controls panel.
        Assert.False(menu.controlList.activeSelf);
        menu.Controls();
        Assert.True(menu.controlList.activeSelf);
        menu.ControlsBack();
        Assert.False(menu.controlList.activeSelf);

        // The stub's Quit only raises Application.quitting, so a handler records the call;
        // removing it keeps the static event clear for later tests.
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        menu.Quit();
        Application.quitting -= quitting;
        Assert.True(quit);

        // Play is expected to leave intro loaded alone.
        menu.Play();
        Assert.Equal(new[] { "intro" }, Scenes());
    }

    [Fact]
    public void NameField_BecomesMyName()
    {
        var menu = Obj("Menu").AddComponent<data>();
        menu.field = menu.gameObject.AddComponent<InputField>();
        menu.field.text = "Alice";
        menu.set();
        Assert.Equal("Alice", data.myName);
        Assert.Equal("Alice", data.MyName);
    }

    [Fact]
    public void Crawl_ShowsTheNameInCapitals_DriftsToZ_LoadsEspacePast44()
    {
        data.myName = "Alice";
        // intro is loaded first so it is the active scene; after one second the crawl is expected
        // to show the name in capitals and sit at z 2.
        SceneManager.LoadScene("intro");
        var texte = Obj("Texte");
        texte.transform.eulerAngles = new Vector3(90, 0, 0);
        var crawl = texte.AddComponent<move>();
        crawl.myText = texte.AddComponent<TextMesh>();
        Engine.Frame(1f);
        Assert.Contains("Pendant ce temps, ALICE un", crawl.myText.text);
        Near(0, 0, 2, texte.transform.position);
        // At 22 s in total only intro is loaded; one more second and the crawl is expected to have
        // loaded espace with pause beside it.
        Engine.Frame(21f);
        Assert.Equal(new[] { "intro" }, Scenes());
        Engine.Frame(1f);
        Assert.Equal(new[] { "espace", "pause" }, Scenes());
    }

    [Fact]
    public void Escape_PausesThenResumes()
    {
        var menu = Obj("Pause").AddComponent<pause>();
        menu.menuA = Obj("A");
        menu.menuB = Obj("B");
        Engine.Frame(0.1f);
        Tap(KeyCode.Escape);
        Assert.True(menu.menuA.activeSelf && menu.menuB.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // A frame with no key leaves the game paused; timeScale 0 also makes that frame's
        // deltaTime 0.
        Engine.Frame(0.1f);
        Assert.True(menu.isPaused);
        Tap(KeyCode.Escape);
        Assert.False(menu.menuA.activeSelf || menu.menuB.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Counter_ShowsCoins_SwapsAtFive()
    {
        var counter = Obj("Compteur").AddComponent<updateNb>();
        counter.myText = counter.gameObject.AddComponent<Text>();
        counter.before = Obj("before");
        counter.after = Obj("after");
        data.coin = 4;
        // Four coins show as 4 with before shown and after hidden; five are expected to swap them.
        Engine.Frame(0.1f);
        Assert.Equal("4", counter.myText.text);
        Assert.True(counter.before.activeSelf);
        Assert.False(counter.after.activeSelf);
        data.coin = 5;
        Engine.Frame(0.1f);
        Assert.False(counter.before.activeSelf);
        Assert.True(counter.after.activeSelf);
    }

    [Fact]
    public void EndScreen_GreetsByName_RelLoadsGgjAlone()
    {
        data.myName = "Alice";
        SceneManager.LoadScene("SampleScene");
        // pause is added beside SampleScene so the check can show rel leaves ggj alone, overlays
        // included.
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        var end = Obj("Texte").AddComponent<name>();
        end.myText = end.gameObject.AddComponent<Text>();
        Engine.Frame(0.1f);
        Assert.Equal("Vas-y rejoue Alice ! (t'es beau aujourd'hui)", end.myText.text);
        end.gameObject.AddComponent<reload>().rel();
        Assert.Equal(new[] { "ggj" }, Scenes());
    }
}
