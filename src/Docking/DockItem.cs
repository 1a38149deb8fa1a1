using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// Holds one pane in a band, under a caption that shows the tabs of the band's items.
/// </summary>
public class DockItem : Panel {
	public BaseForm Tool;
	private RectangleF toolRect;
	private List<Rectangle> tabRects = new List<Rectangle>();
	private HoverButton closeButton = new HoverButton( CaptionButton.Close );
	private HoverButton pinButton = new HoverButton( CaptionButton.Minimize );
	private bool active;
	private bool dragArmed;
	private Point dragStart;
	/// <summary>
	/// Initializes an instance of this class holding a pane.
	/// </summary>
	public DockItem( BaseForm tool ) {
		Tool = tool;
		SetStyle( ControlStyles.ResizeRedraw, true );
		closeButton.Anchor = pinButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		closeButton.Click += new EventHandler( HandleCloseClick );
		pinButton.Click += new EventHandler( HandlePinClick );
		tool.TextChanged += new EventHandler( HandleTextChanged );
		Controls.Add( closeButton );
		Controls.Add( pinButton );
		Controls.Add( tool );
		HookMouseDown( tool );
	}
	/// <summary>
	/// A press inside the pane activates it and focuses the pressed control, as Windows does for a child window.
	/// </summary>
	private void HookMouseDown( Control control ) {
		if( control is ToolStrip ) {
			return;
		}
		control.MouseDown += new MouseEventHandler( HandleToolMouseDown );
		control.ControlAdded += delegate( object sender, ControlEventArgs e ) { HookMouseDown( e.Control ); };
		foreach( Control c in control.Controls ) {
			HookMouseDown( c );
		}
	}
	private void HandleToolMouseDown( object sender, MouseEventArgs e ) {
		Control control = (Control)sender;
		if( !control.Focused && Tool.IsPaneOpen( ) ) {
			ShowHotSpot( true );
			control.Focus( );
			FindForm( ).Invalidate( true );
		}
	}
	/// <summary>
	/// Gets the tab rectangle drawn in the host's auto-hide strip.
	/// </summary>
	public RectangleF GetToolRect() {
		return toolRect;
	}
	public void SetToolRect( RectangleF rect ) {
		toolRect = rect;
	}
	/// <summary>
	/// Shows the caption as active and focuses the pane again, or shows it inactive.
	/// </summary>
	public void ShowHotSpot( bool show ) {
		active = show;
		Invalidate( );
		if( show && Tool.IsPaneOpen( ) ) {
			Tool.ActivatePane( );
		}
	}
	/// <summary>
	/// Writes the keys of the pane and whether it is open and shown.
	/// </summary>
	public void SaveToXml( XmlTextWriter writer ) {
		writer.WriteStartElement( typeof( DockItem ).Name );
		writer.WriteAttributeString( nameof( BaseForm.PanelKey ), Tool.PanelKey );
		if( Tool.PanelKey2 != null ) {
			writer.WriteAttributeString( nameof( BaseForm.PanelKey2 ), Tool.PanelKey2 );
		}
		writer.WriteAttributeString( nameof( BaseForm.IsPaneOpen ), XmlConvert.ToString( Tool.IsPaneOpen( ) ) );
		writer.WriteAttributeString( nameof( Visible ), XmlConvert.ToString( Tool.Locktainer.GetCurrent( ) == this ) );
		writer.WriteEndElement( );
	}
	/// <summary>
	/// Lays out the caption and its buttons for the band this item is in.
	/// </summary>
	internal void UpdateCaption() {
		DockBand band = Parent as DockBand;
		int height = band != null && band.showCaption ? band.captionHeight : 0;
		Padding = new Padding( 0, height, 0, 0 );
		closeButton.Location = new Point( Width - 18, ( height - closeButton.Height ) / 2 );
		pinButton.Location = new Point( Width - 36, closeButton.Top );
		closeButton.Visible = height > 0;
		pinButton.Visible = height > 0 && ( band.IsAutoHidden( ) || band.CanAutoHide( ) );
		pinButton.SetKind( band != null && band.IsAutoHidden( ) ? CaptionButton.Restore : CaptionButton.Minimize );
		Invalidate( );
	}
	private void HandleCloseClick( object sender, EventArgs e ) {
		Tool.ClosePane( );
	}
	private void HandlePinClick( object sender, EventArgs e ) {
		( (DockBand)Parent ).ToggleAutoHide( );
	}
	private void HandleTextChanged( object sender, EventArgs e ) {
		Invalidate( );
	}
	protected override void OnEnter( EventArgs e ) {
		base.OnEnter( e );
		active = true;
		Invalidate( );
	}
	protected override void OnLeave( EventArgs e ) {
		base.OnLeave( e );
		active = false;
		Invalidate( );
	}
	/// <summary>
	/// Draws the caption: the title of the pane, or a tab for each open item of the band.
	/// </summary>
	protected override void OnPaint( PaintEventArgs e ) {
		base.OnPaint( e );
		DockBand band = Parent as DockBand;
		tabRects.Clear( );
		if( band == null || Padding.Top == 0 ) {
			return;
		}
		Graphics g = e.Graphics;
		bool lit = active && ContainsFocus;
		g.FillRectangle( lit ? SystemBrushes.ActiveCaption : SystemBrushes.Control, 0, 0, Width, Padding.Top );
		int x = 2;
		foreach( DockItem t in band.Tools ) {
			string text = band.Tools.Count == 1 ? t.Tool.Text : t.Tool.GetText( );
			Rectangle r = new Rectangle( x, 1, (int)g.MeasureString( text, Font ).Width + 24, Padding.Top - 1 );
			bool tab = t == this && band.Tools.Count > 1;
			if( tab ) {
				g.FillRectangle( SystemBrushes.Window, r );
				g.DrawRectangle( SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height );
			}
			if( t.Tool.Icon != null ) {
				g.DrawIcon( t.Tool.Icon, new Rectangle( x + 3, ( Padding.Top - 16 ) / 2, 16, 16 ) );
			}
			g.DrawString( text, Font, lit && !tab ? SystemBrushes.ActiveCaptionText : SystemBrushes.ControlText, x + 21, ( Padding.Top - Font.Height ) / 2 );
			tabRects.Add( r );
			x += r.Width;
		}
	}
	/// <summary>
	/// A press on another tab shows that item; a press on this tab or the caption may start a drag.
	/// </summary>
	protected override void OnMouseDown( MouseEventArgs e ) {
		base.OnMouseDown( e );
		DockBand band = Parent as DockBand;
		if( band == null || e.Button != MouseButtons.Left || e.Y >= Padding.Top ) {
			return;
		}
		for( int i = 0; i < tabRects.Count && i < band.Tools.Count; i++ ) {
			if( tabRects[ i ].Contains( e.Location ) && band.Tools[ i ] != this ) {
				band.Tools[ i ].Tool.ActivatePane( );
				return;
			}
		}
		Tool.ActivatePane( );
		dragArmed = true;
		dragStart = e.Location;
	}
	protected override void OnMouseMove( MouseEventArgs e ) {
		base.OnMouseMove( e );
		DockBand band = Parent as DockBand;
		if( !dragArmed || band == null || e.Button != MouseButtons.Left || DockHost.GetAutoLayout( ) ) {
			return;
		}
		if( !band.IsDragging && Math.Abs( e.X - dragStart.X ) <= SystemInformation.DragSize.Width && Math.Abs( e.Y - dragStart.Y ) <= SystemInformation.DragSize.Height ) {
			return;
		}
		band.IsDragging = true;
		Cursor = Cursors.SizeAll;
		DockBand.DragItem( this, Control.MousePosition, false );
	}
	protected override void OnMouseUp( MouseEventArgs e ) {
		base.OnMouseUp( e );
		DockBand band = Parent as DockBand;
		dragArmed = false;
		Cursor = Cursors.Default;
		if( band != null && band.IsDragging ) {
			band.IsDragging = false;
			DockBand.DragItem( this, Control.MousePosition, true );
		}
	}
}
