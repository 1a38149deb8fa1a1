using System;
using System.Windows.Forms;

/// <summary>
/// The base of every pane: a form shown inside a DockItem of a DockBand, found in a layout by its keys.
/// </summary>
public class BaseForm : Form {
	public string PanelKey;
	public string PanelKey2;
	public DockBand Locktainer;
	private DockItem toolbar;
	private ViewMode viewMode = ViewMode.Docked;
	private bool hideOnClose;
	private string tabText;
	/// <summary>
	/// Initializes an instance of this class.
	/// </summary>
	public BaseForm() {
		TopLevel = false;
		toolbar = new DockItem( this );
		DockHost.RegisterItem( this );
	}
	public DockItem GetToolbar() {
		return toolbar;
	}
	/// <summary>
	/// Gets Float for a pane that only floats, Solid for one that docks.
	/// </summary>
	public ViewMode GetMode() {
		return viewMode == ViewMode.Float ? ViewMode.Float : ViewMode.Solid;
	}
	/// <summary>
	/// Sets where the pane docks when it has no place yet.
	/// </summary>
	public void SetViewMode( ViewMode mode ) {
		viewMode = mode;
	}
	/// <summary>
	/// Sets whether closing the pane only hides it, keeping its place.
	/// </summary>
	public void SetHideOnClose( bool state ) {
		hideOnClose = state;
	}
	/// <summary>
	/// Gets the text of the pane's tab.
	/// </summary>
	public string GetText() {
		return tabText ?? Text;
	}
	public void SetTabText( string text ) {
		tabText = text;
		toolbar.Invalidate( );
	}
	/// <summary>
	/// Gets whether the pane is in the layout and not closed.
	/// </summary>
	public bool IsPaneOpen() {
		return Locktainer != null && Locktainer.Tools.Contains( toolbar );
	}
	/// <summary>
	/// Gets whether the pane is open, the shown tab of its band, and its band is not folded into an auto-hide strip.
	/// </summary>
	public bool IsPaneVisible() {
		return IsPaneOpen( ) && Locktainer.GetCurrent( ) == toolbar && Locktainer.Parent != null;
	}
	/// <summary>
	/// Opens the pane again where it was, or hides it keeping its place.
	/// </summary>
	public void SetPaneVisible( bool visible ) {
		if( Locktainer != null ) {
			Locktainer.SetToolOpen( toolbar, visible );
		}
	}
	/// <summary>
	/// Shows the pane's tab and gives it the focus; a pane with no place yet is docked where its view mode says.
	/// </summary>
	public void ActivatePane() {
		if( Locktainer == null ) {
			DockBand.PlaceItem( toolbar, viewMode );
		}
		if( !IsPaneOpen( ) ) {
			return;
		}
		Locktainer.ShowTool( toolbar );
		if( Locktainer.FindForm( ) is DockWindow ) {
			Locktainer.FindForm( ).Activate( );
		}
		OnActivated( EventArgs.Empty );
	}
	/// <summary>
	/// Gets the window the pane is shown in: the main window when docked, else its floating window.
	/// </summary>
	public Control GetHostControl() {
		return Locktainer.FindForm( );
	}
	/// <summary>
	/// Closes the pane from its caption: hides it, or takes it out of the layout and disposes it.
	/// </summary>
	internal void ClosePane() {
		if( hideOnClose ) {
			SetPaneVisible( false );
		} else {
			Locktainer.RemoveTool( toolbar );
			toolbar.Dispose( );
		}
	}
}
