// Does the host's part, as ScriptHookVDotNet does in GTA V: creates the script named
// by the first argument, then raises its Tick as typed commands drive one car.
using System;
using GTA;
using GTA.Math;

// Reads one command per line and changes the stub world's car, player, camera or held controls. It
// then raises the script's Tick once and prints the game time with both indicator lights. Any
// first argument other than AutoBlinkers selects the camera edition.
Script script = args[0] == "AutoBlinkers" ? new AutoBlinkers() : new AutoBlinkersCameraEdition();
Vehicle car = new Vehicle();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] w = line.Split(' ');
    try
    {
        switch (w[0])
        {
            // Sets LastVehicle as well, so after exit the car is still the player's last vehicle.
            case "enter": Game.Player.Character.CurrentVehicle = Game.Player.LastVehicle = car; break;
            case "exit": Game.Player.Character.CurrentVehicle = null; break;
            case "steer": car.SteeringAngle = float.Parse(w[1]); break;
            case "speed": car.Speed = float.Parse(w[1]); break;
            case "at": car.Position = new Vector3 { X = float.Parse(w[1]), Y = float.Parse(w[2]) }; break;
            case "camera": GameplayCamera.RelativeHeading = float.Parse(w[1]); break;
            case "attack" when w[1] == "on": Game.Pressed.Add(Control.Attack); break;
            case "attack" when w[1] == "off": Game.Pressed.Remove(Control.Attack); break;
            case "wait":
                // Time moves in whole 100 ms steps with a Tick each: wait 250 gives two steps (200
                // ms), then the tick after the switch.
                for (int steps = int.Parse(w[1]) / 100; steps > 0; steps--)
                {
                    Game.GameTime += 100;
                    script.RaiseTick();
                }
                break;
            default:
                throw new FormatException();
        }
    }
    catch (Exception)
    {
        // A missing word, a bad number or an unknown command lands here, and continue skips the
        // extra tick and the status line.
        Console.WriteLine("unknown command: " + line);
        continue;
    }
    script.RaiseTick();
    Console.WriteLine($"{Game.GameTime} ms: left {(car.LeftIndicatorLightOn ? "on" : "off")}, right {(car.RightIndicatorLightOn ? "on" : "off")}");
}
