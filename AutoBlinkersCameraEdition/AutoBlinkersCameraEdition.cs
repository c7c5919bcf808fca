/*
 * Each tick, while the player is in a vehicle, holding the attack control lights the indicator on
 * the side the gameplay camera faces, and both indicators go off once the interval has passed
 * since the last press. Outside a vehicle, the last vehicle shows both indicators while its
 * position is on a road, and neither otherwise.
 */
using System;
using GTA;
using GTA.Native;
using GTA.Math;

public class AutoBlinkersCameraEdition : Script
{
    private string ScriptName = "AutoBlinkers";
    private string ScriptVer = "1.0";
    
    /// <summary>
    /// Game time of the last press or reset, measured in milliseconds like interval.
    /// </summary>
    private int reftime = Game.GameTime;
    private int interval = 3000;

    public AutoBlinkersCameraEdition()
    {
        Tick += OnTick;
    }

    void OnTick(object sender, EventArgs e)
    {
        Vehicle entity = Game.Player.Character.CurrentVehicle;
        //If we are in a vehicle, do Camera Edition
        if (CanWeUse(entity))
        {
            // Rounded to whole degrees, so 0.4 becomes 0 and selects the right indicator.
            float heading = (float)Math.Round(GameplayCamera.RelativeHeading, 0);

            //If the attack control is pressed, signal towards the camera side
            if (Game.IsControlPressed(2, GTA.Control.Attack))
            {
                // Holding the control refreshes this each tick, so the timeout only starts
                // counting after release.
                reftime = Game.GameTime;
                if (heading > 0)
                {
                    entity.RightIndicatorLightOn = false;
                    entity.LeftIndicatorLightOn = true;
                }
                else
                {
                    entity.RightIndicatorLightOn = true;
                    entity.LeftIndicatorLightOn = false;
                }
            }
            //Make them stop after some seconds
            if (Game.GameTime > reftime + interval)
            {
                // Resetting here means the indicators are cleared again every 3000 ms, even with
                // no press.
                reftime = Game.GameTime;
                entity.LeftIndicatorLightOn = false;
                entity.RightIndicatorLightOn = false;
            }
        }
        //Else,check if we're in not-so recent vehicle and do Standard
        else
        {
            entity = Game.Player.LastVehicle;
            //If the last vehicle exists
            if (CanWeUse(entity))
            {
                Vector3 vpos = entity.Position;
                if (Function.Call<bool>(Hash.IS_POINT_ON_ROAD, vpos.X, vpos.Y, vpos.Z, entity))
                {
                    entity.RightIndicatorLightOn = true;
                    entity.LeftIndicatorLightOn = true;
                }
                else
                {
                    entity.RightIndicatorLightOn = false;
                    entity.LeftIndicatorLightOn = false;
                }
            }
        }
    }

    private bool CanWeUse(Entity entity)
    {
        // The null check comes first so Exists is never called on null.
        return entity != null && entity.Exists();
    }
}
