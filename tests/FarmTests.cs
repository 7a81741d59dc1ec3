/*
 * Scene tests for the farm levels: each test loads a level with Level, fetches live components
 * with Get and drives them with Do command strings such as click, enter, exit, stay, hit, key and
 * wait. The tests then assert on active flags, enabled canvases, PlayerPrefs, Time.timeScale and
 * text the commands print. Waits are split just below a threshold and then at it (4.9 then 0.1,
 * 1.9 then 0.1) to pin the moment a timer fires. Several checks lean on the stub types, such as
 * the car speed worked out from the Rigidbody and the Vector3 and Color text formats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 12-36 of shared/JOBS.md: the farm level (scene test).
public class FarmTests : GameTest
{
    [Fact]
    public void LevelSetup()
    {
        // Level numbers count from 1 while the levels and instructions arrays count from 0, so
        // level 6 must leave only index 5 active in each.
        Level(6);
        var m = Get<manage>();
        Assert.Equal(new[] { m.levels[5] }, m.levels.Where(l => l.activeSelf));
        Assert.Equal(new[] { m.instructions[5] }, m.instructions.Where(i => i.activeSelf));
        Assert.False(m.dum[2].activeSelf);
        Assert.True(m.prado3.activeSelf);
        Assert.True(m.stick.enabled);
        // Time is slowed first so the later check proves instremove sets the scale back to 1
        // rather than finding it there already.
        Time.timeScale = 0.5f;
        Do("click manage.instremove");
        Assert.DoesNotContain(m.instructions, i => i.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BoardAVehicle()
    {
        Level(2);
        var person = Get<person_controler>();
        Do("enter person_controler RIDE");
        Assert.True(person.ride.activeSelf);
        Do("exit person_controler RIDE");
        Assert.False(person.ride.activeSelf);
        // Boarding through rid1 switches the person off, turns truck, rcccam2 and rcccan on and
        // disables stick.
        Do("click person_controler.rid1");
        Assert.False(person.gameObject.activeSelf);
        Assert.True(person.truck.activeSelf && person.rcccam2.activeSelf && person.rcccan.enabled);
        Assert.False(person.stick.enabled);
        Assert.True(person.arrow1.activeSelf && person.l8.activeSelf);
    }

    [Fact]
    public void LevelTimerAndFailure()
    {
        Level(2);
        var game = Get<GamePoint>();
        Do("wait 10");
        Assert.Equal("01:49", game.timing.text);
        // Loading the interstitial first lets the failure path show it; Assert.Single requires
        // exactly one "show interstitial" line across both commands.
        admob.Admob.Instance().loadInterstitial();
        var printed = Do("hit GamePoint TrafficCar", "enter GamePoint gameend");
        Assert.True(game.EndCanvas.enabled);
        Assert.True(game.tryBtn.activeSelf && game.imageFailed.activeSelf);
        Assert.False(game.nextBtn.activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Single(printed.Split('\n'), l => l.Contains("show interstitial"));

        // reward12 closes the failure screen, and the clock then reads 02:30.
        Do("click GamePoint.reward12");
        Assert.False(game.EndCanvas.enabled);
        Assert.Equal("02:30", game.timing.text);
    }

    [Fact]
    public void ObjectivesAndWin()
    {
        Level(5);
        var game = Get<GamePoint>();
        Do("stay GamePoint animal");
        Assert.True(game.animals.activeSelf);
        Assert.False(game.animals2.activeSelf);
        // After the drop and five seconds the win screen is up and LevelNumber holds 6, the level
        // after the one just won.
        var printed = Do("stay GamePoint animaldrop", "wait 5");
        Assert.True(game.lvl5cam.activeSelf);
        Assert.True(game.EndCanvas.enabled && game.imageComplete.activeSelf && game.nextBtn.activeSelf);
        Assert.Equal(6, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Contains("StartApp: show ad", printed);
        // Another 210 seconds pass on the won level; the win screen must stay and the failed image
        // must not appear.
        Do("wait 210");
        Assert.True(game.imageComplete.activeSelf && game.nextBtn.activeSelf);
        Assert.False(game.imageFailed.activeSelf);

        // Staying in the stack trigger after a boost shows badMoveTxt without switching lvl8 on;
        // the text hides again after 2 seconds.
        Do("click management.Boost", "stay GamePoint stack");
        Assert.True(game.badMoveTxt.activeSelf);
        Assert.False(game.lvl8.activeSelf);
        Do("wait 2");
        Assert.False(game.badMoveTxt.activeSelf);
    }

    [Fact]
    public void GamePointAttachAndPickUps()
    {
        Level(1);
        var game = Get<GamePoint>();
        Do("enter GamePoint hartub");
        Assert.True(game.attchbtn.activeSelf);
        Do("exit GamePoint hartub");
        Assert.False(game.attchbtn.activeSelf);
        Do("click GamePoint.hartub12", "click GamePoint.trally12", "enter GamePoint on");
        Assert.True(game.part1.activeSelf && game.harvesteroff.activeSelf && game.part2.activeSelf && game.harverteron.activeSelf);
        // The target is looked up while still active and held, since entering it switches it off.
        var target = GameObject.FindWithTag("aim");
        Do("enter GamePoint aim");
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void AttachImplements()
    {
        Level(6);
        var tractor = Get<attach>();
        Do("enter attach watermachine");
        Assert.True(tractor.attchbtn4.activeSelf);
        Do("exit attach watermachine");
        Assert.False(tractor.attchbtn4.activeSelf);
        Do("enter attach seed");
        Assert.True(tractor.attchbtn3.activeSelf);
        Do("click attach.seed12");
        Assert.True(tractor.part4.activeSelf);
        Assert.False(tractor.part44.activeSelf || tractor.part444.activeSelf || tractor.attchbtn3.activeSelf);
        Assert.False(tractor.gameObject.activeSelf);
    }

    [Fact]
    public void Harvest()
    {
        Level(1);
        var harvest = Get<lvl9>();
        // Two entries and two exits of weat: the blade animator runs while inside, and the static
        // win flag is set once both are left, when the animator stops.
        Do("enter lvl9 weat", "enter lvl9 weat", "click blademove_script.bladeover");
        Assert.True(Get<blademove_script>().GetComponent<Animator>().enabled);
        Do("exit lvl9 weat", "exit lvl9 weat");
        Assert.True(lvl9.win);
        Assert.False(Get<blademove_script>().GetComponent<Animator>().enabled);
        Assert.True(harvest.cube.activeSelf && harvest.intruction9.activeSelf);
        Assert.False(harvest.btn.activeSelf);
        // After the win the truck is held by FreezePosition and released one second later.
        var truck = Get<GamePoint>().GetComponent<Rigidbody>();
        Assert.Equal(RigidbodyConstraints.FreezePosition, truck.constraints);
        Do("wait 1");
        Assert.Equal(RigidbodyConstraints.None, truck.constraints);
        Do("click lvl9.ins");
        Assert.False(harvest.intruction9.activeSelf);
    }

    [Fact]
    public void Sowing()
    {
        Level(4);
        Do("click seedma.bladeover");
        Assert.True(Get<seedma>().GetComponent<Animator>().enabled);
        // Eighty-five entries of weat complete level 4, which opens the end canvas and stores 5 as
        // the next LevelNumber.
        Repeat("enter seedin weat", 85);
        Assert.True(seedin.win);
        Assert.True(Get<GamePoint>().EndCanvas.enabled);
        Assert.Equal(5, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void Ploughing()
    {
        Level(3);
        var plough = Get<hall12>();
        // Staying in halloff after bladeover starts drag and the animator; leaving stops both, and
        // staying again without a new click leaves the animator off.
        Do("click hall12.bladeover", "stay halloff Player");
        Assert.True(plough.drag.activeSelf && plough.GetComponent<Animator>().enabled);
        Do("exit halloff Player");
        Assert.False(plough.drag.activeSelf || plough.GetComponent<Animator>().enabled);
        Do("stay halloff Player");
        Assert.False(plough.GetComponent<Animator>().enabled);

        // The 3 in Get and the #3 in the commands address the same trailre, so the trail checked
        // is the one clicked.
        var trail = Get<trailre>(3).GetComponent<TrailRenderer>();
        Do("click trailre#3.trailstart");
        Assert.Equal((0.2f, 0.2f), (trail.startWidth, trail.endWidth));
        Do("click trailre#3.trailend");
        Assert.Equal(0f, trail.startWidth);

        // Road_mat turns on between 0.4 and 0.5 seconds after entering hall.
        Do("enter hall Player", "wait 0.4");
        Assert.False(Get<hall>().Road_mat.activeSelf);
        Do("wait 0.1");
        Assert.True(Get<hall>().Road_mat.activeSelf);
    }

    [Fact]
    public void WateringAndSpraying()
    {
        Level(6);
        var tile = Get<spritecolor>();
        var white = tile.GetComponent<SpriteRenderer>().color;
        Do("exit spritecolor Player");
        Assert.Equal(white, tile.GetComponent<SpriteRenderer>().color);
        Do("click chemical#2.btnwater");
        Assert.True(tile.b.waterfal.activeSelf);
        // Two exits after watering reach the final colour; Color32 divides each byte by 255,
        // giving (0, 1, about 0.294, 1), and the cast makes both sides Color.
        Do("exit spritecolor Player", "exit spritecolor Player");
        Assert.Equal((Color)new Color32(0, 255, 75, 255), tile.GetComponent<SpriteRenderer>().color);
        Assert.Equal(0.75f, tile.wheat.position.y);
        Do("click chemicalmachine1.btnwater");
        Assert.True(Get<chemicalmachine1>().chemical.activeSelf && Get<chemicalmachine1>().chemical1);
    }

    [Fact]
    public void ProgressSlider()
    {
        Level(2);
        var slider = Get<sliderscript>().mainSlider;
        // Entries leave the slider at 0; only exits move it, to 0.5 after five and 1 after nine.
        Repeat("enter wheatcutter weat", 9);
        Assert.Equal(0f, slider.value);
        Repeat("exit wheatcutter weat", 5);
        Assert.Equal(0.5f, slider.value);
        Repeat("exit wheatcutter weat", 4);
        Assert.Equal(1f, slider.value);
    }

    [Fact]
    public void PauseMenu()
    {
        Level(3);
        var pause = Get<PauseSetting>();
        var clock = Get<GamePoint>().timing;
        // The StartApp line may come from the pause click or the escape key, so both outputs are
        // searched together.
        var printed = Do("click PauseSetting.pause");
        Assert.True(pause.pauseCanvas.enabled);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Contains("StartApp", printed + Do("key escape"));
        Assert.True(pause.QuitCanvas.enabled);
        var held = clock.text;
        // While paused, five seconds must leave the clock text unchanged.
        Do("wait 5");
        Assert.Equal(held, clock.text);
        Do("click PauseSetting.NoBtn");
        Assert.False(pause.QuitCanvas.enabled);
        Do("click PauseSetting.Resume");
        Assert.False(pause.pauseCanvas.enabled);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));

        Do("click PauseSetting.Restart");
        Assert.Equal(2, Scene);
        // Restart reloads scene 2, so Get finds a new PauseSetting instance.
        Assert.NotSame(pause, Get<PauseSetting>());
        Do("wait 0.02", "click PauseSetting.YesBtn");
        Assert.Equal(1, Scene);
        Level(3);
        Do("click PauseSetting.MainMenu");
        Assert.Equal(0, Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("DestroyBackground"));
    }

    [Fact]
    public void SteeringMode()
    {
        Level(2);
        var settings = RCC_Settings.Instance;
        Do("click controls12.tilt");
        Assert.Equal((true, false), (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
        Do("click controls12.buttons");
        Assert.Equal((false, false), (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
        // From the buttons state, sterring cycles wheel, buttons, tilt and wheel again, so four
        // clicks show three states that wrap.
        var cycle = new[] { (false, true), (false, false), (true, false), (false, true) };
        foreach (var expected in cycle)
        {
            Do("click controls12.sterring");
            Assert.Equal(expected, (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
        }
    }

    [Fact]
    public void Boost()
    {
        Level(2);
        var car = Get<management>();
        Do("click management.Boost");
        Assert.True(car.BoostShow.activeSelf);
        // The stub controller's speed is the velocity magnitude times 3.6: 50 m/s along z gives
        // 180 km/h, checked to three decimals.
        Assert.Equal(new Vector3(0, 0, 50), car.GetComponent<Rigidbody>().velocity);
        Assert.Equal(180f, car.GetComponent<RCC_CarControllerV3>().speed, 3);
        // The timer stub fires once elapsed is within 1e-6 of the interval, so frame times summing
        // a hair short of 5 still switch BoostShow off at 5.0.
        Do("wait 4.9");
        Assert.True(car.BoostShow.activeSelf);
        Do("wait 0.1");
        Assert.False(car.BoostShow.activeSelf);
    }

    [Fact]
    public void Nitro()
    {
        Level(2);
        var nos = GameObject.FindWithTag("nos").GetComponent<ParticleSystem>();
        Do("click nosPlayScreen.Offfunc");
        Assert.False(nos.enableEmission);
        Do("click nosPlayScreen.Onfunc");
        Assert.True(nos.enableEmission);
        var body = Get<GamePoint>().GetComponent<Rigidbody>();
        // The test freezes the body itself so that hitting NosOff visibly releases it.
        body.constraints = RigidbodyConstraints.FreezePosition;
        Do("hit NosOff Player");
        Assert.Equal(0.01f, Get<NosOff>().sld.value);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
    }

    [Fact]
    public void NavigationArrows()
    {
        Level(2);
        var arrow = Get<aim>();
        arrow.CubeArrow.SetActive(true);
        // eulerAngles reports 0..360, so aim2 reads 270 rather than -90; each y is checked to two
        // decimals.
        Assert.Equal(0f, arrow.transform.rotation.eulerAngles.y, 2);
        Assert.Equal(270f, Get<aim2>().transform.rotation.eulerAngles.y, 2);
        Do("enter GamePoint aim1");
        Assert.Equal(90f, arrow.transform.rotation.eulerAngles.y, 2);
        Do("enter GamePoint aim");
        Assert.Equal(180f, arrow.transform.rotation.eulerAngles.y, 2);
        Assert.True(arrow.CubeArrow.activeSelf);
        Do("enter GamePoint aim");
        Assert.False(arrow.CubeArrow.activeSelf);
    }

    [Fact]
    public void ContextButtons()
    {
        Level(7);
        var buttons = Get<buttononoff>();
        Do("enter buttononoff Player");
        // btn is tested through Unity's object-to-bool conversion, so it only has to exist.
        Assert.True(buttons.btn4.activeSelf && buttons.btn);
        Assert.False(buttons.btn1.activeSelf);
        var all = Get<btnoffsc>().btns;
        foreach (var b in all) b.SetActive(true);
        // With all switched on, btnsoff hides five buttons and leaves the one at index 5 on.
        Do("click btnoffsc.btnsoff");
        Assert.Equal(5, all.Count(b => !b.activeSelf));
        Assert.True(all[5].activeSelf);
    }

    [Fact]
    public void SackDropFailure()
    {
        Level(8);
        Do("exit stackdrop sack", "wait 1.9");
        Assert.False(Get<GamePoint>().EndCanvas.enabled);
        Do("wait 0.1");
        Assert.True(Get<GamePoint>().EndCanvas.enabled && Get<GamePoint>().imageFailed.activeSelf);
    }

    [Fact]
    public void FlickeringLights()
    {
        Level(2);
        var blue = Get<BlueLightFlicker>().GetComponent<Light>();
        var red = Get<RedLightFlicker>().GetComponent<Light>();
        // Ten samples 0.08 s apart must all differ for each light.
        var seen = Enumerable.Range(0, 10).Select(_ => { Do("wait 0.08"); return (blue.intensity, red.intensity); }).ToList();
        Assert.Equal(10, seen.Select(s => s.Item1).Distinct().Count());
        Assert.Equal(10, seen.Select(s => s.Item2).Distinct().Count());
        // By 0.8 + 4.2 = 5 seconds BlueLightFlicker is gone, so blue keeps its last intensity
        // while red still changes.
        Do("wait 4.2");
        Assert.Null(Get<BlueLightFlicker>());
        var last = blue.intensity;
        Do("wait 1");
        Assert.Equal(last, blue.intensity);
        Assert.NotEqual(red.intensity, seen.Last().Item2);
    }

    [Fact]
    public void WaterSurfaceScroll()
    {
        Level(2);
        var surface = Get<RealisticWater>().GetComponent<Renderer>().material;
        var bottom = Get<RealisticWater_Bottom>().GetComponent<Renderer>().material;
        var before = surface.GetTextureOffset("_MainTex").x;
        Do("wait 2");
        // Two seconds move the main offset by 0.01, 0.005 per second; the bottom's bump y follows
        // at 1.4 times the surface x.
        Assert.Equal(0.01f, surface.GetTextureOffset("_MainTex").x - before, 3);
        Assert.Equal(surface.GetTextureOffset("_MainTex").x * 1.4f, bottom.GetTextureOffset("_BumpMap").y, 4);
        Assert.Equal(2f, bottom.GetTextureScale("_MainTex").x);
    }

    [Fact]
    public void SpinningObject()
    {
        Level(2);
        var spin = Get<Rotation>().transform;
        var before = spin.rotation.eulerAngles.y;
        Do("wait 0.18");
        // 0.18 seconds add 5 degrees of yaw, about 27.8 degrees per second.
        Assert.Equal(before + 5f, spin.rotation.eulerAngles.y, 2);
    }

    [Fact]
    public void ResetScene()
    {
        Level(2);
        var before = Get<GamePoint>();
        Do("key r");
        Assert.Equal(2, Scene);
        // The old GamePoint converts to false as a destroyed Unity object after key r reloads
        // scene 2.
        Assert.False(before);
        Assert.NotNull(Get<GamePoint>());
    }

    [Fact]
    public void BrakeZoneGizmos()
    {
        Level(2);
        var printed = Do("click RCC_AIBrakeZonesContainer.OnDrawGizmos");
        // Expected text follows the stub formats, which drop trailing zeros, as in 0.25 and (5, 0,
        // 40).
        Assert.Contains("centre (5, 0, 40) size (10, 2, 6) colour RGBA(1, 0, 0, 0.25)", printed);
        Assert.Contains("centre (-30, 0, 80) size (20, 2, 12) colour RGBA(1, 0, 0, 0.25)", printed);
    }

    [Fact]
    public void WalkAndIdle()
    {
        Level(2);
        var animator = Get<movescript>().GetComponent<Animator>();
        Do("click movescript.walk");
        Assert.True(animator.GetBool("move"));
        Do("click movescript.idle");
        Assert.False(animator.GetBool("move"));
    }
}
