using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;

/// <summary>
/// Represents an area capable of hosting docked bands.
/// </summary>
public sealed class DockHost : DockBand {
	private System.ComponentModel.Container components;
	private System.Windows.Forms.ToolTip lockToolTip;
	private DockItem lastTool;
	private DockItem focusedTool;
	private DockBand current;
	private static ItemStateHandler TickEvent;
	private Collection<DockBand> leftToolbars = new Collection<DockBand>();         //Keep toolbars ordered.
	private Collection<DockBand> topToolbars = new Collection<DockBand>();          //Keep toolbars ordered.
	private Collection<DockBand> rightToolbars = new Collection<DockBand>();        //*
	public Collection<DockBand> bottomBands = new Collection<DockBand>();           //*
	public static bool isLayoutSuspended = false;
	public static bool isDragging = false;
	public static bool isLoadingLayout = false;
	public static bool mouseDownPending = false;
	private static Collection<DockItem> items = new Collection<DockItem>();
	private static Collection<DockItem> primaryItems = new Collection<DockItem>();
	private static Collection<DockItem> secondaryItems = new Collection<DockItem>();
	private static ArrayList bands = new ArrayList();
	private static ArrayList windows = new ArrayList();
	private static ArrayList hosts = new ArrayList();
	private static bool autoLayout = true;
	private static DropIndicatorForm dropIndicator = null;
	private static bool suppressDrag = false;
	private void InitializeInstanceFields() {
		SetStyle( ControlStyles.DoubleBuffer, true );
		SetStyle( ControlStyles.AllPaintingInWmPaint, true );
		SetMode( ViewMode.Solid );
		reloaded = false;
		StateHandler = new ItemStateHandler( HandleItemState );
		RegisterHost( this );
	}
	/// <summary>
	/// Initializes an instance of this class using a Container
	/// </summary>
	public DockHost( IContainer container ) {
		container.Add( this );
		InitializeComponent( );
		InitializeInstanceFields( );
	}
	/// <summary>
	/// Initializes an instance of this class.
	/// </summary>
	public DockHost() {
		InitializeComponent( );
		InitializeInstanceFields( );
	}
	/// <summary>
	/// Required by .Net.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( disposing && components != null )
			components.Dispose( );
		base.Dispose( disposing );
	}
	#region ·BUILD_COMPONENTS·
	/// <summary>
	/// Required by .Net.
	/// </summary>
	private void InitializeComponent() {
		lockToolTip = new System.Windows.Forms.ToolTip();
		lockToolTip.Active = false;
		lockToolTip.ShowAlways = true;
	}
	#endregion
	/// <summary>
	/// Gets whether automatic layout is enabled.
	/// </summary>
	/// <returns></returns>
	public bool IsAutoLayoutEnabled() {
		return GetAutoLayout( );
	}
	/// <summary>
	/// Sets whether automatic layout is enabled.
	/// </summary>
	/// <param name="state"></param>
	public void ApplyAutoLayout( bool state ) {
		SetAutoLayout( state );
	}
	/// <summary>
	/// Passes controls that are not bands, items or hover buttons on to the parent.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnControlAdded( ControlEventArgs e ) {
		if( !( e.Control is DockBand ) && !( e.Control is DockItem ) && !( e.Control is HoverButton ) ) {
			if( Parent != null ) {
				Parent.Controls.Add( e.Control );
			} else {
				Controls.Remove( e.Control );
			}
			Invalidate( );
			return;
		}
		base.OnControlAdded( e );
	}
	/// <summary>
	/// Draws the auto-hide tabs of the docked bands on each side.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnPaint( PaintEventArgs e ) {
		Graphics g = e.Graphics;

		if( Tools.Count == 0 ) {
			g.Clear( SystemColors.Control );
			Rectangle r = new Rectangle( LeftWidth, TopHeight, Width - LeftWidth - RightWidth, Height - TopHeight - BottomHeight );
			g.FillRectangle( SystemBrushes.ControlDark, r );
		} else
			base.OnPaint( e );

		//Draw AutoHide Tools On Top.
		int x = 3 + LeftWidth;
		SizeF tS;
		int hotspotXEnd = 0;
		foreach( DockBand rP in topToolbars ) {
			foreach( DockItem b in rP.Tools ) {             //Drawing text one-by one!
				tS = g.MeasureString( b.Tool.GetText( ), this.Font ); //Get text size.
				hotspotXEnd = x + (int)tS.Width + 18;           //Tool outline is offset based on the size of the text drawn.
				g.TextRenderingHint = this.Font.Name.Equals( StringTable.aij( 272669820 ), StringComparison.OrdinalIgnoreCase ) ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				g.DrawString( b.Tool.GetText( ), this.Font, SystemBrushes.ControlDarkDark, x + 18, 3 );
				Icon i = new Icon( b.Tool.Icon, 16, 16 );       //Requires the <using System.Drawing;> dependency
				g.DrawIcon( i, new Rectangle( x + 3, 2, 16, 16 ) );   //Draw Tool icon.
				i.Dispose( );
				g.DrawLine( SystemPens.ControlDark, x, 0, x, (19 - 2) );
				g.DrawLine( SystemPens.ControlDark, x, (19 - 2), x + 2, 19 );
				g.DrawLine( SystemPens.ControlDark, x + 2, 19, hotspotXEnd - 2, 19 );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd - 2, 19, hotspotXEnd, (19 - 2) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd, 0, hotspotXEnd, (19 - 2) );
				tS.Height = 19 + 1;                             //fix height.
				tS.Width += 18;                                 //Update width to new width.
				b.SetToolRect( new RectangleF( x, 0, tS.Width, TopHeight ) );
				x += (int)tS.Width;                             //Mark next draw position.
			}
			x += 16;                                            //Add distance between Tools
		}

		//Draw AutoHide Tools On Bottom.
		x = 3 + LeftWidth;
		SizeF tsS;
		int y = this.Height;
		foreach( DockBand rP in bottomBands ) {
			foreach( DockItem b in rP.Tools ) {             //Drawing text one-by one!
				tsS = g.MeasureString( b.Tool.GetText( ), this.Font ); //Get text size.
				hotspotXEnd = x + (int)tsS.Width + 18;           //Tool outline is offset based on the size of the text drawn.
				g.TextRenderingHint = this.Font.Name.Equals( StringTable.aij( 272669820 ), StringComparison.OrdinalIgnoreCase ) ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				g.DrawString( b.Tool.GetText( ), this.Font, SystemBrushes.ControlDarkDark, x + 18, y - 3 - tsS.Height );
				Icon i = new Icon( b.Tool.Icon, 16, 16 );       //Requires the <using System.Drawing;> dependency
				g.DrawIcon( i, new Rectangle( x + 3, this.Height - BottomHeight + 5, 16, 16 ) );   //Draw Tool icon.
				i.Dispose( );
				g.DrawLine( SystemPens.ControlDark, x, y, x, (y - 19 + 2) );
				g.DrawLine( SystemPens.ControlDark, x, (y - 19 + 2), x + 2, (y - 19) );
				g.DrawLine( SystemPens.ControlDark, x + 2, (y - 19), hotspotXEnd - 2, (y - 19) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd - 2, (y - 19), hotspotXEnd, (y - 19 + 2) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd, y, hotspotXEnd, (y - 19 + 2) );
				tsS.Height = 19 + 1;                            //fix height.
				tsS.Width += 18;                                //Update width to new width.
				b.SetToolRect( new RectangleF( x, ( this.Height - tsS.Height - 2 ), tsS.Width, BottomHeight + 2 ) );
				x += (int)tsS.Width;                            //Mark next draw position.
			}
			x += 16;                                            //Add distance between Tools
		}

		//Draw AutoHide Tools On Left.
		g.RotateTransform( 90.0F );
		x = 3 + TopHeight;
		foreach( DockBand rP in leftToolbars ) {
			foreach( DockItem b in rP.Tools ) {             //Drawing text one-by one!
				tS = g.MeasureString( b.Tool.GetText( ), this.Font ); //Get text size.
				hotspotXEnd = x + (int)tS.Width + 18;           //Tool outline is offset based on the size of the text drawn.
				g.TextRenderingHint = this.Font.Name.Equals( StringTable.aij( 272669820 ), StringComparison.OrdinalIgnoreCase ) ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				g.DrawString( b.Tool.GetText( ), this.Font, SystemBrushes.ControlDarkDark, x + 18, -tS.Height );
				Icon i = new Icon( b.Tool.Icon, 16, 16 );       //Requires the <using System.Drawing;> dependency
				g.DrawIcon( i, new Rectangle( 2, x + 3, 16, 16 ) );   //Draw Tool icon.
				i.Dispose( );
				g.DrawLine( SystemPens.ControlDark, x, 0, x, (-19 + 2) );
				g.DrawLine( SystemPens.ControlDark, x, (-19 + 2), x + 2, (-19) );
				g.DrawLine( SystemPens.ControlDark, x + 2, (-19), hotspotXEnd - 2, (-19) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd - 2, (-19), hotspotXEnd, (-19 + 2) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd, 0, hotspotXEnd, (-19 + 2) );
				tS.Height = 19 + 1;                             //fix height.
				tS.Width += 18;                                 //Update width to new width.
				b.SetToolRect( new RectangleF( 0, x, LeftWidth, tS.Width ) );
				x += (int)tS.Width;                             //Mark next draw position.
			}
			x += 16;                                            //Add distance between Tools
		}

		//Draw AutoHide Tools On Right.
		x = 3 + TopHeight;
		y = -this.Width;
		foreach( DockBand rP in rightToolbars ) {
			foreach( DockItem b in rP.Tools ) {             //Drawing text one-by one!
				tS = g.MeasureString( b.Tool.GetText( ), this.Font ); //Get text size.
				hotspotXEnd = x + (int)tS.Width + 18;           //Tool outline is offset based on the size of the text drawn.
				g.TextRenderingHint = this.Font.Name.Equals( StringTable.aij( 272669820 ), StringComparison.OrdinalIgnoreCase ) ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				g.DrawString( b.Tool.GetText( ), this.Font, SystemBrushes.ControlDarkDark, x + 18, y + 3 );
				Icon i = new Icon( b.Tool.Icon, 16, 16 );       //Requires the <using System.Drawing;> dependency
				g.DrawIcon( i, new Rectangle( this.Width - RightWidth + 5, x + 3, 16, 16 ) );   //Draw Tool icon.
				i.Dispose( );
				g.DrawLine( SystemPens.ControlDark, x, y, x, (y + 19 - 2) );
				g.DrawLine( SystemPens.ControlDark, x, (y + 19 - 2), x + 2, (y + 19) );
				g.DrawLine( SystemPens.ControlDark, x + 2, (y + 19), hotspotXEnd - 2, (y + 19) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd - 2, (y + 19), hotspotXEnd, (y + 19 - 2) );
				g.DrawLine( SystemPens.ControlDark, hotspotXEnd, y, hotspotXEnd, (y + 19 - 2) );
				tS.Height = 19 + 1;                             //fix height.
				tS.Width += 18;                                 //Update width to new width.
				b.SetToolRect( new RectangleF( this.Width - tS.Height - 2, x, RightWidth, tS.Width + 2 ) );
				x += (int)tS.Width;                             //Mark next draw position.
			}
			x += 16;                                            //Add distance between Tools
		}
	}
	/// <summary>
	/// Docks a band to a side of this host, or removes it from all sides.
	/// </summary>
	/// <param name="tC"></param>
	/// <param name="dock"></param>
	/// <param name="add"></param>
	public void DockBandToSide( DockBand tC, DockStyle dock, bool add ) {
		if( tC == null ) {
			return;
		}

		switch( dock ) {
			case DockStyle.Left:
				tC.SetDocking( add ? dock : DockStyle.None );
				LeftWidth = AddDockedCollection( tC, add, leftToolbars );
				break;
			case DockStyle.Top:
				tC.SetDocking( add ? dock : DockStyle.None );
				TopHeight = AddDockedCollection( tC, add, topToolbars );
				break;
			case DockStyle.Right:
				tC.SetDocking( add ? dock : DockStyle.None );
				RightWidth = AddDockedCollection( tC, add, rightToolbars );
				break;
			case DockStyle.Bottom:
				tC.SetDocking( add ? dock : DockStyle.None );
				BottomHeight = AddDockedCollection( tC, add, bottomBands );
				break;
			default:
				tC.SetDocking( DockStyle.None );
				LeftWidth = AddDockedCollection( tC, false, leftToolbars );
				TopHeight = AddDockedCollection( tC, false, topToolbars );
				RightWidth = AddDockedCollection( tC, false, rightToolbars );
				BottomHeight = AddDockedCollection( tC, false, bottomBands );
				break;
		}

		RepositionDockedCollections( );
	}
	/// <summary>
	/// Used by DockBandToSide to add or remove a band and get the thickness of a side.
	/// </summary>
	/// <param name="tC"></param>
	/// <param name="b"></param>
	/// <param name="tCs"></param>
	/// <returns></returns>
	private int AddDockedCollection( DockBand tC, bool b, Collection<DockBand> tCs ) {
		if( b == true ) {
			tCs.Add( tC );
		} else if( tCs.Contains( tC ) ) {
			current = null;
			tCs.Remove( tC );
			Controls.Remove( tC );
		}

		if( tCs.Count > 0 ) {
			return 22;
		} else {
			return 0;
		}
	}
	/// <summary>
	/// Marks a pending left mouse press.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseDown( MouseEventArgs e ) {
		base.OnMouseDown( e );
		if( !isDragging && e.Button == MouseButtons.Left ) {
			mouseDownPending = true;
		}
	}
	protected override void OnMouseUp( MouseEventArgs e ) {
		base.OnMouseUp( e );
	}
	/// <summary>
	/// Handles showing bands from their tabs and tab tooltips.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseMove( MouseEventArgs e ) {
		base.OnMouseMove( e );

		if( current != null && current.IsDragging == true ) return;

		foreach( DockBand rP in leftToolbars ) {
			foreach( DockItem itemInBar in rP.Tools ) {
				int l = (int)itemInBar.GetToolRect( ).Left, t = (int)itemInBar.GetToolRect( ).Top, w = (int)itemInBar.GetToolRect( ).Width, h = (int)itemInBar.GetToolRect( ).Height;
				Rectangle r1 = new Rectangle( l, t, w, h );
				Rectangle r0 = this.RectangleToScreen( r1 );
				if( r0.Contains( System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y ) ) {
					if( mouseDownPending == true && current == rP && rP.GetCurrent( ) == itemInBar ) {
						this.Focus( );
						rP.FocusTool( );
					}
					if( isDragging == true || mouseDownPending == true ) {
						rP.ShowTool( itemInBar );
					}
					if( rP != current ) {
						if( isDragging == true || mouseDownPending == true ) {
							isPopup = true;
							isSwitchPopup = true;
							if( current != null ) {
								current.SetHidden( true );
							}
							Controls.Remove( current );
							current = rP;
							Size s = rP.Size;
							rP.Dock = DockStyle.None;
							rP.Location = new System.Drawing.Point( LeftWidth, TopHeight );
							rP.Size = new Size( s.Width, Height - TopHeight - BottomHeight );
							rP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
							Controls.Add( rP );
							rP.OnPaint( );
							isPopup = false;
							isSwitchPopup = false;
						} else {
							mouseDownPending = false;
						}
					} else {
						mouseDownPending = false;
					}
					if( lastTool != itemInBar ) {                   //lastTool is used to keep track of the location of the cursor.
						lockToolTip.SetToolTip( this, itemInBar.Tool.Text );
						lockToolTip.Active = true;
						lastTool = itemInBar;
					}
					return;
				}
			}
		}
		foreach( DockBand rP in rightToolbars ) {
			foreach( DockItem itemInBar in rP.Tools ) {
				int l = (int)itemInBar.GetToolRect( ).Left, t = (int)itemInBar.GetToolRect( ).Top, w = (int)itemInBar.GetToolRect( ).Width, h = (int)itemInBar.GetToolRect( ).Height;
				Rectangle r1 = new Rectangle( l, t, w, h );
				Rectangle r0 = this.RectangleToScreen( r1 );
				if( r0.Contains( System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y ) ) {
					if( mouseDownPending == true && current == rP && rP.GetCurrent( ) == itemInBar ) {
						this.Focus( );
						rP.FocusTool( );
					}
					if( isDragging == true || mouseDownPending == true ) {
						rP.ShowTool( itemInBar );
					}
					if( rP != current ) {
						if( isDragging == true || mouseDownPending == true ) {
							if( current != null ) {
								current.SetHidden( true );
							}
							Controls.Remove( current );
							current = rP;
							Size s = rP.Size;
							rP.Dock = DockStyle.None;
							rP.Location = new Point( this.Width - s.Width - RightWidth, TopHeight );
							rP.Size = new Size( s.Width, Height - TopHeight - BottomHeight );
							rP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
							Controls.Add( rP );
							rP.OnPaint( );
						} else {
							mouseDownPending = false;
						}
					} else {
						mouseDownPending = false;
					}
					if( lastTool != itemInBar ) {
						lockToolTip.SetToolTip( this, itemInBar.Tool.Text );
						lockToolTip.Active = true;
						lastTool = itemInBar;
					}
					return;
				}
			}
		}
		foreach( DockBand rP in topToolbars ) {
			foreach( DockItem itemInBar in rP.Tools ) {
				int l = (int)itemInBar.GetToolRect( ).Left, t = (int)itemInBar.GetToolRect( ).Top, w = (int)itemInBar.GetToolRect( ).Width, h = (int)itemInBar.GetToolRect( ).Height;
				Rectangle r1 = new Rectangle( l, t, w, h );
				Rectangle r0 = this.RectangleToScreen( r1 );
				if( r0.Contains( System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y ) ) {
					if( mouseDownPending == true && current == rP && rP.GetCurrent( ) == itemInBar ) {
						this.Focus( );
						rP.FocusTool( );
					}
					if( isDragging == true || mouseDownPending == true ) {
						rP.ShowTool( itemInBar );
					}
					if( rP != current ) {
						if( isDragging == true || mouseDownPending == true ) {
							if( current != null ) {
								current.SetHidden( true );
							}
							Controls.Remove( current );
							current = rP;
							Size s = rP.Size;
							rP.Dock = DockStyle.None;
							rP.Location = new Point( LeftWidth, TopHeight );
							rP.Size = new Size( Width - LeftWidth - RightWidth, s.Height );
							rP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
							Controls.Add( rP );
							rP.OnPaint( );
						} else {
							mouseDownPending = false;
						}
					} else {
						mouseDownPending = false;
					}
					if( lastTool != itemInBar ) {
						lockToolTip.SetToolTip( this, itemInBar.Tool.Text );
						lockToolTip.Active = true;
						lastTool = itemInBar;
					}
					return;
				}
			}
		}
		foreach( DockBand rP in bottomBands ) {
			foreach( DockItem itemInBar in rP.Tools ) {
				int l = (int)itemInBar.GetToolRect( ).Left, t = (int)itemInBar.GetToolRect( ).Top, w = (int)itemInBar.GetToolRect( ).Width, h = (int)itemInBar.GetToolRect( ).Height;
				Rectangle r1 = new Rectangle( l, t, w, h );
				Rectangle r0 = this.RectangleToScreen( r1 );
				if( r0.Contains( System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y ) ) {
					if( mouseDownPending == true && current == rP && rP.GetCurrent( ) == itemInBar ) {
						this.Focus( );
						rP.FocusTool( );
					}
					if( isDragging == true || mouseDownPending == true ) {
						rP.ShowTool( itemInBar );
					}
					if( rP != current ) {
						if( isDragging == true || mouseDownPending == true ) {
							if( current != null ) {
								current.SetHidden( true );
							}
							Controls.Remove( current );
							current = rP;
							Size s = rP.Size;
							rP.Dock = DockStyle.None;
							rP.Location = new Point( LeftWidth, Height - s.Height - BottomHeight );
							rP.Size = new Size( Width - LeftWidth - RightWidth, s.Height );
							rP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
							Controls.Add( rP );
							rP.OnPaint( );
						} else {
							mouseDownPending = false;
						}
					} else {
						mouseDownPending = false;
					}
					if( lastTool != itemInBar ) {
						lockToolTip.SetToolTip( this, itemInBar.Tool.Text );
						lockToolTip.Active = true;
						lastTool = itemInBar;
					}
					return;
				}
			}
		}
		mouseDownPending = false;
		if( current != null ) {                                         //Check if we've moved out of the band area.
			Rectangle r = current.RectangleToScreen( current.ClientRectangle );
			if( r.Contains( System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y ) == false ) {
				this.Focus( );
				current.FocusTool( );
			}
		}
	}
	/// <summary>
	/// When the mouse leaves the host, the tooltip is reset.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseLeave( EventArgs e ) {
		base.OnMouseLeave( e );
		lockToolTip.Active = false;
		lockToolTip.RemoveAll( );
		lastTool = null;
	}
	/// <summary>
	/// Hide the current visible band.
	/// </summary>
	internal void ClearActiveBand() {
		Controls.Remove( current );
		current = null;
	}
	/// <summary>
	/// Hooks key and activation events of the parent form.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnParentChanged( EventArgs e ) {
		if( Parent is Form ) {
			Form form = Parent as Form;
			form.KeyDown += HandleKeyDown;
			form.KeyUp += HandleKeyUp;
			form.Deactivate += HandleDeactiveEvent;
			form.Activated += HandleActiveEvent;
		}

		base.OnParentChanged( e );
	}
	/// <summary>
	/// Remembers and hides the focused item when the form is deactivated.
	/// </summary>
	private void HandleDeactiveEvent(object sender, System.EventArgs e) {
		try {
			foreach( DockItem tool in GetPrimaryItems( ) ) {
				DockBand findTC = tool.Tool.Locktainer;
				if( findTC != null && findTC.GetCurrent( ) == tool && findTC.ContainsFocus ) {
					focusedTool = tool;
					tool.ShowHotSpot( false );
					break;
				}
			}
		} catch( Exception ex ) {
			MessageDialog pd = new MessageDialog( StringTable.aij( 272669785 )+ex.Message, string.Empty, StringTable.aij( 272683559 ), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK );
			pd.ShowDialog( ); //Buttons are turned to default OK.
			pd.Dispose( );
		} finally {
			this.Invalidate( true );
		}
	}
	/// <summary>
	/// Shows the remembered item again when the form is activated.
	/// </summary>
	private void HandleActiveEvent(object sender, System.EventArgs e) {
		try {
			if( focusedTool != null ) {
				focusedTool.ShowHotSpot( true );
			}
		} catch( Exception ex ) {
			MessageDialog pd = new MessageDialog( StringTable.aij( 272669785 )+ex.Message, string.Empty, StringTable.aij( 272683559 ), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK );
			pd.ShowDialog( ); //Buttons are turned to default OK.
			pd.Dispose( );
		} finally {
			this.Invalidate( true );
		}
	}
	/// <summary>
	/// This function is used during saving of settings.
	/// </summary>
	/// <param name="writer"></param>
	internal override void SaveLayout( XmlTextWriter writer ) {
		writer.WriteStartElement( StringTable.aij( 272670353 ) );
		writer.WriteAttributeString( StringTable.aij( 272670342 ), Parent.GetType( ).FullName );
		foreach( DockBand rP in barCollections ) {
			if( rP.Dock != DockStyle.None ) {
				rP.SetDocking( DockStyle.None );
				rP.SaveLayout( writer );
			}
		}
		foreach( DockItem t in Tools ) {
			t.SaveToXml( writer );
		}
		foreach( DockBand rP in topToolbars ) {
			rP.SaveLayout( writer );
		}
		foreach( DockBand rP in bottomBands ) {
			rP.SaveLayout( writer );
		}
		foreach( DockBand rP in rightToolbars ) {
			rP.SaveLayout( writer );
		}
		foreach( DockBand rP in leftToolbars ) {
			rP.SaveLayout( writer );
		}
		writer.WriteEndElement( );
	}
	/// <summary>
	/// This function is used during reloading of settings.
	/// </summary>
	/// <param name="reader"></param>
	internal override void LoadLayout( XmlReader reader ) {
		base.LoadLayout( reader );
	}

	#region Registry

	/// <summary>
	/// Gets the collection of registered items.
	/// </summary>
	public static Collection<DockItem> GetItems() {
		return items;
	}
	/// <summary>
	/// Sets the collection of registered items.
	/// </summary>
	public static void SetItems( Collection<DockItem> toolbars ) {
		items = toolbars;
	}
	/// <summary>
	/// Gets the collection of primary items.
	/// </summary>
	public static Collection<DockItem> GetPrimaryItems() {
		return primaryItems;
	}
	/// <summary>
	/// Sets the collection of primary items.
	/// </summary>
	public static void SetPrimaryItems( Collection<DockItem> hotspots ) {
		primaryItems = hotspots;
	}
	/// <summary>
	/// Gets the collection of secondary items.
	/// </summary>
	public static Collection<DockItem> GetSecondaryItems() {
		return secondaryItems;
	}
	/// <summary>
	/// Sets the collection of secondary items.
	/// </summary>
	public static void SetSecondaryItems( Collection<DockItem> autoHideTools ) {
		secondaryItems = autoHideTools;
	}
	/// <summary>
	/// Gets whether automatic layout is enabled.
	/// </summary>
	public static bool GetAutoLayout() {
		return autoLayout;
	}
	/// <summary>
	/// Sets whether automatic layout is enabled.
	/// </summary>
	public static void SetAutoLayout( bool state ) {
		autoLayout = state;
	}
	/// <summary>
	/// Gets the drop indicator.
	/// </summary>
	internal static DropIndicatorForm GetDropIndicator() {
		return dropIndicator;
	}
	/// <summary>
	/// Sets the drop indicator.
	/// </summary>
	internal static void SetDropIndicator( DropIndicatorForm value ) {
		dropIndicator = value;
	}
	/// <summary>
	/// Gets whether dragging is suppressed.
	/// </summary>
	internal static bool IsSuppressDrag() {
		return suppressDrag;
	}
	/// <summary>
	/// Sets whether dragging is suppressed.
	/// </summary>
	internal static void SetSuppressDrag( bool state ) {
		suppressDrag = state;
	}
	/// <summary>
	/// Registers a band and its state handler with the manager.
	/// </summary>
	internal static void RegisterBand( DockBand toolbar ) {
		if( bands.Contains( toolbar ) ) {
			return;
		}

		if( toolbar == null ) {
			throw new ArgumentNullException( StringTable.aij( 272670387 ) );
		}
		
		toolbar.Disposed += new EventHandler(UpdateCollections);
		bands.Add( toolbar );
		TickEvent += toolbar.StateHandler;
	}
	/// <summary>
	/// Unregisters a band and its state handler from the manager.
	/// </summary>
	internal static void UnregisterBand( DockBand toolbar ) {
		if( !bands.Contains( toolbar ) ) {
			return;
		}
		
		TickEvent -= toolbar.StateHandler;
		bands.Remove( toolbar );
	}
	/// <summary>
	/// Registers a window with the manager.
	/// </summary>
	internal static void RegisterWindow( DockWindow hotspot ) {
		if( windows.Contains( hotspot ) ) {
			return;
		}

		if( hotspot == null ) {
			throw new ArgumentNullException( StringTable.aij( 272670428 ) );
		}

		hotspot.Disposed += new EventHandler( UpdateCollections );
		windows.Add( hotspot );
	}
	/// <summary>
	/// Moves a window to the front of the stacking order.
	/// </summary>
	internal static void BringWindowToFront( DockWindow hotspot ) {
		if( windows.Contains( hotspot ) ) {
			windows.Remove( hotspot );
			windows.Insert( 0, hotspot );
		}
	}
	/// <summary>
	/// Gets the stacking order index of a window.
	/// </summary>
	internal static int IndexOfWindow( DockWindow hotspot ) {
		return windows.IndexOf( hotspot );
	}
	/// <summary>
	/// Gets the visible window at a particular location.
	/// </summary>
	internal static DockWindow FindWindowAt( Point pos, int startIndex ) {
		for( int i = startIndex; i < windows.Count; i++ ) {
			DockWindow hotspot = windows[ i ] as DockWindow;
			if( hotspot.Bounds.Contains( pos ) & hotspot.Visible == true ) {
				return hotspot;
			}
		}

		return null;
	}
	/// <summary>
	/// Goes through the registered windows.
	/// </summary>
	public static void EnumerateWindows() {
		foreach( DockWindow window in windows ) {
		}
	}
	/// <summary>
	/// Unregisters a window from the manager.
	/// </summary>
	internal static void UnregisterWindow( DockWindow hotspot ) {
		if( !windows.Contains( hotspot ) ) {
			return;
		}

		windows.Remove( hotspot );
	}
	/// <summary>
	/// Registers a host with the manager.
	/// </summary>
	internal static void RegisterHost( DockHost hostPanel ) {
		if( hosts.Contains( hostPanel ) ) {
			return;
		}

		if( hostPanel == null ) {
			throw new ArgumentNullException(StringTable.aij( 272670387 ) );
		}

		hostPanel.Disposed += UpdateCollections;
		hosts.Add( hostPanel );
	}
	/// <summary>
	/// Unregisters a host from the manager.
	/// </summary>
	internal static void UnregisterHost( DockHost hostPanel ) {
		if( !hosts.Contains( hostPanel ) ) {
			return;
		}

		hosts.Remove( hostPanel );
	}
	/// <summary>
	/// Registers a form's item with the manager.
	/// </summary>
	internal static void RegisterItem( BaseForm toolbarControl ) {
		if( toolbarControl == null ) {
			throw new ArgumentNullException( StringTable.aij( 272670387 ) );
		}
		if( items.Contains( toolbarControl.GetToolbar( ) ) ) {
			return;
		}

		toolbarControl.Disposed += UpdateCollections;
		items.Add( toolbarControl.GetToolbar( ) );
		if( toolbarControl.GetMode( ) == ViewMode.Solid ) {
			primaryItems.Add( toolbarControl.GetToolbar( ) );
		} else if( toolbarControl.GetMode( ) == ViewMode.Float ) {
			secondaryItems.Add( toolbarControl.GetToolbar( ) );
		}
	}
	/// <summary>
	/// Unregisters a form's item from the manager.
	/// </summary>
	internal static void UnregisterItem( BaseForm toolbarControl ) {
		if( toolbarControl == null ) {
			throw new ArgumentNullException(StringTable.aij( 272670387 ) );
		}
		if( !items.Contains( toolbarControl.GetToolbar( ) ) ) {
			return;
		}

		items.Remove( toolbarControl.GetToolbar( ) );
		if( toolbarControl.GetMode( ) == ViewMode.Solid ) {
			primaryItems.Remove( toolbarControl.GetToolbar( ) );
		} else if( toolbarControl.GetMode( ) == ViewMode.Float ) {
			secondaryItems.Remove( toolbarControl.GetToolbar( ) );
		}
	}
	/// <summary>
	/// Unregisters disposed objects from the manager.
	/// </summary>
	private static void UpdateCollections( object sender, EventArgs e ) {
		if( sender is DockHost ) {
			UnregisterHost( sender as DockHost );
		} else if( sender is DockBand ) {
			UnregisterBand( sender as DockBand );
		} else if( sender is DockWindow ) {
			UnregisterWindow( sender as DockWindow );
		} else if( sender is BaseForm ) {
			UnregisterItem( sender as BaseForm );
		} else {
			throw new ArgumentException( StringTable.aij( 272670443 ) );
		}
	}
	/// <summary>
	/// Dispatches a global item state event.
	/// </summary>
	internal static void NotifyItemStateChanged( object ticker, ItemStateArgs e ) {
		if( TickEvent != null ) {
			TickEvent( ticker, e );
		}
		if( !e.IsDispatched( ) ) {
			HideDropIndicator();
		}
	}
	/// <summary>
	/// Displays the drop indicator over a target band. <br/>If there is no target, it hides the drop indicator.
	/// </summary>
	internal static void ShowDropIndicator( DockBand target, ItemStateArgs e ) {
		if( target == null || suppressDrag == true || autoLayout == true ) {
			HideDropIndicator();
			return;
		}

		if( dropIndicator == null ) {           //Prepare the singleton drop indicator.
			dropIndicator = new DropIndicatorForm();
		} else if( dropIndicator.GetToolbar( ) != target ) {
			dropIndicator.Visible = false;
		}

		dropIndicator.SetToolbar( target );
		dropIndicator.Size = target.Size;

		if( dropIndicator.Visible == false ) {
			dropIndicator.Show( );
		}

		if( target.Parent != null ) {
			dropIndicator.Location = target.RectangleToScreen( target.ClientRectangle ).Location;        //Panel
		} else {
			dropIndicator.Location = target.Location;                          //Form
		}

		dropIndicator.BringToFront( );
		DockStyle dS = dropIndicator.GetDocking( e.GetDropPoint( ) );
		if( dS != DockStyle.None ) {
			e.SetDocked( target.DockTo( dS ) );
		} else {
			e.SetDocked( true );
		}
		e.SetDispatched( true );
	}
	/// <summary>
	/// Hides the drop indicator.
	/// </summary>
	internal static void HideDropIndicator() {
		if( dropIndicator != null ) {
			dropIndicator.Hide( );
		}
	}
	#endregion
	/// <summary>
	/// Save layout to a stream.
	/// </summary>
	public void SaveToStream( Stream stream, Encoding encoding ) {
		XmlTextWriter writer = new XmlTextWriter(stream, encoding);
		writer.Formatting = Formatting.Indented;
		writer.WriteStartDocument( true );
		writer.WriteStartElement( StringTable.aij( 272670250 ) );

		foreach( object panel in hosts ) {
			( (DockHost)panel ).SaveLayout( writer );
		}
		foreach( object hotspot in windows ) {
			( (DockWindow)hotspot ).SaveLayout( writer );
		}
		writer.WriteEndElement( );
		writer.WriteEndDocument( );
		writer.Close( );
	}
	/// <summary>
	/// Save layout to a file.
	/// </summary>
	public void SaveToFile(string filename) {
		XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
		writer.Formatting = Formatting.Indented;
		writer.WriteStartDocument( true );
		writer.WriteStartElement( StringTable.aij( 272670250 ) );

		foreach( object panel in hosts ) {
			( (DockHost)panel ).SaveLayout( writer );
		}
		foreach( object hotspot in windows ) {
			( (DockWindow)hotspot ).SaveLayout( writer );
		}
		writer.WriteEndElement( );
		writer.WriteEndDocument( );
		writer.Close( );
	}
	/// <summary>
	/// Load layout from a stream. <br/>This object must have the same number of hosts as the one used to save the layout.
	/// </summary>
	public void LoadFromStream( Stream stream ) {
		XmlTextReader reader = null;
		try {
			reader = new XmlTextReader(stream);
			reader.XmlResolver = null;
			reader.WhitespaceHandling = WhitespaceHandling.None;

			while( reader.Read( ) ) {
				if( reader.IsStartElement( ) ) {
					string name = reader.Name;

					if( name == StringTable.aij( 272670293 ) ) {
						DockWindow button = new DockWindow();
						button.Opacity = 0;
						button.LoadLayout(reader.ReadSubtree());
						button.Show( );
						button.Opacity = 1;
					} else if( name == StringTable.aij( 272670353 ) ) {
						string attribute = reader.GetAttribute(StringTable.aij( 272670342 ));
						if( attribute != null ) {
							foreach( DockHost panel in hosts ) {
								if( panel.Parent.GetType( ).FullName == attribute ) {
									panel.LoadLayout(reader.ReadSubtree());
								}
							}
						}
					}
				}
			}
			reloaded = true;
		} finally {
			if( reader != null )
				reader.Close( );
		}
	}
	/// <summary>
	/// Load layout from a file. <br/>This object must have the same number of hosts as the one used to save the layout.
	/// </summary>
	public void LoadFromFile(String filename) {
		XmlTextReader reader = null;
		try {
			if( filename.StartsWith( StringTable.aij( 272670272 ) ) == true ) {
				XmlNamespaceManager nt = new XmlNamespaceManager( new NameTable( ) );
				nt.AddNamespace( StringTable.aij( 272670284 ), StringTable.aij( 272670325 ) );
				XmlParserContext PC = new XmlParserContext( null, nt, null, XmlSpace.None );
				reader = new XmlTextReader(filename, XmlNodeType.Element, PC );
			} else {
				reader = new XmlTextReader(filename);
			}
			reader.XmlResolver = null;
			reader.WhitespaceHandling = WhitespaceHandling.None;

			while( reader.Read( ) ) {
				if( reader.IsStartElement( ) ) {
					string name = reader.Name;

					if( name == StringTable.aij( 272670293 ) ) {
						DockWindow button = new DockWindow();
						button.Opacity = 0;
						button.LoadLayout(reader.ReadSubtree());
						button.Show( );
						button.Opacity = 1;
					} else if( name == StringTable.aij( 272670353 ) ) {
						string attribute = reader.GetAttribute(StringTable.aij( 272670342 ));
						if( attribute != null ) {
							foreach( DockHost panel in hosts ) {
								if( panel.Parent.GetType( ).FullName == attribute ) {
									panel.LoadLayout(reader.ReadSubtree());
								}
							}
						}
					}
				}
			}
			reloaded = true;
		} finally {
			if( reader != null )
				reader.Close( );
		}
	}
}
