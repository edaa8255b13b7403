/*
 * Turns enemy deaths into blood pools and handles what happens when the player steps on them. A
 * dying enemy without the Bloodless effect queues an acid spawn if it is Corrosive and a normal
 * blood spawn otherwise, both at its own cell. Under the Sanguine effect, a normal pool is
 * consumed only while the player is below maximum health; this queues a drink event that heals by
 * a share of maximum health. An acid pool is consumed unless the player is immune to corrosion,
 * and it then queues a corrosion attempt.
 */
using UnityEngine;

    public class BloodPickupHandler : GameEventHandler
    {
        public BloodPickupHandler()
        {
            typeList.Add(typeof(EnemyDeathEvent));
            typeList.Add(typeof(AcidBloodSpawnEvent));
            typeList.Add(typeof(AcidBloodPickupEvent));
            typeList.Add(typeof(BloodSpawnEvent));
            typeList.Add(typeof(BloodPickupEvent));
            typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        }

        public virtual void ProcessGameEvent(BloodPickupEvent _event)
        {
            // if the player is affected by Sanguine and is not at max HP, consume the blood pool for a bonus
            if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)) &&
                GameManager.player.Health < GameManager.player.HealthMax)
            {
                EventManager.AddEvent(new PlayerDrinkBloodpoolEvent(GameManager.player));
                EventManager.AddEvent(new AudioPickupEvent(0));

                _event.item.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
            }
            // otherwise, don't pick it up and remain on the tile
        }

        public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
        {
            if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
            {
                SanguineEffect _sanguineEffect = (SanguineEffect)_event.player.Effects.GetEffectInstance(typeof(SanguineEffect));

                // The heal is HealthMax times bloodPercent, truncated to an int: a bloodPercent of
                // 0.25 with 90 max health heals 22, not 22.5.
                EventManager.AddEvent(new PlayerHealthEvent(_event.player, (int)(_event.player.HealthMax * _sanguineEffect.bloodPercent)));
            }
        }

        public virtual void ProcessGameEvent(AcidBloodPickupEvent _event)
        {
            // With corrosion immunity the acid pool is neither removed nor applied, so it stays on
            // its tile.
            if (!GameManager.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
            {
                _event.item.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);

                EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player, null));
            }
        }

        public virtual void ProcessGameEvent(BloodSpawnEvent _event)
        {
            BloodPickup _pickup = new BloodPickup();

            // No free-cell search is made here; the pool goes on exactly the cell carried by the
            // event, which is the dying enemy's position.
            _pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        }

        public virtual void ProcessGameEvent(AcidBloodSpawnEvent _event)
        {
            AcidBloodPickup _pickup = new AcidBloodPickup();

            _pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        }

        public virtual void ProcessGameEvent(EnemyDeathEvent _event)
        {
            // Bloodless is checked first, so a Bloodless enemy that is also Corrosive leaves no
            // pool at all.
            if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
            {
                return;
            }

            if (_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                EventManager.AddEvent(new AcidBloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
            }
            else
            {
                EventManager.AddEvent(new BloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
            }
        }
    }
