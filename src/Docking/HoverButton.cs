using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small caption button (close, auto-hide) that lights up under the mouse.
/// </summary>
public class HoverButton : Control {
	private CaptionButton kind;
	private bool hover;
	/// <summary>
	/// Initializes an instance of this class showing a caption button glyph.
	/// </summary>
	public HoverButton( CaptionButton kind ) {
		this.kind = kind;
		Size = new Size( 16, 14 );
		SetStyle( ControlStyles.Selectable, false );
	}
	/// <summary>
	/// Sets the glyph shown.
	/// </summary>
	public void SetKind( CaptionButton value ) {
		if( kind != value ) {
			kind = value;
			Invalidate( );
		}
	}
	protected override void OnMouseEnter( EventArgs e ) {
		base.OnMouseEnter( e );
		hover = true;
		Invalidate( );
	}
	protected override void OnMouseLeave( EventArgs e ) {
		base.OnMouseLeave( e );
		hover = false;
		Invalidate( );
	}
	protected override void OnPaint( PaintEventArgs e ) {
		ControlPaint.DrawCaptionButton( e.Graphics, ClientRectangle, kind, hover ? ButtonState.Normal : ButtonState.Flat );
	}
}
