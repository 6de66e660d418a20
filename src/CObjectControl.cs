/*
 * Lays out and draws a strip of object-action buttons whose clicks call methods on the scene's
 * sceneControl component. Init must run before Draw: it finds that component and derives every
 * button rect from the given width, the padding and the given offset. Draw only reads those rects
 * and the textures set through the setters. The isolate button shows tCurrentState, which
 * SetStateTexture swaps, and the transparency action runs as a coroutine on sceneControl.
 */
using UnityEngine;

[System.Serializable]
public class CObjectControl {

    public sceneControl sceneControl;
    public Rect Rectangle;
    public int H;
    public int W;
    public int x;
    public int y;
    public int wButton;
    public int hButton;
    public int pad;
    public Rect ButtonIsolateRect;
    public Rect ButtonIsolateRegionRect;
    public Rect ButtonHideRect;
    public Rect ButtonZoomInRect;
    public Rect ButtonTransparentRect;
    public Texture2D ButtonIsolateTex;
    public Texture2D ButtonIsolateRegionTex;
    public Texture2D ButtonHideTex;
    public Texture2D ButtonZoomInTex;
    public Texture2D ButtonTransparentTex;
    public Texture2D tNormalState;
    public Texture2D tIsolateState;
    public Texture2D tRegionState;
    public Texture2D tCurrentState;
    public Rect ButtonResetViewRect;
    public Rect ButtonRestoreTransparencyRect;
    public Rect ButtonHideObjectRect;
    public Rect ButtonUnhideAll;
	
	
    /// <summary>
    /// The padding is set here rather than in Init because all of Init's layout arithmetic reads
    /// it.
    /// </summary>
    public CObjectControl() {
        this.pad = 5;
		
    }
    
    /// <summary>
    /// Splits the width into four square buttons separated by seven paddings, using integer
    /// division. With w = 230, (230 - 35) / 4 = 48, so the buttons are 48 by 48 and the strip is 48
    /// + 20 = 68 high. Its top is X + w, so X = 10 and w = 230 put it at y = 240.
    /// </summary>
    public virtual void Init ( int w, int X ) {

        // Requires an object named sceneControl2 that carries a sceneControl component.
        this.sceneControl = (sceneControl)GameObject.Find("sceneControl2").GetComponent("sceneControl");
        this.wButton = (w - 7 * this.pad) / 4;
        this.hButton = this.wButton;

        this.W = w;
        this.H = this.hButton + 4 * this.pad;
        this.x = 0;
        this.y = X + w;
        this.Rectangle = new Rect(this.x, this.y, this.W, this.H);
        // In the first row, button n (counting from 0) starts at x + (n + 2) * pad + n * wButton.
        // With wButton at 48 the left edges fall at 10, 63, 116 and 169, and the last one ends at
        // 217, inside W.
        this.ButtonIsolateRect = new Rect((this.x + 2 * this.pad), (this.y + this.pad), this.wButton, this.hButton);
        this.ButtonIsolateRegionRect = new Rect(this.x + 3 * this.pad + this.wButton, (this.y + this.pad), this.wButton, this.hButton);
        this.ButtonHideRect = new Rect(this.x + 3 * this.pad + this.wButton, (this.y + this.pad), this.wButton, this.hButton);
        this.ButtonTransparentRect = new Rect(this.x + 4 * this.pad + 2 * this.wButton, (this.y + this.pad), this.wButton, this.hButton);
        this.ButtonZoomInRect = new Rect(this.x + 5 * this.pad + 3 * this.wButton, (this.y + this.pad), this.wButton, this.hButton);

        // The second row uses the same columns, one button height plus one pad lower.
        this.ButtonResetViewRect = new Rect((this.x + 2 * this.pad), (this.y + 2 * this.pad + this.hButton), this.wButton, this.hButton);
        this.ButtonRestoreTransparencyRect = new Rect(this.x + 3 * this.pad + this.wButton, (this.y + 2 * this.pad + this.hButton), this.wButton, this.hButton);
        this.ButtonHideObjectRect = new Rect(this.x + 4 * this.pad + 2 * this.wButton, (this.y + 2 * this.pad + this.hButton), this.wButton, this.hButton);
        this.ButtonUnhideAll = new Rect(this.x + 5 * this.pad + 3 * this.wButton, (this.y + 2 * this.pad + this.hButton), this.wButton, this.hButton);

    }
    
    public virtual void Draw () {

        // The background box is inset by one pad on each side horizontally and is 2 * pad shorter
        // than H, starting at the strip's top.
        GUI.Box(new Rect(this.x + this.pad, this.y, this.W - 2 * this.pad, this.H - 2 * this.pad), string.Empty);
        if (GUI.Button(this.ButtonIsolateRect, this.tCurrentState))
        {
            this.sceneControl.ChangeViewState();
        }
        if (GUI.Button(this.ButtonHideRect, this.ButtonHideTex))
        {
            this.sceneControl.Hide();

        }
        if (GUI.Button(this.ButtonTransparentRect, this.ButtonTransparentTex))
        {
            // MakeTransparent is handed to sceneControl as a coroutine, so it can span several
            // frames and runs on that component rather than on this plain class.
            this.sceneControl.StartCoroutine_Auto(this.sceneControl.MakeTransparent());

        }
        if (GUI.Button(this.ButtonZoomInRect, this.ButtonZoomInTex))
        {
            this.sceneControl.ZoomIn();

        }
    }

    /// <summary>
    /// Only the isolate button reads this texture, and Draw shows the new one on the next GUI pass.
    /// </summary>
    public virtual void SetStateTexture ( Texture2D tex  ) {
        this.tCurrentState = tex;
    }

    public virtual void SetIsolateButtonTexture ( Texture2D tex  ) {
        this.ButtonIsolateTex = tex;
    }

    public virtual void SetIsolateRegionButtonTexture ( Texture2D tex  ) {
        this.ButtonIsolateRegionTex = tex;
    }

    public virtual void SetHideButtonTexture ( Texture2D tex  ) {
        this.ButtonHideTex = tex;
    }

    public virtual void SetZoomButtonTexture ( Texture2D tex  ) {
        this.ButtonZoomInTex = tex;
    }

    public virtual void SetTransparentButtonTexture ( Texture2D tex  ) {
        this.ButtonTransparentTex = tex;
    }

    public virtual int GetXPos () {
        return this.x;
    }

    public virtual int GetYPos () {
        return this.y;
    }

    public virtual int GetWidth () {
        return this.W;
    }

    public virtual int GetHeight () {
        return this.H;
    }
}
