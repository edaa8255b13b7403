/*
 * Places glow pickups above or below the fog, choosing the class from the event's aboveFog flag,
 * and removes them on contact without granting anything. A spawn with gridX of -1 gets a random
 * clear cell. No item-suitability check is made, so an explicit cell is used as given. Collecting
 * removes the pickup from the current grid before killing it.
 */
using UnityEngine;

    public class GlowPickupHandler : GameEventHandler
    {
        public GlowPickupHandler()
            : base(2)
        {
            typeList.Add(typeof(GlowSpawnEvent));
            typeList.Add(typeof(GlowPickupEvent));
        }

        public virtual void ProcessGameEvent(GlowPickupEvent _event)
        {
            GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
            _event.item.Kill();
        }

        public virtual void ProcessGameEvent(GlowSpawnEvent _event)
        {
            PickupBase _pickup;

            if (_event.aboveFog)
            {
                _pickup = new GlowOverFogPickup();
            }
            else
            {
                _pickup = new GlowUnderFogPickup();
            }

            if (_event.gridX == -1)
            {
                GridPos _pos = _event.parentLevel.GetRandomClearGridPos(RandomType.Random);
                _event.gridX = _pos.x;
                _event.gridY = _pos.y;
            }

            _pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }
