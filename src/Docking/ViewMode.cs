using System;
using System.Drawing;

/// <summary>
/// How a pane or band docks. <br/>Solid and Float are the two kinds the host keeps apart; the others say where a pane goes when it has no place yet.
/// </summary>
public enum ViewMode {
	Solid = 1,
	Float,
	Docked,
	DockLeft,
	Panel,
	Preview
}

/// <summary>
/// Handles the state of an item being dragged over the bands.
/// </summary>
public delegate void ItemStateHandler( object sender, ItemStateArgs e );

/// <summary>
/// The state of an item being dragged: where it is, and whether a band took it.
/// </summary>
public class ItemStateArgs : EventArgs {
	private Point dropPoint;
	private DockItem item;
	private bool dispatched;
	private bool docked;
	/// <summary>
	/// Initializes an instance of this class for an item at a screen point.
	/// </summary>
	public ItemStateArgs( Point dropPoint, DockItem item ) {
		this.dropPoint = dropPoint;
		this.item = item;
	}
	public Point GetDropPoint() {
		return dropPoint;
	}
	public DockItem GetItem() {
		return item;
	}
	public bool IsDispatched() {
		return dispatched;
	}
	public void SetDispatched( bool state ) {
		dispatched = state;
	}
	public bool IsDocked() {
		return docked;
	}
	public void SetDocked( bool state ) {
		docked = state;
	}
}
