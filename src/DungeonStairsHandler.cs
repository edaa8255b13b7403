/*
 * Creates linked pairs of stairs and moves the player through them. A spawn event places a stair
 * on its own level and a return stair on the destination grid. If a stair already stands on either
 * cell, that end is first moved to a random suitable cell. Using a stair switches the current grid
 * to the destination and queues a move onto the linked cell. In touch mode, the mouse position is
 * invalidated before the move, and the grid selector and footprints are cleared at the end of the
 * queue.
 */
using UnityEngine;

    public class DungeonStairsHandler : GameEventHandler
    {
        public DungeonStairsHandler()
            : base(0)
        {
            typeList.Add(typeof(DungeonStairsSpawnEvent));
            typeList.Add(typeof(DungeonStairsEvent));
        }

        public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
        {
            foreach (PickupBase _base in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
            {
                // The exact type is compared, so subclasses of DungeonStairsInteraction do not
                // count. Only the first match triggers a relocation, and the new cell is not
                // checked again.
                if (_base.GetType() == typeof(DungeonStairsInteraction))
                {
                    GridPos _pos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY), RandomType.StairPlacement);
                    _event.gridX = _pos.x;
                    _event.gridY = _pos.y;
                    break;
                }
            }

            // The destination end gets the same check; its new position is written back into the
            // event's destinationPosition before either stair is built.
            foreach (PickupBase _base in _event.destinationGrid.GetPickupList(_event.destinationPosition.x, _event.destinationPosition.y))
            {
                if (_base.GetType() == typeof(DungeonStairsInteraction))
                {
                    GridPos _pos = _event.destinationGrid.FindRandomSuitableItemPos(_event.destinationPosition, RandomType.StairPlacement);
                    _event.destinationPosition.x = _pos.x;
                    _event.destinationPosition.y = _pos.y;
                    break;
                }
            }

            DungeonStairsInteraction _stairs = new DungeonStairsInteraction(_event.parentLevel, _event.destinationGrid, _event.destinationPosition);
            DungeonStairsInteraction _reverse;
            // Across two levels the return stair uses the StairsUp graphic. On the same level it
            // keeps the default graphic. Either way it points back to this level's cell, relocated
            // if that was needed.
            if (_event.destinationGrid != _event.parentLevel)
            {
                _reverse = new DungeonStairsInteraction(_event.destinationGrid, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), CustomTileGraphic.StairsUp);
            }
            else
            {
                _reverse = new DungeonStairsInteraction(_event.destinationGrid, _event.parentLevel, new GridPos(_event.gridX, _event.gridY));
            }

            _stairs.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
            // isSecret is set only on the forward stair, after it has been placed; the return
            // stair is never marked secret.
            _stairs.isSecret = _event.isSecret;
            _reverse.PlaceInGrid(_event.destinationGrid, _event.destinationPosition.x, _event.destinationPosition.y);
        }

        public virtual void ProcessGameEvent(DungeonStairsEvent _event)
        {
            if (Controls.TouchMode)
            {
                GameManager.interfaceManager.MakeMousePositionInvalid();
            }

            GameManager.gridManager.SetCurrentGrid(_event.stairs.destination);

            MoveEvent _moveEvent = new MoveEvent(_event.stairs.destPos.x, _event.stairs.destPos.y, true);
            // If the player's current cell already equals the target, source X is shifted one to
            // the left so the move's source and target differ.
            if (_moveEvent.sourceXGridPos == _moveEvent.xGridPos && _moveEvent.sourceYGridPos == _moveEvent.yGridPos)
            {
                _moveEvent.sourceXGridPos--;
            }
            EventManager.AddEvent(_moveEvent);

            if (Controls.TouchMode)
            {
                // These are queued at the end so they run after the move and anything the move
                // queues.
                EventManager.AddEventAtEndOfQueue(new UIClearGridSelectorEvent());
                EventManager.AddEventAtEndOfQueue(new HideFootprintsEvent());
            }
        }
    }
