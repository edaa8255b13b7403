/*
 * Runs a targeting mode for a compression seal. While this handler stands in for the previous
 * click handler, using an item that is not already stackable makes it stackable, consumes the seal
 * and re-adds the item. The constructor registers the event types, builds the seal's two-emitter
 * particle animation and posts load events for it and its audio. InventoryTryUseItemEvent only
 * posts a ShrinkItemEvent, and this same handler then processes that event, so the shrink happens
 * one event later. Each way out goes through RemoveHandler, which puts oldClickHandler back and
 * clears the cursor animation.
 */
using UnityEngine;

public class CompressionSealClickHandler : ClickHandler
{
    private InventoryItem compressionSeal;

    private InventoryItem mouseOverItem;
    private InventorySlot mouseOverSlot;

    /// <summary>
    /// _oldClickHandler is kept so that RemoveHandler can register it again when the seal mode
    /// ends.
    /// </summary>
    public CompressionSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _compressionSeal)
    {
        oldClickHandler = _oldClickHandler;
        compressionSeal = _compressionSeal;

        mouseOverItem   = null;
        mouseOverSlot   = null;

        // The ProcessGameEvent overloads below that take these types are reached through this
        // list, including ShrinkItemEvent, which this handler posts to itself.
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(ShrinkItemEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
        typeList.Add(typeof(InventoryMouseOverItemEvent));
        typeList.Add(typeof(InventoryMouseExitItemEvent));
        typeList.Add(typeof(InventoryDragReleaseAbortedEvent));
        typeList.Add(typeof(InventoryDragReleaseEvent));

        // A composite animation with a smoke emitter and a sparkle emitter as children, each
        // simulated in world space, is handed to AnimSpellLoadEvent as one unit.
        AnimBase seal = (AnimBase)AnimBase.CreateNew(true);
        AnimParticles part;

        part = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[] {new Color(1, 1, 1, 0),
                                                                                                                        new Color(0.73f, 0.47f, 0.12f, 0.8f),
                                                                                                                        new Color(0.6f, 0.35f, 0.09f, 0.6f),
                                                                                                                        new Color(0.5f, 0.3f, 0.4f, 0.4f),
                                                                                                                        new Color(0, 0, 0, 0),
                                                                                                                       }, false, new Vector3(0, -1.3f, 0),
                                                                                                                                                     new Vector3(1, 1.2f, 0),
                                                                                                                                                     new Vector3(0, -1, 0),
                                                                                                                                                     new Vector3(0.1f, 0.3f, 0), true, ParticleShaderEnum.alpha_blended, true, 20, false);

        part.SimulateInWorldSpace = true;
        seal.AddChildAnim(part);

        part = AnimParticles.CreateNew("textures/particles/sparkleparticle",  0.1f,  0.6f ,
                                            -0.2f,  0.65f, 0.1f,  0.3f , 20, 25, new Color[] { new Color(0.23f,  0.843f,  0.16f, 1   ),
                                                                                               new Color(0.094f, 1,       0,    1   ),
                                                                                               new Color(0.113f, 0.619f,  0.058f, 1  ),
                                                                                               new Color(0.113f, 0.619f,  0.058f, 0.7f),
                                                                                               new Color(0.113f, 0.619f,  0.058f, 0.0f),
                                                                                             }, false, new Vector3(0, -0.2f, 0),
                                                                                                       new Vector3(1.5f, 1.7f, 0),
                                                                                                       new Vector3(0, -1, 0),
                                                                                                       new Vector3(0.1f, 0.3f, 0), true, ParticleShaderEnum.alpha_blended, true, 20);

        part.SimulateInWorldSpace = true;
        seal.AddChildAnim(part);

        EventManager.AddEvent(new AnimSpellLoadEvent(seal));
        EventManager.AddEvent(new AudioSealLoadEvent());
    }

    public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {
        Debug.Log("CompressionSealClickHandler - InventoryMouseOverItemEvent");


    }

    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {
        Debug.Log("CompressionSealClickHandler - InventoryMouseExitItemEvent");
    }

    public virtual void ProcessGameEvent(InventoryDragReleaseAbortedEvent _event)
    {
        Debug.Log("CompressionSealClickHandler - InventoryDragReleaseAbortedEvent");
    }

    public virtual void ProcessGameEvent(InventoryDragReleaseEvent _event)
    {
        Debug.Log("CompressionSealClickHandler - InventoryDragReleaseEvent");
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        // Starting to drag any item cancels the seal rather than targeting that item.
        RemoveHandler();
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        // Only closes panels flagged to close on grid mouse movement; no path is generated while
        // the seal is active.
        InterfaceManager interfaceManager = GameManager.interfaceManager;
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        // A grid click ends the mode only when it finishes an item drag; a plain click leaves the
        // seal waiting for an item.
        if(GameManager.interfaceManager.ItemDragIsHappening)
        {
            RemoveHandler();
        }
    }

    public virtual void ProcessGameEvent(ShrinkItemEvent _event)
    {
        // Runs after InventoryTryUseItemEvent has chosen the target. The item gains the Stackable
        // flag before it is re-added, and the seal itself is removed, so each successful shrink
        // spends one seal.
        _event.shrunkItem.ItemType |= InventoryItemType.Stackable;

        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.compressionSeal));

        EventManager.AddEvent(new InventoryMouseExitItemEvent(mouseOverSlot, mouseOverItem));
        EventManager.AddEvent(new InventoryReAddItemEvent(GameManager.player, _event.shrunkItem));
        EventManager.AddEvent(new AudioSealCastEvent());

        // RemoveHandler also posts AudioSealCancelEvent, so that event follows the cast sound
        // here.
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        Debug.Log("CompressionSealClickHandler - InventoryTryUseItemEvent");

        _event.canUse = false; //this will prevent the item from trying to be used ever, though we really dont want to have to use this.....

        //if its this seal or another seal
        if (_event.item == compressionSeal || _event.item.GetType() == typeof(CompressionSealItem) )
        {
            // Choosing a seal as the target leaves the mode without shrinking or consuming
            // anything.
            RemoveHandler();
            return;
        }

        // An item is shrunk only if its flags lack Stackable and the player's class is not
        // ClassRatMonarch; an already stackable item fails the first test and is ignored, and the
        // handler stays active for another choice.
        if ((_event.item.ItemType & InventoryItemType.Stackable) == InventoryItemType.None &&
            GameManager.player.Class.GetType() != typeof(ClassRatMonarch))
        {
            EventManager.AddEvent(new ShrinkItemEvent(compressionSeal, _event.item) );
        }
    }


    /// <summary>
    /// The handler unregisters itself before oldClickHandler is re-added, then clears the cursor
    /// animation, plays the cancel sound and resets ItemDragIsHappening.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioSealCancelEvent());

        GameManager.interfaceManager.ItemDragIsHappening = false;
    }

}
