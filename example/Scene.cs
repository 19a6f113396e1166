// Plays the engine and the scene: builds the objects the scripts expect, then steps one frame for each line of input.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using Unity.Netcode;
using UnityEngine;

public class Scene
{
    /// <summary>
    /// Menu and MenuCamera are built by these initializers, before the constructor body runs, so
    /// each first lands in whatever list GameObject.scene held at that moment.
    /// </summary>
    public GameObject Menu = new(), MenuCamera = new(), Camera, RemoteCamera;
    public NetworkUI Network;
    public FPSControl_transform Look, RemoteLook;
    public TMP_Dropdown Dropdown = new();
    public WheelCollider[] Wheels = { new(), new(), new(), new() };

    public static void Main()
    {
        var scene = new Scene();
        Console.WriteLine(scene.Report());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Frame(line));
        }
    }

    public Scene()
    {
        // Replacing the static list drops every object of an earlier Scene, which matters when
        // tests build a new Scene each time; Menu and MenuCamera are put back by hand because
        // their initializers ran before this line.
        GameObject.scene = new() { Menu, MenuCamera };
        new GameObject().AddComponent<NetworkManager>();
        // The NetworkManager above is created first; its constructor makes it
        // NetworkManager.Singleton.
        Network = new GameObject().AddComponent<NetworkUI>();
        Network.ButtonsPanel = Menu;
        Network.Camera_Menu = MenuCamera;
        // The two players differ only in IsLocalPlayer, so the second shows what the scripts do
        // with a copy owned by another player.
        Look = Player(true, out Camera);
        RemoteLook = Player(false, out RemoteCamera);
        var settings = new GameObject().AddComponent<UISettings>();
        Set(settings, "lookscript", Look);
        Set(settings, "dropdown", Dropdown);
        var car = new GameObject().AddComponent<SimpleCarController>();
        car.axleInfos = new()
        {
            new AxleInfo { leftWheel = Wheels[0], rightWheel = Wheels[1], steering = true },
            new AxleInfo { leftWheel = Wheels[2], rightWheel = Wheels[3], motor = true },
        };
        // The car test expects input times these limits: Vertical=0.5 gives 150 torque and
        // Horizontal=-1 gives -30 steering.
        car.maxMotorTorque = 300f;
        car.maxSteeringAngle = 30f;
        // One frame runs each Start before any input, so Report and the tests already see the
        // state the scripts set up.
        GameObject.Frame(0.02f);
    }

    static FPSControl_transform Player(bool local, out GameObject camera)
    {
        var player = new GameObject();
        // IsLocalPlayer is set before any frame, so it is in place when Start runs.
        player.AddComponent<NetworkObject>().IsLocalPlayer = local;
        var look = player.AddComponent<FPSControl_transform>();
        look.Rigidbody = new Rigidbody();
        camera = new GameObject();
        Set(look, "Player", player);
        Set(look, "Camera", camera);
        Set(player.AddComponent<NetworkPlayer>(), "playerCamera", camera);
        return look;
    }

    /// <summary>
    /// GetField looks only for non-public instance fields of the object's own type; a name that is
    /// missing or public leaves it null, and SetValue then throws NullReferenceException.
    /// </summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    public string Frame(string line)
    {
        // Entries are comma-separated and trimmed, with empty ones dropped, so "Vertical=1,
        // Horizontal=1" gives two items; all of them take effect in the one frame run after the
        // loop.
        foreach (var item in line.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
        {
            // With a limit of 2, anything after the first '=' stays in pair[1]; an item without
            // '=' gives one element, so pair[^1] is the whole item and the number parse fails.
            var pair = item.Split('=', 2);
            if (item is "Space" or "Escape")
            {
                // The frame clears Input.keys afterwards, so a held key has to be repeated on
                // every line.
                Input.keys.Add(Enum.Parse<KeyCode>(item));
            }
            else if (item is "Host" or "Join")
            {
                (item == "Host" ? (Action)Network.Host : Network.Join)();
            }
            else if (pair[0] is "Mouse X" or "Mouse Y" or "Vertical" or "Horizontal" && float.TryParse(pair[^1], out var axis))
            {
                // A later entry for the same axis overwrites an earlier one.
                Input.axes[pair[0]] = axis;
            }
            else if (pair[0] == "Quality" && int.TryParse(pair[^1], out var option) && option >= 0 && option < Dropdown.options.Count)
            {
                // Non-numbers and out-of-range choices fall through to skipped.
                Dropdown.value = option;
            }
            else
            {
                // Unknown entries are reported and ignored; the frame still runs.
                Console.WriteLine("skipped: " + item);
            }
        }
        GameObject.Frame(0.02f);
        return Report();
    }

    /// <summary>
    /// Wheels[0] is the front-left wheel on the steering axle and Wheels[2] the rear-left wheel on
    /// the motor axle.
    /// </summary>
    public string Report() =>
        $"player forward {Look.transform.forward} camera forward {Camera.transform.forward} velocity {Look.Rigidbody.velocity} " +
        $"cursor {Cursor.lockState} quality {QualitySettings.names[QualitySettings.GetQualityLevel()]} menu {(Menu.activeSelf ? "shown" : "hidden")} " +
        $"remote camera {OnOff(RemoteCamera.activeSelf)} remote control {OnOff(RemoteLook.enabled)} steer {Wheels[0].steerAngle} torque {Wheels[2].motorTorque}";

    static string OnOff(bool on) => on ? "on" : "off";
}
