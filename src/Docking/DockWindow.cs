using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// A floating window holding one band.
/// </summary>
public class DockWindow : Form {
	private DockBand band = new DockBand();
	/// <summary>
	/// Initializes an instance of this class.
	/// </summary>
	public DockWindow() {
		FormBorderStyle = FormBorderStyle.SizableToolWindow;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		band.Dock = DockStyle.Fill;
		Controls.Add( band );
		DockHost.RegisterWindow( this );
	}
	public DockBand GetBand() {
		return band;
	}
	protected override void OnActivated( EventArgs e ) {
		base.OnActivated( e );
		DockHost.BringWindowToFront( this );
	}
	/// <summary>
	/// Closing the window closes its panes; it shows again with the first of them shown again.
	/// </summary>
	protected override void OnFormClosing( FormClosingEventArgs e ) {
		base.OnFormClosing( e );
		if( e.CloseReason == CloseReason.UserClosing ) {
			e.Cancel = true;
			foreach( DockItem item in new List<DockItem>( band.Tools ) ) {
				item.Tool.ClosePane( );
			}
		}
	}
	/// <summary>
	/// Writes the bounds and the band, when a pane is open in it.
	/// </summary>
	internal void SaveLayout( XmlTextWriter writer ) {
		if( !band.HasContent( ) ) {
			return;
		}
		writer.WriteStartElement( StringTable.aij( 272670293 ) );
		writer.WriteAttributeString( nameof( Left ), XmlConvert.ToString( Left ) );
		writer.WriteAttributeString( nameof( Top ), XmlConvert.ToString( Top ) );
		writer.WriteAttributeString( nameof( Width ), XmlConvert.ToString( Width ) );
		writer.WriteAttributeString( nameof( Height ), XmlConvert.ToString( Height ) );
		band.SaveLayout( writer );
		writer.WriteEndElement( );
	}
	internal void LoadLayout( XmlReader reader ) {
		reader.Read( );
		Bounds = new Rectangle( XmlConvert.ToInt32( reader.GetAttribute( nameof( Left ) ) ), XmlConvert.ToInt32( reader.GetAttribute( nameof( Top ) ) ), XmlConvert.ToInt32( reader.GetAttribute( nameof( Width ) ) ), XmlConvert.ToInt32( reader.GetAttribute( nameof( Height ) ) ) );
		while( reader.Read( ) ) {
			if( reader.NodeType == XmlNodeType.Element && reader.Name == typeof( DockBand ).Name ) {
				band.LoadLayout( reader.ReadSubtree( ) );
			}
		}
		reader.Close( );
	}
}
