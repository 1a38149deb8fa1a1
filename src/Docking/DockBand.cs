using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

/// <summary>
/// A docked area: its items are shown one at a time under a caption of tabs, its child bands are docked to its sides.
/// </summary>
public class DockBand : Panel {
	public Collection<DockItem> Tools = new Collection<DockItem>();
	private Collection<DockItem> closedTools = new Collection<DockItem>();   //Hidden on close, kept for their place.
	private DockItem currentTool;
	private DockStyle autoHideSide = DockStyle.None;
	private DockHost autoHideHost;
	private ViewMode mode = ViewMode.Solid;
	internal int captionHeight = 20;
	internal bool showCaption = true;
	private int splitterWidth = 4;
	private bool hidden;
	private Point sizeStart;
	private Size sizeFrom;
	private static DockBand dropTarget;
	private static DockStyle dropSide;
	public bool reloaded;
	public bool isPopup;
	public bool isSwitchPopup;
	public ItemStateHandler StateHandler;
	/// <summary>
	/// Initializes an instance of this class.
	/// </summary>
	public DockBand() {
		StateHandler = new ItemStateHandler( HandleItemState );
		DockHost.RegisterBand( this );
	}
	/// <summary>
	/// Thickness of the auto-hide strip on each side.
	/// </summary>
	public int LeftWidth { get; set; }
	public int TopHeight { get; set; }
	public int RightWidth { get; set; }
	public int BottomHeight { get; set; }
	/// <summary>
	/// Gets whether an item of this band is being dragged or the band is being resized.
	/// </summary>
	public bool IsDragging { get; internal set; }
	/// <summary>
	/// The docked child bands, outermost first.
	/// </summary>
	internal Collection<DockBand> barCollections {
		get {
			Collection<DockBand> bands = new Collection<DockBand>();
			for( int i = Controls.Count - 1; i >= 0; i-- ) {
				DockBand band = Controls[ i ] as DockBand;
				if( band != null && band.Dock != DockStyle.None ) {
					bands.Add( band );
				}
			}
			return bands;
		}
	}
	/// <summary>
	/// The area left for child bands and items, inside the padding and the auto-hide strips.
	/// </summary>
	public override Rectangle DisplayRectangle {
		get {
			Rectangle r = base.DisplayRectangle;
			return new Rectangle( r.X + LeftWidth, r.Y + TopHeight, r.Width - LeftWidth - RightWidth, r.Height - TopHeight - BottomHeight );
		}
	}
	public void SetMode( ViewMode value ) {
		mode = value;
	}
	public void SetCaptionHeight( int value ) {
		captionHeight = value;
	}
	public void SetShowCaption( bool value ) {
		showCaption = value;
	}
	public void SetSplitterWidth( int value ) {
		splitterWidth = value;
		UpdatePadding( );
	}
	/// <summary>
	/// Sets the side this band is auto-hidden to; None when it is docked. An auto-hidden band leaves its host until it pops out.
	/// </summary>
	public void SetDocking( DockStyle side ) {
		if( Parent is DockHost ) {
			autoHideHost = (DockHost)Parent;
		}
		autoHideSide = side;
		if( side == DockStyle.None ) {
			autoHideHost = null;
		} else if( Parent != null ) {
			Parent.Controls.Remove( this );
		}
	}
	public void SetHidden( bool state ) {
		hidden = state;
	}
	public DockItem GetCurrent() {
		return currentTool;
	}
	/// <summary>
	/// Makes an item the shown one.
	/// </summary>
	public void ShowTool( DockItem item ) {
		currentTool = item;
		foreach( DockItem t in Tools ) {
			t.Visible = t == item;
		}
		if( item != null ) {
			item.UpdateCaption( );
			ArrangeChildren( );
		}
	}
	/// <summary>
	/// Hides a popped out auto-hide band that does not hold the focus; focuses the shown item of a docked band.
	/// </summary>
	public void FocusTool() {
		if( autoHideSide == DockStyle.None ) {
			if( currentTool != null ) {
				currentTool.Tool.ActivatePane( );
			}
		} else if( !ContainsFocus && autoHideHost != null && Parent == autoHideHost ) {
			autoHideHost.ClearActiveBand( );
		}
	}
	/// <summary>
	/// Puts a popped out band above the other controls of the host.
	/// </summary>
	internal void OnPaint() {
		BringToFront( );
		Invalidate( true );
	}
	public void RepositionDockedCollections() {
		PerformLayout( );
		Invalidate( );
	}
	public void HandleKeyDown( object sender, KeyEventArgs e ) {
		DockHost.SetSuppressDrag( e.Control );
	}
	public void HandleKeyUp( object sender, KeyEventArgs e ) {
		DockHost.SetSuppressDrag( e.Control );
	}
	/// <summary>
	/// Offers this band as the drop target of a dragged item when the item is over it and over none of its child bands.
	/// </summary>
	public void HandleItemState( object sender, ItemStateArgs e ) {
		Point p = e.GetDropPoint( );
		DockItem item = e.GetItem( );
		if( e.IsDispatched( ) || Parent == null || !Visible || !RectangleToScreen( ClientRectangle ).Contains( p ) ) {
			return;
		}
		foreach( Control c in Controls ) {
			if( c is DockBand && c.Visible && c.RectangleToScreen( c.ClientRectangle ).Contains( p ) ) {
				return;
			}
		}
		if( item.Tool.Locktainer == this && Tools.Count == 1 ) {
			return;
		}
		DockWindow window = DockHost.FindWindowAt( p, 0 );
		if( window != null && window.GetBand( ).Tools.Count == 1 && window.GetBand( ).Tools[ 0 ] == item ) {
			window = DockHost.FindWindowAt( p, DockHost.IndexOfWindow( window ) + 1 );
		}
		if( window != null && window != FindForm( ) ) {
			return;
		}
		dropTarget = this;
		dropSide = DockStyle.Fill;
		DockHost.ShowDropIndicator( this, e );
	}
	/// <summary>
	/// Takes the side of this band a dragged item would dock to.
	/// </summary>
	public bool DockTo( DockStyle side ) {
		dropSide = side;
		return true;
	}
	/// <summary>
	/// Moves a dragged item: docks it where a band took it, else floats it at the point.
	/// </summary>
	internal static void DragItem( DockItem item, Point p, bool drop ) {
		dropTarget = null;
		ItemStateArgs e = new ItemStateArgs( p, item );
		DockHost.NotifyItemStateChanged( item.Tool.Locktainer, e );
		if( drop ) {
			DockHost.HideDropIndicator( );
			if( dropTarget != null && e.IsDispatched( ) && e.IsDocked( ) ) {
				dropTarget.DockItemAt( item, dropSide );
			} else {
				FloatItem( item, p );
			}
			item.Tool.ActivatePane( );
		}
	}
	/// <summary>
	/// Shows an item in a new floating window at a screen point.
	/// </summary>
	internal static void FloatItem( DockItem item, Point p ) {
		DockWindow window = new DockWindow();
		window.Bounds = new Rectangle( p.X - 30, p.Y - 10, Math.Max( item.Width, 200 ), Math.Max( item.Height, 150 ) );
		window.GetBand( ).AddTool( item );
		window.Show( );
	}
	/// <summary>
	/// Places an item that has no place yet where its mode says, in the host another pane is docked in.
	/// </summary>
	internal static void PlaceItem( DockItem item, ViewMode mode ) {
		foreach( DockItem other in DockHost.GetItems( ) ) {
			Control c = other.Parent;
			while( c != null && !( c is DockHost ) ) {
				c = c.Parent;
			}
			if( c != null ) {
				( (DockHost)c ).DockItemAt( item, mode == ViewMode.DockLeft ? DockStyle.Left : mode == ViewMode.Panel ? DockStyle.Bottom : mode == ViewMode.Preview ? DockStyle.Right : DockStyle.Fill );
				return;
			}
		}
		FloatItem( item, Control.MousePosition );
	}
	/// <summary>
	/// Docks an item to a side of this band in a new band, or as a tab of this band.
	/// </summary>
	internal void DockItemAt( DockItem item, DockStyle side ) {
		if( side == DockStyle.None || side == DockStyle.Fill ) {
			AddTool( item );
			return;
		}
		DockBand band = new DockBand();
		band.Dock = side;
		band.Size = new Size( Width / 2, Height / 2 );
		Controls.Add( band );
		band.AddTool( item );
		ArrangeChildren( );
	}
	/// <summary>
	/// Adds an item as the shown tab, taking it from the band it was in.
	/// </summary>
	internal void AddTool( DockItem item ) {
		DockBand old = item.Tool.Locktainer;
		if( old == this ) {
			SetToolOpen( item, true );
			ShowTool( item );
			return;
		}
		if( old != null ) {
			old.DetachTool( item );
		}
		BaseForm tool = item.Tool;
		tool.Locktainer = this;
		tool.FormBorderStyle = FormBorderStyle.None;
		tool.WindowState = FormWindowState.Normal;
		tool.AutoScroll = false; // the item sizes the pane; Mono would anchor its children to a scroll area they keep too large
		tool.Dock = DockStyle.Fill;
		tool.Visible = true;
		item.Dock = DockStyle.Fill;
		Tools.Add( item );
		Controls.Add( item );
		ShowTool( item );
		UpdateBandVisible( );
		if( old != null ) {
			old.Prune( );
		}
	}
	/// <summary>
	/// Takes an item out of this band, and this band out of the layout when nothing is left in it.
	/// </summary>
	internal void RemoveTool( DockItem item ) {
		DetachTool( item );
		Prune( );
	}
	private void DetachTool( DockItem item ) {
		Tools.Remove( item );
		closedTools.Remove( item );
		Controls.Remove( item );
		item.Tool.Locktainer = null;
		if( currentTool == item ) {
			ShowTool( Tools.Count > 0 ? Tools[ 0 ] : null );
		}
	}
	/// <summary>
	/// Opens an item again or hides it on close; a hidden item keeps its place in this band.
	/// </summary>
	internal void SetToolOpen( DockItem item, bool open ) {
		if( open == Tools.Contains( item ) ) {
			return;
		}
		if( open ) {
			closedTools.Remove( item );
			Tools.Add( item );
			ShowTool( item );
		} else {
			Tools.Remove( item );
			closedTools.Add( item );
			item.Visible = false;
			ShowTool( currentTool != item ? currentTool : Tools.Count > 0 ? Tools[ 0 ] : null );
		}
		UpdateBandVisible( );
		if( autoHideHost != null ) {
			autoHideHost.Invalidate( );
		}
	}
	/// <summary>
	/// Auto-hides this band to the side it is docked to, or docks it back.
	/// </summary>
	internal void ToggleAutoHide() {
		if( autoHideSide != DockStyle.None ) {
			DockHost host = autoHideHost;
			DockStyle side = autoHideSide;
			host.DockBandToSide( this, side, false );
			Dock = side;
			host.Controls.Add( this );
			host.ArrangeChildren( );
		} else if( CanAutoHide( ) ) {
			( (DockHost)Parent ).DockBandToSide( this, Dock, true );
		}
		if( currentTool != null ) {
			currentTool.UpdateCaption( );
		}
	}
	internal bool IsAutoHidden() {
		return autoHideSide != DockStyle.None;
	}
	internal bool CanAutoHide() {
		return Parent is DockHost && Dock != DockStyle.Fill && Dock != DockStyle.None;
	}
	/// <summary>
	/// Gets whether an item is open in this band or in a child band.
	/// </summary>
	internal bool HasContent() {
		if( Tools.Count > 0 ) {
			return true;
		}
		foreach( DockBand band in barCollections ) {
			if( band.HasContent( ) ) {
				return true;
			}
		}
		return false;
	}
	private bool IsEmpty() {
		return Tools.Count == 0 && closedTools.Count == 0 && barCollections.Count == 0;
	}
	/// <summary>
	/// Hides this band, or its floating window, while nothing is open in it.
	/// </summary>
	private void UpdateBandVisible() {
		if( this is DockHost ) {
			return;
		}
		if( Parent is DockWindow ) {
			Parent.Visible = HasContent( );
		} else {
			Visible = HasContent( );
		}
		if( Parent is DockBand ) {
			( (DockBand)Parent ).UpdateBandVisible( );
		}
	}
	private void Prune() {
		if( this is DockHost || !IsEmpty( ) ) {
			UpdateBandVisible( );
			return;
		}
		Control parent = Parent;
		if( autoHideHost != null ) {
			autoHideHost.DockBandToSide( this, DockStyle.None, false );
		} else if( parent != null ) {
			parent.Controls.Remove( this );
		}
		if( parent is DockWindow ) {
			parent.Dispose( );
		}
		Dispose( );
		if( parent is DockBand ) {
			( (DockBand)parent ).Prune( );
		}
	}
	/// <summary>
	/// Keeps the filling controls last in the docking order and popped out bands on top.
	/// </summary>
	internal void ArrangeChildren() {
		Control[] children = new Control[ Controls.Count ];
		Controls.CopyTo( children, 0 );
		foreach( Control c in children ) {
			if( c.Dock == DockStyle.Fill ) {
				c.BringToFront( );
			}
		}
		foreach( Control c in children ) {
			if( c is DockBand && c.Dock == DockStyle.None ) {
				c.BringToFront( );
			}
		}
	}
	/// <summary>
	/// The splitter edge, on the side facing the rest of the parent.
	/// </summary>
	private Rectangle GetGripRect() {
		switch( Dock ) {
			case DockStyle.Left:
				return new Rectangle( Width - splitterWidth, 0, splitterWidth, Height );
			case DockStyle.Right:
				return new Rectangle( 0, 0, splitterWidth, Height );
			case DockStyle.Top:
				return new Rectangle( 0, Height - splitterWidth, Width, splitterWidth );
			case DockStyle.Bottom:
				return new Rectangle( 0, 0, Width, splitterWidth );
		}
		return Rectangle.Empty;
	}
	private void UpdatePadding() {
		if( this is DockHost ) {
			return;
		}
		Padding = new Padding( Dock == DockStyle.Right ? splitterWidth : 0, Dock == DockStyle.Bottom ? splitterWidth : 0, Dock == DockStyle.Left ? splitterWidth : 0, Dock == DockStyle.Top ? splitterWidth : 0 );
	}
	protected override void OnDockChanged( EventArgs e ) {
		base.OnDockChanged( e );
		UpdatePadding( );
		if( currentTool != null ) {
			currentTool.UpdateCaption( );
		}
	}
	protected override void OnParentChanged( EventArgs e ) {
		base.OnParentChanged( e );
		if( currentTool != null ) {
			currentTool.UpdateCaption( );
		}
	}
	protected override void OnMouseDown( MouseEventArgs e ) {
		base.OnMouseDown( e );
		if( e.Button == MouseButtons.Left && GetGripRect( ).Contains( e.Location ) ) {
			IsDragging = true;
			sizeStart = Control.MousePosition;
			sizeFrom = Size;
		}
	}
	protected override void OnMouseMove( MouseEventArgs e ) {
		base.OnMouseMove( e );
		int dx = Control.MousePosition.X - sizeStart.X, dy = Control.MousePosition.Y - sizeStart.Y;
		if( IsDragging ) {
			switch( Dock ) {
				case DockStyle.Left: Width = Math.Max( 30, sizeFrom.Width + dx ); break;
				case DockStyle.Right: Width = Math.Max( 30, sizeFrom.Width - dx ); break;
				case DockStyle.Top: Height = Math.Max( 30, sizeFrom.Height + dy ); break;
				case DockStyle.Bottom: Height = Math.Max( 30, sizeFrom.Height - dy ); break;
			}
		} else if( GetGripRect( ).Contains( e.Location ) ) {
			Cursor = Dock == DockStyle.Left || Dock == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit;
		} else {
			Cursor = Cursors.Default;
		}
	}
	protected override void OnMouseUp( MouseEventArgs e ) {
		base.OnMouseUp( e );
		IsDragging = false;
	}
	/// <summary>
	/// A popped out auto-hide band goes back to its strip when the focus leaves it.
	/// </summary>
	protected override void OnLeave( EventArgs e ) {
		base.OnLeave( e );
		DockHost host = autoHideHost;
		if( host != null && Parent == host && host.IsHandleCreated ) {
			host.BeginInvoke( new MethodInvoker( delegate {
				if( Parent == host && !ContainsFocus ) {
					host.ClearActiveBand( );
				}
			} ) );
		}
	}
	/// <summary>
	/// Writes this band, its child bands and its items.
	/// </summary>
	internal virtual void SaveLayout( XmlTextWriter writer ) {
		writer.WriteStartElement( typeof( DockBand ).Name );
		writer.WriteAttributeString( nameof( Dock ), Dock.ToString( ) );
		writer.WriteAttributeString( nameof( Width ), XmlConvert.ToString( Width ) );
		writer.WriteAttributeString( nameof( Height ), XmlConvert.ToString( Height ) );
		writer.WriteAttributeString( nameof( autoHideSide ), autoHideSide.ToString( ) );
		foreach( DockBand band in barCollections ) {
			band.SaveLayout( writer );
		}
		foreach( DockItem item in Tools ) {
			item.SaveToXml( writer );
		}
		foreach( DockItem item in closedTools ) {
			item.SaveToXml( writer );
		}
		writer.WriteEndElement( );
	}
	/// <summary>
	/// Reads this band from the subtree SaveLayout wrote, and takes the items it names from wherever they are.
	/// </summary>
	internal virtual void LoadLayout( XmlReader reader ) {
		reader.Read( );
		if( !( this is DockHost ) ) {
			Dock = (DockStyle)Enum.Parse( typeof( DockStyle ), reader.GetAttribute( nameof( Dock ) ) );
			Size = new Size( XmlConvert.ToInt32( reader.GetAttribute( nameof( Width ) ) ), XmlConvert.ToInt32( reader.GetAttribute( nameof( Height ) ) ) );
			autoHideSide = (DockStyle)Enum.Parse( typeof( DockStyle ), reader.GetAttribute( nameof( autoHideSide ) ) );
		}
		DockItem current = null;
		while( reader.Read( ) ) {
			if( reader.NodeType != XmlNodeType.Element ) {
				continue;
			}
			if( reader.Name == typeof( DockBand ).Name ) {
				DockBand band = new DockBand();
				band.LoadLayout( reader.ReadSubtree( ) );
				if( band.IsEmpty( ) ) {
					band.Dispose( );
				} else if( band.autoHideSide != DockStyle.None && this is DockHost ) {
					band.autoHideHost = (DockHost)this;
					( (DockHost)this ).DockBandToSide( band, band.autoHideSide, true );
				} else {
					Controls.Add( band );
					band.BringToFront( );
				}
			} else if( reader.Name == typeof( DockItem ).Name ) {
				DockItem item = FindItem( reader.GetAttribute( nameof( BaseForm.PanelKey ) ), reader.GetAttribute( nameof( BaseForm.PanelKey2 ) ) );
				if( item != null ) {
					AddTool( item );
					if( reader.GetAttribute( nameof( BaseForm.IsPaneOpen ) ) == XmlConvert.ToString( false ) ) {
						SetToolOpen( item, false );
					} else if( reader.GetAttribute( nameof( Visible ) ) == XmlConvert.ToString( true ) ) {
						current = item;
					}
				}
			}
		}
		reader.Close( );
		if( current != null ) {
			ShowTool( current );
		}
		ArrangeChildren( );
		UpdateBandVisible( );
	}
	/// <summary>
	/// Finds the registered item of the pane with these keys.
	/// </summary>
	private static DockItem FindItem( string key, string key2 ) {
		foreach( DockItem item in DockHost.GetItems( ) ) {
			if( item.Tool.PanelKey == key && item.Tool.PanelKey2 == key2 ) {
				return item;
			}
		}
		return null;
	}
}
