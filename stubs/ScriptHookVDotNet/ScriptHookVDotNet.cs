// Stand-in for GTA V with ScriptHookVDotNet 2: only the members the scripts call,
// over a small world that the host sets.
using System;
using System.Collections.Generic;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X, Y, Z;
    }
}

namespace GTA
{
    public class Script
    {
        public event EventHandler Tick;

        // The game raises Tick every frame; here the host does.
        public void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }

    public enum Control
    {
        Attack
    }

    public static class Game
    {
        public static int GameTime;
        public static Player Player = new Player();
        public static HashSet<Control> Pressed = new HashSet<Control>();

        public static bool IsControlPressed(int index, Control control)
        {
            // Ignores index, unlike the game.
            return Pressed.Contains(control);
        }
    }

    public static class GameplayCamera
    {
        public static float RelativeHeading;
    }

    public class Player
    {
        public Ped Character = new Ped();
        public Vehicle LastVehicle;
    }

    public class Entity
    {
        public Math.Vector3 Position;

        // An entity here is never deleted.
        public bool Exists()
        {
            // Always true here, unlike the game, where a deleted entity gives false.
            return true;
        }
    }

    public class Ped : Entity
    {
        public Vehicle CurrentVehicle;
    }

    public class Vehicle : Entity
    {
        public float SteeringAngle, Speed;
        public bool LeftIndicatorLightOn, RightIndicatorLightOn;
    }
}

namespace GTA.Native
{
    public enum Hash : ulong
    {
        IS_POINT_ON_ROAD = 0x125BF4ABFC536B09
    }

    public class InputArgument
    {
        public object Value;

        public static implicit operator InputArgument(float value)
        {
            return new InputArgument { Value = value };
        }

        public static implicit operator InputArgument(Entity value)
        {
            return new InputArgument { Value = value };
        }
    }

    public static class Function
    {
        // IS_POINT_ON_ROAD (x, y, z, entity): the road's points have |X| <= 5.
        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            return (T)(object)(System.Math.Abs((float)arguments[0].Value) <= 5);
        }
    }
}
