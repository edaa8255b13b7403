using UnityEngine;

/// <summary>
/// A knock-back blow: the enemy loses the health the attack info worked out and, if it lives, is
/// pushed one tile straight away from the player when that tile is free.
/// </summary>
public class PlayerKnockBackHandler : GameEventHandler
{
    public PlayerKnockBackHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(EnemyKnockBackEvent));
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        PlayerObject player = _event.player;
        int damage = Mathf.Max(_event.attackInfo.enemyHealthStart - _event.attackInfo.enemyHealthEnd, 0);

        if (enemy.ParentLevel == GameManager.gridManager.CurrentGrid)
        {
            Vector3 position = enemy.ParentLevel.transform.position + new Vector3(enemy.GridPosX + 0.5f, enemy.GridPosY + 0.5f, -2f);
            EventManager.AddEvent(new AnimSliceEvent(position, enemy.GetHitRotation(true), enemy.HitDelay, true, false, false));
        }
        enemy.TakeDamage(damage);

        if (!enemy.IsAlive)
            return;

        int dirX = System.Math.Sign(enemy.GridPosX - player.GridPosX);
        int dirY = System.Math.Sign(enemy.GridPosY - player.GridPosY);
        int targetX = enemy.GridPosX + dirX;
        int targetY = enemy.GridPosY + dirY;
        GridLevel level = enemy.ParentLevel;

        if ((dirX != 0 || dirY != 0) && level.InBounds(targetX, targetY) && level.IsPassable(targetX, targetY)
            && !level.IsEnemy(targetX, targetY) && !level.IsPlayer(targetX, targetY) && level.IsRevealed(targetX, targetY))
        {
            enemy.MoveTo(targetX, targetY);
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
