using System;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.Scripts;
using UnityEngine;
using Xunit;

public class MainSceneTests
{
    [Fact]
    public void RoundEndsOnceOnTheHighscoreScreenWithTheScoreKept()
    {
        Scenes.Open("Main");
        var game = Game.Instance;
        game.Highscore = 300;
        game.CustomerSatisfaction = 0.001f;
        Scenes.One("Customer").GetComponent<Customer>().WantedFries = 5;
        var output = Scenes.Capture();
        Scenes.Do("run 2");
        Assert.Single(Regex.Matches(output.ToString(), "Scene Highscore"));
        Assert.Contains(game.gameObject, Engine.Objects);
        Assert.Equal("Your Highscore: 300", Scenes.Text("YourScore"));
    }

    [Fact]
    public void AxisWalksAndSpaceJumpsOnlyOnGround()
    {
        Scenes.Open("Main");
        var player = Scenes.One("Player");
        Scenes.Do("axis -1", "run 0.2");
        Assert.True(player.transform.position.x < 0);
        Assert.Equal(3, player.GetComponent<Animator>().floats["WalkSpeed"]);
        Assert.True(player.GetComponent<SpriteRenderer>().flipX);

        var fry = Scenes.FriesOnPlate()[0].GetComponent<Rigidbody2D>();
        var body = player.GetComponent<Rigidbody2D>();
        Scenes.Do("axis 0", "space 1", "run 0.1");
        Assert.Equal(0, body.velocity.y);
        Scenes.Do("enter GroundCheck Ground", "run 0.1");
        Assert.True(body.velocity.y > 0);
        Assert.Equal(body.velocity.y, fry.velocity.y);
        var jumped = body.velocity;
        Scenes.Do("exit GroundCheck Ground", "run 0.1");
        Assert.Equal(jumped, body.velocity);
    }

    [Fact]
    public void MouseTiltsThePlateAndWalkingPushesItsFries()
    {
        Scenes.Open("Main");
        var fries = Scenes.FriesOnPlate();
        var plate = Scenes.One("Plate").transform;
        Scenes.Do("mouse 800 300", "axis 1", "run 2");
        Assert.Equal(0.2f, plate.localPosition.x, 2);
        Assert.Equal(Math.Sin(Math.Asin(0.75) / 2), plate.localRotation.z, 2);
        Assert.All(fries, f => Assert.True(f.GetComponent<Rigidbody2D>().velocity.x > 0));
    }

    [Fact]
    public void PlateCarriesFriesAndDropsThemOnExit()
    {
        Scenes.Open("Main");
        Scenes.Do("enter Activator Player", "run 0.1", "exit Activator Player", "enter PlateTrigger Ground", "enter PlateTrigger Fries");
        var plate = Scenes.One("Plate").GetComponent<PlateController>();
        var fries = Host.Find("Fries");
        Assert.All(fries, f => Assert.Same(plate.transform, f.transform.parent));
        Assert.Null(Scenes.One("Ground").transform.parent);
        Scenes.Do("exit PlateTrigger Fries");
        Assert.Empty(plate.onPlateController.GetAllGameObjectsOnPlate());
        Assert.All(fries, f => Assert.Null(f.transform.parent));
    }

    [Fact]
    public void PlayerOnTheActivatorDispensesFriesOfRandomWidth()
    {
        Scenes.Open("Main");
        Scenes.Do("enter Activator Player", "run 1", "exit Activator Player", "run 1");
        var fries = Host.Find("Fries");
        Assert.InRange(fries.Count, 8, 10);
        Assert.All(fries, f => Assert.Same(Scenes.One("FrySpawn").transform, f.transform.parent));
        Assert.All(fries, f => Assert.InRange(f.transform.localScale.x, 0.25f, 0.75f));
        Assert.True(fries.Select(f => f.transform.localScale.x).Distinct().Count() > 1);
        Scenes.Do("enter Activator Fries", "run 1");
        Assert.Equal(fries.Count, Host.Find("Fries").Count);
    }

    [Fact]
    public void CustomerOrdersAndEatsFromThePlateNoMoreThanOrdered()
    {
        Scenes.Open("Main");
        var customer = Scenes.One("Customer").GetComponent<Customer>();
        Scenes.Do("run 10.1");
        var wanted = customer.WantedFries;
        Assert.InRange(wanted, 5, 9);
        var output = Scenes.Capture();
        Scenes.Do("enter Customer Player");
        var fries = Scenes.FriesOnPlate().Count;
        Assert.Equal(0, Game.Instance.Highscore);
        Assert.Equal(wanted, customer.WantedFries);
        Assert.Equal("", output.ToString());

        var satisfaction = Game.Instance.CustomerSatisfaction;
        Scenes.Do("run 0.54");
        Assert.Equal(500, Game.Instance.Highscore);
        Assert.Equal(wanted - 5, customer.WantedFries);
        Assert.Matches("^PlayOneShot Crunch[12]\n$", output.ToString());
        Assert.True(Game.Instance.CustomerSatisfaction > satisfaction);
        Scenes.Do("run 1");
        Assert.Equal(100 * wanted, Game.Instance.Highscore);
        Assert.Equal(fries - wanted, Host.Find("Fries").Count);
        while (customer.WantedFries == 0)
        {
            Scenes.Do("run 0.02");
        }
        Assert.Equal(0, customer.timeWaiting);
    }

    [Fact]
    public void DialogShowsTheOrderOnEnterAndBlinksWhileItWaits()
    {
        Scenes.Open("Main");
        var bubble = Scenes.One("Bubble");
        var indicator = Scenes.One("Indicator").GetComponent<SpriteRenderer>();
        Scenes.Do("enter Customer Player", "run 0.1");
        Assert.True(bubble.activeSelf);
        Assert.False(indicator.gameObject.activeSelf);
        Assert.Equal("I don't need anything at the moment.", Scenes.Text("BubbleText"));
        Assert.Equal(Color.green, indicator.material.color);
        Scenes.Do("exit Customer Player");
        Assert.False(bubble.activeSelf);
        Assert.True(indicator.gameObject.activeSelf);

        Scenes.One("Customer").GetComponent<Customer>().WantedFries = 7;
        Scenes.Do("run 0.5");
        Assert.Equal("Would you please bring me 7 fries.", Scenes.Text("BubbleText"));
        Assert.Equal(Color.red, indicator.material.color);
        Scenes.Do("run 1");
        Assert.Equal(Color.green, indicator.material.color);
    }

    [Fact]
    public void CameraFollowsThePlayerWithinItsBoundsAndEasesTheZoom()
    {
        Scenes.Open("Main");
        var camera = Scenes.One("Camera");
        Scenes.One("Player").transform.position = new Vector3(100, 2, 0);
        Scenes.Do("run 2");
        Assert.Equal(40, camera.transform.position.x, 3);
        Assert.Equal(0, camera.transform.position.y, 3);
        Assert.Equal(10, camera.GetComponent<Camera>().orthographicSize, 3);
    }

    [Fact]
    public void PlaySoundPlaysOnlyClipsOfThatType()
    {
        Scenes.Open("Main");
        var output = Scenes.Capture();
        for (var i = 0; i < 40; i++)
        {
            SoundManager.PlaySound(SoundType.Fork);
        }
        var clips = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Distinct().OrderBy(c => c);
        Assert.Equal(new[] { "PlayOneShot Fork1", "PlayOneShot Fork2" }, clips);
    }
}
