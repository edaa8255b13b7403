 /*
  * Spawns attack pickups on a level and applies them when the player collects one. A spawn event
  * with gridX of -1 is given a random clear cell, and a cell that does not allow items is swapped
  * for a nearby suitable one; the event's coordinates are then overwritten with the final cell.
  * Collecting adds 10 to the player's BonusDamagePercentage, queues an animation and a pickup
  * sound, then kills the item and removes it from the current grid.
  */
 using UnityEngine;

    public class AttackPickupHandler : GameEventHandler
    {
        public AttackPickupHandler()
            : base(3)
        {
            typeList.Add(typeof(AttackSpawnEvent));
            typeList.Add(typeof(AttackPickupEvent));
        }

        public virtual void ProcessGameEvent(AttackPickupEvent _event)
        {
            GameManager.player.BonusDamagePercentage += 10;
            // The animation is anchored on the pickup's own cell, read from the item before it is
            // removed below.
            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
            EventManager.AddEvent(new AudioPickupEvent(0));
            
            _event.item.Kill();
            GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
        }

        public virtual void ProcessGameEvent(AttackSpawnEvent _event)
        {
            AttackPickup _pickup = new AttackPickup();

            if (_event.gridX == -1)
            {
                GridPos _pos = _event.parentLevel.GetRandomClearGridPos(RandomType.AttackPickupPlacement);
                _event.gridX = _pos.x;
                _event.gridY = _pos.y;
            }

            GridPos _spawnPos = new GridPos(_event.gridX, _event.gridY);
            if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
            {
                // The relocation search starts from the requested cell, so the pickup lands near
                // where it was asked for.
                _spawnPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY), RandomType.AttackPickupPlacement);
            }

            _event.gridX = _spawnPos.x;
            _event.gridY = _spawnPos.y;

            _pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }
