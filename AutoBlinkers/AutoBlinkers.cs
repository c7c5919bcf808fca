using System;
using GTA;
using GTA.Native;
using GTA.Math;

public class AutoBlinkers : Script
{
    string ScriptName = "AutoBlinkers";
    string ScriptVer = "1.0";

    int reftime = Game.GameTime;
    int interval = 3000;

    public AutoBlinkers()
    {
        Tick += OnTick; //attach OnTick directly to the Tick event.
    }

    private void OnTick(object sender, EventArgs e)
    {
        Vehicle veh = Game.Player.Character.CurrentVehicle;

        // If In Vehicle
        //-----------------------------------------------------------
        if (CanWeUse(veh))
        {
            // Rounding to whole degrees treats angles under 0.5 as straight, so small wheel jitter
            // does not switch the indicators on.
            float steerangle = (float)Math.Round(veh.SteeringAngle, 0); // 0 for no turning, > 0 for left, < 0 for right.
            Vector3 vpos = veh.Position;


            // If On Road and turning
            if (Function.Call<bool>(Hash.IS_POINT_ON_ROAD, vpos.X, vpos.Y, vpos.Z, veh) && steerangle != 0 && veh.Speed > -1 && veh.Speed < 10) //Check if the vehicle is on road, if the vehicle is turning left or right and if vehicle's speed is below 10.
            {
                // Reset on every turning tick, so the lights stay on until 3000 ms after the wheel
                // was last turned.
                reftime = Game.GameTime;

                if (steerangle > 0)
                {
                    veh.RightIndicatorLightOn = false;
                    veh.LeftIndicatorLightOn = true;

                }

                else
                {
                    veh.RightIndicatorLightOn = true;
                    veh.LeftIndicatorLightOn = false;
                }

            }

            

            // Auto Handler
            if (Game.GameTime > reftime + interval) //run for a small time
            {
                // With no turn refreshing reftime, this clears both indicators once per interval
                // rather than on every tick.
                reftime = Game.GameTime;

                veh.LeftIndicatorLightOn = false;
                veh.RightIndicatorLightOn = false;
            }
        }
        // End

        

        // If Not in Vehicle (Out of Car)
        //-----------------------------------------------------------
        else
        {
            // Both indicators on together act as hazard lights for the vehicle left on the road.
            veh = Game.Player.LastVehicle;

            // Check if the last vehicle is on road (hazard lights)
            if (CanWeUse(veh))
            {
                Vector3 vpos = veh.Position;

                if (Function.Call<bool>(Hash.IS_POINT_ON_ROAD, vpos.X, vpos.Y, vpos.Z, veh))
                {
                    veh.RightIndicatorLightOn = true;
                    veh.LeftIndicatorLightOn = true;
                }
            }
            // End

        }
        //End
        
        

    }

    /// <summary>
    /// CurrentVehicle is null on foot, and a vehicle may no longer exist.
    /// </summary>
    private bool CanWeUse(Entity entity)
    {
        return entity != null && entity.Exists();
    }


}
