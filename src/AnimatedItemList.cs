/*
 * Reveals a list of buttons one at a time, wrapping them into rows of equal height. AddItem turns
 * each sprite into a button parked at (-100,-100) and appends its animation type and an optional
 * prebuilt event to parallel lists. After Play, each Update adds frame time until the wait passes,
 * then places the next button and queues its effect, sound and stored events. Holding any key
 * drops the waits to zero. Once every item is placed, NextList is played, and Height repeats the
 * same wrapping rule to size the finished list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimatedItemList : DDGameObject
{
    /// <summary>
    /// Parallel lists: index i in each belongs to the i-th added item, which is why AddItem appends
    /// a null event rather than skipping one.
    /// </summary>
    List<ButtonBase> buttonList;
    List<AnimatedListAnimTypeEnum> animList;
    List<GameEvent> eventList;

    bool playing, levelOne;

    /// <summary>
    /// seperator is the gap between items and between rows; rowHeight is the tallest sprite added,
    /// used for every row; extraWaitTime lengthens only the wait before the next item.
    /// </summary>
    float seperator, rowHeight, maxWidth, waitTime, currentTime, extraWaitTime;
    int currentItem, currentRow;

    AnimatedItemList nextList;

    public AnimatedItemList() : base() { }

    /// <summary>
    /// Width sets the wrap limit rather than reporting a measured size.
    /// </summary>
    public override float Width
    {
        set { maxWidth = value; }
        get { return maxWidth; }
    }

    public override float Height
    {
        get { return this.GetFinalHeight(); }
        set { }
    }

    public AnimatedItemList NextList { get { return nextList; } set { nextList = value; } }

    /// <summary>
    /// Lists and defaults are set here, not in the constructor, so AddItem and Update need an
    /// instance made by this method; the defaults are a 0.1 gap and a wrap width of 20.
    /// </summary>
    public static AnimatedItemList CreateNew()
    {
        GameObject newAnimatedItemList = new GameObject();
        AnimatedItemList newButton = (AnimatedItemList)newAnimatedItemList.AddComponent(typeof(AnimatedItemList));

        newButton.buttonList = new List<ButtonBase>();
        newButton.animList = new List<AnimatedListAnimTypeEnum>();
        newButton.eventList = new List<GameEvent>();
        newButton.playing = false;
        newButton.seperator = 0.1f;
        newButton.rowHeight = 0;
        newButton.currentRow = 0;
        newButton.maxWidth = 20.0f;
        newButton.levelOne = true;

        return newButton;
    }
    
    public void AddItem(SpriteBase _sprite, string _tooltip)
    {
        AddItem(_sprite, _tooltip, AnimatedListAnimTypeEnum.none);
    }

    public void AddItem(SpriteBase _sprite, string _tooltip, AnimatedListAnimTypeEnum _animType)
    {
        AddItem(_sprite, _tooltip, _animType, null, null);
    }

    /// <summary>
    /// The sprite serves as the button's normal, hover and pressed look, and its own first child
    /// must hold a SpriteBase for the tooltip window.
    /// </summary>
    public void AddItem(SpriteBase _sprite, string _tooltip, AnimatedListAnimTypeEnum _animType, Type _eventType, object[] _eventArgs)
    {
        ButtonBase newButton = ButtonBase.CreateNew(_sprite.Width, _sprite.Height, _sprite, _sprite, _sprite);
        
        this.AddChild(newButton);
        newButton.ToolTip = _tooltip;
        newButton.WindowTooltip = new WindowTooltip(newButton.ToolTip, _sprite.transform.GetChild(0).GetComponent<SpriteBase>());

        rowHeight = Mathf.Max(rowHeight, _sprite.Height);

        buttonList.Add(newButton);
        animList.Add(_animType);
        
        if (_eventType != null)
        {
            // The event is constructed now from its type and arguments but only queued later, when
            // Update reveals this item.
            eventList.Add((GameEvent)InstanceBuilder.Build(_eventType, _eventArgs));
        }
        else
        {
            eventList.Add(null);
        }

        newButton.transform.position = new Vector3(-100f, -100f);
    }

    /// <summary>
    /// Restarts the reveal from the first item with 0.3 seconds between items, which also undoes an
    /// earlier key skip.
    /// </summary>
    public void Play()
    {
        playing = true;
        currentItem = 0;
        currentTime = 0f;

        waitTime = 0.3f;
        extraWaitTime = 0f;
    }

    public void Update()
    {
        if (playing && currentItem < buttonList.Count)
        {
            currentTime += Time.deltaTime;

            if (currentTime >= waitTime + extraWaitTime)
            {
                extraWaitTime = 0f;

                // Position current item
                if (currentItem == 0)
                {
                    buttonList[currentItem].transform.localPosition = new Vector3(0, -(rowHeight / 2.0f) - buttonList[currentItem].Height / 2.0f, 0);
                }
                else
                {
                    ButtonBase lastButton = buttonList[currentItem - 1];
                    float newPositionX = lastButton.transform.localPosition.x + lastButton.Width + seperator;

                    // Wraps when the item would pass maxWidth: with maxWidth 20, previous x 18,
                    // width 2 and gap 0.1, x would be 20.1, and 20.1 + 2 > 20, so it moves to x 0
                    // on the next row.
                    if (newPositionX + buttonList[currentItem].Width > maxWidth)
                    {
                        newPositionX = 0;
                        currentRow++;
                    }

                    // Each row lies rowHeight plus the gap below the last, centered on half a row:
                    // rowHeight 2, item height 2 and row 1 give y = -1 - 1 - 2.1 = -4.1; the first
                    // item uses the same rule with row 0, giving -2.
                    float newPositionY = -(rowHeight / 2.0f) - buttonList[currentItem].Height / 2.0f - currentRow * (rowHeight + seperator);

                    buttonList[currentItem].transform.localPosition = new Vector3(newPositionX, newPositionY, 0);
                }

                // Do animation
                switch (animList[currentItem])
                {
                    case AnimatedListAnimTypeEnum.enemy:
                        Quaternion rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), new Vector3(0f, 0f, 1f));
                        EventManager.AddEvent(new AnimSliceEvent(buttonList[currentItem].transform.position + new Vector3(0, 0, -0.5f), rotation, 0.01f, true, false, false));
                        // Sounds need waitTime above zero, so items shown after a key skip keep
                        // their effects but make no sound.
                        if (waitTime > 0f) { EventManager.AddEvent(new AudioEnemyHitEvent(0.01f, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(0.4f, 0.6f))); }
                        break;
                    case AnimatedListAnimTypeEnum.gold:
                        EventManager.AddEvent(new AnimGoldPickupEvent(buttonList[currentItem].transform.position + new Vector3(0, 0, -0.5f), 0.01f));
                        if (waitTime > 0f) { EventManager.AddEvent(new AudioGoldPickupEvent(0.01f)); }
                        break;
                    case AnimatedListAnimTypeEnum.god:
                        if (waitTime > 0f) { EventManager.AddEvent(new AudioPietyGainEvent(0.01f)); }
                        break;
                    case AnimatedListAnimTypeEnum.item:
                        if (waitTime > 0f) { EventManager.AddEvent(new AudioPickupItemEvent(0.01f, false, false)); }
                        break;
                    case AnimatedListAnimTypeEnum.level:
                        // A level item holds the next reveal for 1.3 times the wait: 0.3 + 0.39 =
                        // 0.69 seconds, and for the first such item 1.19 seconds, with no level-up
                        // sound.
                        extraWaitTime = waitTime * (1.0f + 0.3f);
                        if (waitTime > 0) { 
                            if (!levelOne)
                                EventManager.AddEvent(new AudioListLevelUpEvent(0.01f));
                            else
                            {
                                levelOne = false;
                                extraWaitTime += 0.5f;
                            }
                        }
                        break;
                }

                // fire the relevent event
                if(eventList[currentItem] != null)
                {
                    EventManager.AddEvent(eventList[currentItem]);
                }

                currentTime = 0f;
                currentItem++;
            }

            // Skip animation if they press a key
            if(Input.anyKey)
            {
                // Zero waits make the check above pass every frame, so remaining items appear one
                // per frame; clearing extraWaitTime here also drops any pause a level item just
                // set.
                waitTime = 0;
                extraWaitTime = 0;
            }
        }

        if (playing && currentItem >= buttonList.Count && nextList != null)
        {
            // Clearing playing makes the hand-off happen once; without a next list playing stays
            // true but nothing more is placed.
            playing = false;
            nextList.Play();
        }
    }

    /// <summary>
    /// Replays the wrapping of Update without moving anything, with tempWidth standing for the next
    /// x. With maxWidth 20, rowHeight 2, gap 0.1 and five items of width 4, the fifth sees 16.4 + 4
    /// &gt; 20 and wraps, giving 2 + 0.1 + 2 = 4.1; with no items it returns rowHeight, 0 after
    /// CreateNew.
    /// </summary>
    private float GetFinalHeight()
    {
        float tempHeight = rowHeight;
        float tempWidth = 0;

        foreach (ButtonBase currButton in buttonList)
        {
            if (tempWidth + currButton.Width > maxWidth)
            {
                tempWidth = 0;
                tempHeight += seperator + rowHeight;
            }

            tempWidth += currButton.Width + seperator;
        }

        return tempHeight;
    }


}
