/*
 * An invisible button whose clickable area is a mesh collider. It has no state sprites, ignores
 * press and release, and only shows or hides tooltips on hover. The size-based factory builds a
 * rectangular quad mesh and passes it to the mesh-based factory. That factory clones a preloaded
 * prefab and uses the GhostButton, ButtonAttach and MeshCollider components it expects the prefab
 * to have.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GhostButton : ButtonBase
{
    public GhostButton()
    {
    }

    public static GhostButton CreateNew(float _width, float _height)
    {
        // Four corners with two triangles, (0,2,3) and (0,3,1), cover the rectangle from the
        // origin to (_width, _height). The Vector3 values are converted to Vector2, dropping z.
        List<Vector2> points = new List<Vector2>();
        List<int> triangles = new List<int>();
        points.Add(new Vector3(0f, 0f, 0f));
        points.Add(new Vector3(_width, 0f, 0f));
        points.Add(new Vector3(0f, _height, 0f));
        points.Add(new Vector3(_width, _height, 0f));
        triangles.Add(0);
        triangles.Add(2);
        triangles.Add(3);
        triangles.Add(0);
        triangles.Add(3);
        triangles.Add(1);
        GhostButton ghostButton = GhostButton.CreateNew(SpriteLoader.GetSpriteLoader().CreateMeshPlane(points, points, triangles));
        ghostButton.name = "GhostButton";
        // Width and height are set again from the arguments after the mesh factory has set them
        // from the bounds. For this quad both give the same values, for example 2 by 1.
        ghostButton.width = _width;
        ghostButton.height = _height;
        return ghostButton;
    }

    public static GhostButton CreateNew(Mesh _collisionMesh)
    {
        // The prefab must carry a GhostButton, a ButtonAttach and a MeshCollider, since each is
        // fetched and used without a null check.
        GameObject gameObject = UnityEngine.Object.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.GhostButtonPrefab) as GameObject;
        GhostButton ghostButton = gameObject.GetComponent<GhostButton>();
        ButtonAttach buttonAttach = gameObject.GetComponent<ButtonAttach>();
        (gameObject.GetComponent<MeshCollider>()).sharedMesh = _collisionMesh;
        buttonAttach.Button = ghostButton;
        ghostButton.PlaySounds = false;
        ghostButton.width = _collisionMesh.bounds.size.x;
        ghostButton.height = _collisionMesh.bounds.size.y;
        return ghostButton;
    }

    /// <summary>
    /// With no sprites, the enabled and disabled looks and the press and release actions are all
    /// left empty.
    /// </summary>
    public override void LookDisabled()
    {
    }

    public override void LookEnabled()
    {
    }

    public override void MouseDown()
    {
    }

    public override void MouseOut()
    {
        // Hides the hover tooltip on every exit, whether or not the button is enabled.
        EventManager.AddEvent(new HideMouseOverButtonEvent());
    }

    public override void MouseOver()
    {
        // An enabled, visible button with tooltips on calls CreateDefaultWindowTooltip and shows
        // the window tooltip if one then exists. Otherwise it shows the plain tooltip text when
        // that text is non-empty. A disabled, visible button does the same only when
        // showTooltipsWhenDisabled is set. tooltip must be non-null for the Length check.
        if (this.buttonEnabled)
        {
            if (this.Visible && this.enableTooltip)
            {
                this.CreateDefaultWindowTooltip();
                if (this.windowTooltip == null)
                {
                    if (this.tooltip.Length > 0)
                    {
                        EventManager.AddEvent(new ShowMouseOverButtonEvent(this.tooltip, this));
                    }
                }
                else
                {
                    EventManager.AddEvent(new ShowWindowTooltipEvent(this.WindowTooltip, this));
                }
            }
        }
        else if (this.Visible)
        {
            if (this.showTooltipsWhenDisabled)
            {
                if (this.enableTooltip)
                {
                    this.CreateDefaultWindowTooltip();
                    if (this.windowTooltip == null)
                    {
                        if (this.tooltip.Length > 0)
                        {
                            EventManager.AddEvent(new ShowMouseOverButtonEvent(this.tooltip, this));
                        }
                    }
                    else
                    {
                        EventManager.AddEvent(new ShowWindowTooltipEvent(this.WindowTooltip, this));
                        return;
                    }
                }
            }
        }
    }

    public override void MouseUp()
    {
    }
}
