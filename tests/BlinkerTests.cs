/*
 * Unit tests that drive both scripts through the stub world. Car puts the player in a new car and
 * resets game time. Each test then sets steering, speed, position, camera heading or held
 * controls, raises Tick and checks both lights with Signals.
 */
using GTA;
using Xunit;

// One class: the stand-in's state is static, so these tests run one after another.
public class BlinkerTests
{
    // The player sits in a car at X, at game time 0.
    static Vehicle Car(float x)
    {
        Game.GameTime = 0;
        Vehicle car = new Vehicle();
        car.Position.X = x;
        // Setting LastVehicle too means the car stays the player's last vehicle in tests that then
        // clear CurrentVehicle.
        Game.Player.Character.CurrentVehicle = Game.Player.LastVehicle = car;
        return car;
    }

    static void Signals(Vehicle car, bool left, bool right)
    {
        Assert.Equal((left, right), (car.LeftIndicatorLightOn, car.RightIndicatorLightOn));
    }

    [Fact]
    public void AutoBlinkersSignalsTheTurnThenStops()
    {
        Vehicle car = Car(0);
        AutoBlinkers script = new AutoBlinkers();
        car.SteeringAngle = 30;
        script.RaiseTick();
        Signals(car, true, false);
        car.SteeringAngle = -30;
        script.RaiseTick();
        Signals(car, false, true);
        car.SteeringAngle = 0;
        // The last signal was at time 0, so the right light still shows at 3000 ms and is off at
        // 3001.
        Game.GameTime = 3000;
        script.RaiseTick();
        Signals(car, false, true);
        Game.GameTime = 3001;
        script.RaiseTick();
        Signals(car, false, false);
    }

    [Fact]
    public void AutoBlinkersPutsHazardsOnTheCarLeftOnTheRoad()
    {
        Vehicle car = Car(0);
        // The stub's road covers |X| <= 5, so the car left at X = 0 stands on it.
        Game.Player.Character.CurrentVehicle = null;
        new AutoBlinkers().RaiseTick();
        Signals(car, true, true);
    }

    /// <summary>
    /// Each row breaks one condition: X = 6 is off the road, an angle of 0.4 counts as straight and
    /// speed 10 is too fast.
    /// </summary>
    [Theory]
    [InlineData(6, 30, 5)]
    [InlineData(0, 0.4f, 5)]
    [InlineData(0, 30, 10)]
    public void AutoBlinkersGivesNoSignalOffTheRoadStraightOrFast(float x, float angle, float speed)
    {
        Vehicle car = Car(x);
        car.SteeringAngle = angle;
        car.Speed = speed;
        new AutoBlinkers().RaiseTick();
        Signals(car, false, false);
    }

    [Fact]
    public void CameraEditionSignalsTowardTheCameraWhileAttackIsHeld()
    {
        Vehicle car = Car(0);
        AutoBlinkersCameraEdition script = new AutoBlinkersCameraEdition();
        Game.Pressed.Add(Control.Attack);
        GameplayCamera.RelativeHeading = 40;
        script.RaiseTick();
        Signals(car, true, false);
        GameplayCamera.RelativeHeading = -40;
        script.RaiseTick();
        Signals(car, false, true);
        // Clearing the static set also keeps Attack from staying held in later tests.
        Game.Pressed.Clear();
        Game.GameTime = 3001;
        script.RaiseTick();
        Signals(car, false, false);
    }

    [Fact]
    public void CameraEditionShowsHazardsOnlyWhileTheCarLeftIsOnTheRoad()
    {
        Vehicle car = Car(0);
        Game.Player.Character.CurrentVehicle = null;
        AutoBlinkersCameraEdition script = new AutoBlinkersCameraEdition();
        script.RaiseTick();
        Signals(car, true, true);
        // At X = 6 the parked car is off the road, so the hazards go off.
        car.Position.X = 6;
        script.RaiseTick();
        Signals(car, false, false);
    }
}
