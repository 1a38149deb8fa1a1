using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shown over the band a dragged item is over; marks the part of it the item would take.
/// </summary>
public class DropIndicatorForm : Form {
	private DockBand toolbar;
	private DockStyle docking = DockStyle.None;
	/// <summary>
	/// Initializes an instance of this class.
	/// </summary>
	public DropIndicatorForm() {
		FormBorderStyle = FormBorderStyle.None;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		TopMost = true;
		Opacity = 0.5;
	}
	protected override bool ShowWithoutActivation {
		get { return true; }
	}
	public DockBand GetToolbar() {
		return toolbar;
	}
	public void SetToolbar( DockBand value ) {
		toolbar = value;
	}
	/// <summary>
	/// Gets the side a screen point is near: a quarter of the band from an edge; None in the middle.
	/// </summary>
	public DockStyle GetDocking( Point pos ) {
		int x = pos.X - Left, y = pos.Y - Top;
		DockStyle side = x < Width / 4 ? DockStyle.Left : x > Width * 3 / 4 ? DockStyle.Right : y < Height / 4 ? DockStyle.Top : y > Height * 3 / 4 ? DockStyle.Bottom : DockStyle.None;
		if( side != docking ) {
			docking = side;
			Invalidate( );
		}
		return side;
	}
	protected override void OnPaint( PaintEventArgs e ) {
		Rectangle r = ClientRectangle;
		if( docking == DockStyle.Left || docking == DockStyle.Right ) {
			r.Width /= 2;
		} else if( docking == DockStyle.Top || docking == DockStyle.Bottom ) {
			r.Height /= 2;
		}
		if( docking == DockStyle.Right ) {
			r.X = r.Width;
		} else if( docking == DockStyle.Bottom ) {
			r.Y = r.Height;
		}
		e.Graphics.FillRectangle( SystemBrushes.Highlight, r );
		e.Graphics.DrawRectangle( SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1 );
	}
}
