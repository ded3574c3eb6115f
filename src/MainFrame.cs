/*
 * Shows a map image in a pannable, zoomable form and finds shortest routes over a graph loaded
 * from XML. The constructor fills graph from the XML file and loads the map bitmap, whose size
 * bounds panning and the off-screen buffer. Route searches, from two double-clicked nodes or a
 * random pair, go through findPath, which stores the node list in path and writes length and time
 * into labelInfo. OnPaint draws everything into a buffer, then copies it shifted by the pan offset
 * x, y and scaled by zoomLevel. A TimerDDA built over path drives the route animation, repainting
 * at each tick.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

using BP_Selroro.GraphDijkstra;
using BP_Selroro.Graph;


namespace BP_Selroro
{
	public class MainFrame : Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;

		private System.Windows.Forms.Label labelInfo;

		private System.ComponentModel.IContainer components = null;
		
		
		private MenuItem menuItemMap;
		private MenuItem menuItemSettings;
		private Image mapaImg = null;
		private MenuItem menuItemShowGraph;
		private bool showGraph = false;
		private MenuItem menuItemFindPath;
		private float zoomLevel = 1;
		private bool BfindPath = false;
		private MenuItem menuItemRandomPath;
		private System.Collections.ArrayList path = null;

		private Point origCoords;
		private int x = 0;
		private int y = 0;
		private INode currentNode=null;
		private MenuItem menuItemZoomBar;
		private Point actSize;
		private MenuItem menuItemInfo;
		private System.Windows.Forms.TrackBar trackBarZoom;
		private MenuItem menuAnimation;

		private System.Windows.Forms.TrackBar trackBarTimer;
		private MenuItem menuItemAnimationSpeed;
		private Point resolutionQVGA;

		private IADTGraph graph;
		private TimerDDA timer=null;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemMap = new System.Windows.Forms.MenuItem();
			this.menuItemZoomBar = new System.Windows.Forms.MenuItem();
			this.menuAnimation = new System.Windows.Forms.MenuItem();
			this.menuItemSettings = new System.Windows.Forms.MenuItem();
			this.menuItemShowGraph = new System.Windows.Forms.MenuItem();
			this.menuItemFindPath = new System.Windows.Forms.MenuItem();
			this.menuItemRandomPath = new System.Windows.Forms.MenuItem();
			this.menuItemInfo = new System.Windows.Forms.MenuItem();
			this.menuItemAnimationSpeed = new System.Windows.Forms.MenuItem();
			this.labelInfo = new System.Windows.Forms.Label();
			this.trackBarZoom = new System.Windows.Forms.TrackBar();
			this.trackBarTimer = new System.Windows.Forms.TrackBar();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemMap);
			this.mainMenu1.MenuItems.Add(this.menuItemSettings);
			// 
			// menuItemMap
			// 
			this.menuItemMap.MenuItems.Add(this.menuItemZoomBar);
			this.menuItemMap.MenuItems.Add(this.menuAnimation);
			this.menuItemMap.Text = "Mapa";
			// 
			// menuItemZoomBar
			// 
			this.menuItemZoomBar.Text = "Zoom";
			this.menuItemZoomBar.Click += new System.EventHandler(this.menuItemZoomBar_Click);
			// 
			// menuAnimation
			// 
			this.menuAnimation.Text = "Animace";
			this.menuAnimation.Click += new System.EventHandler(this.menuAnimation_Click);
			// 
			// menuItemSettings
			// 
			this.menuItemSettings.MenuItems.Add(this.menuItemShowGraph);
			this.menuItemSettings.MenuItems.Add(this.menuItemFindPath);
			this.menuItemSettings.MenuItems.Add(this.menuItemRandomPath);
			this.menuItemSettings.MenuItems.Add(this.menuItemInfo);
			this.menuItemSettings.MenuItems.Add(this.menuItemAnimationSpeed);
			this.menuItemSettings.Text = "Nastavení";
			// 
			// menuItemShowGraph
			// 
			this.menuItemShowGraph.Text = "Vykresli graf";
			this.menuItemShowGraph.Click += new System.EventHandler(this.menuItemShowGraph_Click);
			// 
			// menuItemFindPath
			// 
			this.menuItemFindPath.Text = "Hledej cestu";
			this.menuItemFindPath.Click += new System.EventHandler(this.menuItemFindPath_Click);
			// 
			// menuItemRandomPath
			// 
			this.menuItemRandomPath.Text = "Náhodná cesta";
			this.menuItemRandomPath.Click += new System.EventHandler(this.menuItemRandomPath_Click);
			// 
			// menuItemInfo
			// 
			this.menuItemInfo.Text = "Info";
			this.menuItemInfo.Click += new System.EventHandler(this.menuItemInfo_Click);
			// 
			// menuItemAnimationSpeed
			// 
			this.menuItemAnimationSpeed.Text = "Rychlost animace";
			this.menuItemAnimationSpeed.Click += new System.EventHandler(this.menuItemAnimationSpeed_Click);
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(127, 218);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(113, 50);
			this.labelInfo.Visible = false;
			// 
			// trackBarZoom
			// 
			this.trackBarZoom.Location = new System.Drawing.Point(4, 241);
			this.trackBarZoom.Maximum = 13;
			this.trackBarZoom.Minimum = 7;
			this.trackBarZoom.Name = "trackBarZoom";
			this.trackBarZoom.Size = new System.Drawing.Size(117, 26);
			this.trackBarZoom.TabIndex = 1;
			this.trackBarZoom.Value = 10;
			this.trackBarZoom.Visible = false;
			this.trackBarZoom.ValueChanged += new System.EventHandler(this.trackBarZoom_ValueChanged);
			// 
			// trackBarTimer
			// 
			this.trackBarTimer.LargeChange = 10;
			this.trackBarTimer.Location = new System.Drawing.Point(4, 239);
			this.trackBarTimer.Maximum = 195;
			this.trackBarTimer.Minimum = 5;
			this.trackBarTimer.Name = "trackBarTimer";
			this.trackBarTimer.Size = new System.Drawing.Size(117, 26);
			this.trackBarTimer.SmallChange = 10;
			this.trackBarTimer.TabIndex = 3;
			this.trackBarTimer.TickFrequency = 10;
			this.trackBarTimer.Value = 100;
			this.trackBarTimer.Visible = false;
			this.trackBarTimer.ValueChanged += new System.EventHandler(this.trackBarTimer_ValueChanged);
			// 
			// MainFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.trackBarTimer);
			this.Controls.Add(this.trackBarZoom);
			this.Controls.Add(this.labelInfo);
			this.Menu = this.mainMenu1;
			this.Name = "MainFrame";
			this.Text = "BP Autor";
			this.DoubleClick += new System.EventHandler(this.MainFrame_DoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainFrame_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainFrame_MouseMove);
			this.ResumeLayout(false);

		}
		#endregion

		public MainFrame()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// graph must exist before loadXML fills it; resolutionQVGA holds the screen working
			// area used to bound panning.
			graph=new ADTGraph();
			resolutionQVGA=new Point(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			loadXML();
			if(loadMap()) setMapa(mapaImg);
		}

		private void setMapa(Image mapaImg)
		{
			actSize=new Point(mapaImg.Width, mapaImg.Height);
		}
		private bool loadMap()
		{
			if (mapaImg!=null)
				mapaImg.Dispose();
			System.IO.FileInfo fi=new System.IO.FileInfo("Storage Card/BAKALARKA/app/mapa.jpg");
			// An image over 256000 bytes only brings up a warning; loading still goes on.
			if (fi.Length>256000) MessageBox.Show("Obrázek s mapou je příliš velký, změňtě ho.", "Pozor");
			mapaImg=new Bitmap("Storage Card/BAKALARKA/app/mapa.jpg");
			return (mapaImg!=null);
		}
		private void findPath(INode start, INode end)
		{
			// Does nothing when either node is null, as when a double-click lands near no node.
			if (start!=null && end!=null)
			{
				Stopwatch watch=new Stopwatch();
				watch.Start();
				// Vynuluji nodes
				foreach (INode n in graph)
				{
					n.resetDistance();
				}
				IDijkstraGraph dijkstraGraph=new DijkstraGraph(start);
				IDijkstraAlgorithm alg=new DijkstraAlgorithm(dijkstraGraph);
				alg.start();

				path=alg.getPath(end);
				double distance=0;
				if (path!=null)
				foreach (INode n in path)
				{
					// After the loop, distance holds the last node's distance, the end of the
					// route. It is multiplied by the graph scale and rounded to two decimals, so
					// 1000 with scale 0.25 shows as 250 m.
					distance=n.getDistance();
				}
				watch.Stop();
				labelInfo.Text= Convert.ToString(Math.Round(distance*graph.getScale(),2)) +" m \nDoba vypoctu: "+watch.ElapsedMilliseconds +"ms";
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// Drawing goes to an off-screen bitmap the size of the map, which is copied to the
			// screen in one step.
			Bitmap bufferedGraphics = new Bitmap(mapaImg.Width, mapaImg.Height);
			Graphics gOff =Graphics.FromImage(bufferedGraphics);
			
			// In graph mode the map image is replaced by a white sheet.
			if (!showGraph) gOff.DrawImage(mapaImg, 0,0);
			else{
				gOff.Dispose();
				gOff=Graphics.FromImage(bufferedGraphics);
				gOff.Clear(Color.White);
			}
			// While animating, only the finished segments plus a line from the last passed node to
			// the moving point (AX, AY) are drawn.
			if (timer!=null && timer.Enabled)
			{
				INode last=null;
				foreach (INode n in timer.PassedNodes)
				{
					if (last!=null) using (Pen pen=new Pen(Color.Red, 4)) gOff.DrawLine(pen, last.getCoords().X, last.getCoords().Y, n.getCoords().X, n.getCoords().Y);
					last=n;
				}
				using (Pen pen=new Pen(Color.Red, 4)) gOff.DrawLine(pen, ((INode)timer.PassedNodes[timer.PassedNodes.Count-1]).getCoords().X, ((INode)timer.PassedNodes[timer.PassedNodes.Count-1]).getCoords().Y, timer.AX, timer.AY);
			}
			else {
				// Without animation: graph in black when enabled, then the stored route, then the
				// first picked node in green.
				if (showGraph)
					showNodes(gOff, Color.Black);
				showPath(gOff);
				if (currentNode!=null) drawNode(gOff, currentNode, Color.Green);
			}
			// The source rectangle starts at the pan offset (x, y), and the destination is the map
			// size divided by zoomLevel, so zoom 1.3 on an 800 px wide map draws it 615 px wide.
			e.Graphics.DrawImage(bufferedGraphics, new Rectangle(0, 0, (int)(mapaImg.Width/zoomLevel), (int)(mapaImg.Height/zoomLevel)), new Rectangle(x,y, bufferedGraphics.Width, bufferedGraphics.Height), GraphicsUnit.Pixel);
			using (Font font=new Font("Arial", 9)) using (SolidBrush brush=new SolidBrush(Color.Black)) e.Graphics.DrawString(graph.getCopyright(), font, brush,ClientSize.Width-115, ClientSize.Height-20);

			bufferedGraphics.Dispose();
			gOff.Dispose();
		}

		/// <summary>
		/// Leaves out the base background fill; OnPaint draws the buffered image over the form
		/// instead.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		private void showPath(Graphics gOff)
		{
			if (path!=null)
				if (path.Count>0)
				{
					INode prev=null;
					foreach (INode n in path)
					{
						if (prev!=null)
						{
							using (Pen pen=new Pen(Color.Red, 4)) gOff.DrawLine(pen, prev.getCoords().X, prev.getCoords().Y, n.getCoords().X, n.getCoords().Y);
						}
						prev=n;
					}
					// The start node is marked blue and the end node black, each as a 6 px dot
					// centred on the node.
					using (SolidBrush brush=new SolidBrush(Color.Blue)) gOff.FillEllipse(brush, ((INode)path[0]).getCoords().X-3, ((INode)path[0]).getCoords().Y-3, 6,6);
					using (SolidBrush brush=new SolidBrush(Color.Black)) gOff.FillEllipse(brush, ((INode)path[path.Count-1]).getCoords().X-3, ((INode)path[path.Count-1]).getCoords().Y-3, 6,6);
				}
		}
		private void showNodes(Graphics gOff, Color c)
		{
			foreach (INode n in graph)
			{
				drawNode(gOff, n, c);
				foreach (IEdge adj in n)
				{
					// Each outgoing edge with a resolved target node is drawn as a thin black
					// line; edges whose node is null are skipped.
					if (adj.getNode()!=null)
					{
						using (Pen pen=new Pen(Color.Black)) gOff.DrawLine(pen, n.getCoords().X, n.getCoords().Y, adj.getNode().getCoords().X, adj.getNode().getCoords().Y);
					}
				}
			}
		}
		private void drawNode(Graphics gOff, INode n, Color c)
		{
			using (SolidBrush brush=new SolidBrush(c)) gOff.FillEllipse(brush, new Rectangle(n.getCoords().X-3, n.getCoords().Y-3, 6, 6));
		}
		/// <summary>
		/// Reads by stream order: inside an N element, id, x and y come first, and the node is
		/// built when y is read. The node part ends at an element named ES, then each cos is paired
		/// with the last edge id read until the next element named N.
		/// </summary>
		private void loadXML()
		{
			ArrayList nodes=new ArrayList();
			XmlTextReader xmlreader = new XmlTextReader("Storage Card/BAKALARKA/app/graph.xml");
			xmlreader.XmlResolver = null;
			Point p=new Point();
			ushort id=ushort.MaxValue;
			ushort edgeId=0;
			INode n=null;
			ArrayList edges=new ArrayList();
			ushort cost;

			double scale=1d;
			string copyright="-";
			while (xmlreader.Read())
			{
				if (xmlreader.NodeType == XmlNodeType.Element)
				{
					if (xmlreader.Name.Equals("scale"))
					{
						xmlreader.Read();
						scale=Double.Parse(xmlreader.Value, System.Globalization.CultureInfo.InvariantCulture);
					}
					if (xmlreader.Name.Equals("copy"))
					{
						xmlreader.Read();
						copyright=xmlreader.Value;
					}
					if (xmlreader.Name.Equals("N"))
					{
						xmlreader.Read();
						while (!xmlreader.Name.Equals("ES"))
						{
							if (xmlreader.NodeType==XmlNodeType.Element && xmlreader.Name.Equals("id"))
							{
								xmlreader.Read();
								id=Convert.ToUInt16(xmlreader.Value);
								edges=new ArrayList();
							}else if ((xmlreader.NodeType==XmlNodeType.Element) && (xmlreader.Name.Equals("x")))
							{
								xmlreader.Read();
								p.X=Convert.ToInt32(xmlreader.Value);
							}else if ((xmlreader.NodeType==XmlNodeType.Element) && (xmlreader.Name.Equals("y")))
							{
								xmlreader.Read();
								p.Y=Convert.ToInt32(xmlreader.Value);
								n=new Node(id, p);
							}

							xmlreader.Read();
						}
						// Cteni EDGE
						while (!xmlreader.Name.Equals("N"))
						{
							if (xmlreader.NodeType==XmlNodeType.Element && xmlreader.Name.Equals("id"))
							{
								xmlreader.Read();
								edgeId=Convert.ToUInt16(xmlreader.Value);
							}else if ((xmlreader.NodeType==XmlNodeType.Element) && (xmlreader.Name.Equals("cos")))
							{
								xmlreader.Read();
								// The cost is parsed as an invariant-culture float and converted
								// to ushort, so 12.6 becomes 13.
								cost=Convert.ToUInt16(float.Parse(xmlreader.Value, System.Globalization.CultureInfo.InvariantCulture));
								edges.Add(new Edge(edgeId, cost));
							}
							xmlreader.Read();
						}
						// n is the node built at the last y element, and edges was replaced at its
						// id element.
						n.setOutgoingEdge(edges);
						nodes.Add(n);
					}
				}
			}
			graph.setInfo(scale, copyright);
			graph.setNodes(nodes);
			// Links the edges, which hold only target ids, to their node objects.
			graph.setNodesFromID();

			xmlreader.Close();
			xmlreader = null;
		}

		private void menuItemShowGraph_Click(object sender, System.EventArgs e)
		{
			showGraph=!showGraph;
			menuItemShowGraph.Checked=showGraph;
			Invalidate();
		}

		private void MainFrame_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Records where dragging starts; MouseMove pans relative to this point.
			origCoords=new Point(e.X, e.Y);
			Invalidate();
		}

		private void MainFrame_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Dragging pans against the pointer: moving the stylus 10 px left raises x by 10. When
			// both axes together would leave the range, each axis is tried alone so the view can
			// still slide along an edge, and origCoords only follows the axis that moved.
			if (e.Button==MouseButtons.Left)
			{
				if (isInRange(origCoords.X-e.X, origCoords.Y-e.Y))
				{
					x+=origCoords.X-e.X;
					y+=origCoords.Y-e.Y;
					origCoords.X=e.X;
					origCoords.Y=e.Y;
					Invalidate();
				}else{
					if (isInRangeX(origCoords.X-e.X))
					{
						x+=origCoords.X-e.X;
						origCoords.X=e.X;
						Invalidate();
					}else if (isInRangeY(origCoords.Y-e.Y))
					{
						y+=origCoords.Y-e.Y;
						origCoords.Y=e.Y;
						Invalidate();
					}
				}
			}
		}
		private bool isInRangeX(int dx)
		{
			// Allowed offsets run from 0 to (map width − screen width)/zoomLevel: an 800 px map on
			// a 240 px screen at zoom 1 gives 0 to 560.
			return (x+dx>=0 && x+dx<= (mapaImg.Width/zoomLevel)-(resolutionQVGA.X/zoomLevel));
		}
		private bool isInRangeY(int dy)
		{
			return (y+dy>=0 && y+dy<= ((mapaImg.Height)/zoomLevel)-(resolutionQVGA.Y/zoomLevel));
		}
		private bool isInRange(int dx, int dy)
		{
			return (x+dx>=0 && y+dy>=0 && (x+dx<= (mapaImg.Width/zoomLevel)-(resolutionQVGA.X/zoomLevel) && (y+dy<= ((mapaImg.Height)/zoomLevel)-(resolutionQVGA.Y/zoomLevel))));
		}

		private INode getClosestNode(Point coord)
		{
			double dist=double.PositiveInfinity;
			double closestDist=double.PositiveInfinity;
			INode closest=null;


			foreach (INode n in graph)
			{
				// The point 15 px upward is scaled by the zoom level and shifted by the pan offset,
				// and only nodes closer than 20 units count; with none in range the result is null.
				if (Distances.Distance2D(new Point(x+(int)(coord.X*zoomLevel), y+(int)((coord.Y-15)*zoomLevel)),n.getCoords())<20)
				{
					dist=Distances.Distance2D(new Point(x+(int)(coord.X*zoomLevel), y+(int)((coord.Y-15)*zoomLevel)),n.getCoords());
					if (dist<closestDist)
					{
						closest=n;
						closestDist=dist;
					}
				}
			}
			return closest;
		}
		private void menuItemFindPath_Click(object sender, System.EventArgs e)
		{
			// Toggles pick mode, which makes double-clicks select route endpoints.
			BfindPath=!BfindPath;
			menuItemFindPath.Checked=BfindPath;
		}

		private void menuItemRandomPath_Click(object sender, System.EventArgs e)
		{
			randomPath();
		}

		private void randomPath()
		{
			int a=0;
			int b=0;
			// Seeded from clock ticks; b is drawn again until it differs from a, so start and end
			// indices are always distinct.
			Random r=new Random(Convert.ToInt32(DateTime.Now.Ticks%int.MaxValue));
			a=r.Next(0,graph.size());
			do{
				b=r.Next(0,graph.size());
			}while (b==a);
			INode f=null;
			INode e=null;
			int i=0;
			// Maps the two indices to nodes by the graph's enumeration order.
			foreach (INode n in graph)
			{
				if (i==a) f=n;
				if (i==b) e=n;
				i++;
			}
			if (f!=null && e!=null)
			{
				findPath(f,e);
				Invalidate();
			}
		}

		private void MainFrame_DoubleClick(object sender, System.EventArgs e)
		{
			// The first double-click stores the nearest node as start, and a second on another
			// node runs findPath and clears the start. Near no node, currentNode stays null or
			// findPath gets null and ignores it.
			if (BfindPath){
				if (currentNode==null)
					currentNode=getClosestNode(Control.MousePosition);
				else if (currentNode != getClosestNode(Control.MousePosition))
				{
					findPath(currentNode,getClosestNode(Control.MousePosition));
					currentNode=null;
				}
			}
			Invalidate();

		}
		private void menuItemZoomBar_Click(object sender, System.EventArgs e)
		{
			trackBarZoom.Visible=!trackBarZoom.Visible;
		}

		private void menuItemInfo_Click(object sender, System.EventArgs e)
		{
			labelInfo.Visible=!labelInfo.Visible;
		}

		private void trackBarZoom_ValueChanged(object sender, System.EventArgs e)
		{
			// Track bar values 7–13 map to zoom 0.7–1.3.
			zoomLevel=trackBarZoom.Value/10.0f;
			Invalidate();
		}

		private void menuAnimation_Click(object sender, System.EventArgs e)
		{
			// Animation needs a route of two or more nodes, as TimerDDA reads a second node. The
			// item toggles between starting and stopping.
			if (path==null || path.Count<2) return;
			if (timer==null)
				animate();
			else{
				timer.Enabled=false;
				timer=null;
				Invalidate();
			}
		}
		public void animate()
		{
			if (path!=null && path.Count>1){
				timer=new TimerDDA(path);
				timer.Tick+=new EventHandler(timer_Tick);
				// The tick interval in ms comes from trackBarTimer, 5 to 195.
				timer.Interval=trackBarTimer.Value;
				timer.Enabled=true;
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// When the timer reports the end, it is stopped and dropped, and Invalidate draws the
			// full route again; otherwise Refresh repaints at once so each step shows.
			if (!((TimerDDA)sender).animate() )
			{
				((TimerDDA)sender).Enabled=false;
				timer=null;
				Invalidate();
			}else
				Refresh();
		}

		private void menuItem3_Click_2(object sender, System.EventArgs e)
		{
		}
		private void test2()
		{
			// Runs findPath with the first node as both start and end.
			INode start=null;
			foreach (INode n in graph)
			{
				start=n;
				break;
			}
			findPath(start,start);
		}
		private void TEST()
		{
			// Times 100 findPath calls between random node pairs, which may be the same node, and
			// shows minimum, maximum and average milliseconds.
			Stopwatch w=new Stopwatch();
			int a=0;
			int b=0;
			long[] t=new long[100];
			Random r=new Random(Convert.ToInt32(DateTime.Now.Ticks%int.MaxValue));
			for (int i=0; i<t.Length; i++)
			{
				a=r.Next(0,graph.size());
				b=r.Next(0,graph.size());
				INode f=null;
				INode e=null;
				int j=0;
				foreach (INode n in graph)
				{
					if (j==a) f=n;
					if (j==b) e=n;
					j++;
				}
				w.Reset();
				w.Start();
				if (f!=null && e!=null)
				{
					findPath(f,e);
				}
				w.Stop();
				t[i]=w.ElapsedMilliseconds;
			}
			MessageBox.Show("MIN:"+System.Linq.Enumerable.Min(t)+ " MAX:"+System.Linq.Enumerable.Max(t) +" AVG:"+ System.Linq.Enumerable.Average(t));
		}

		private void menuItemAnimationSpeed_Click(object sender, System.EventArgs e)
		{
			trackBarTimer.Visible = !trackBarTimer.Visible;	
		}

		private void trackBarTimer_ValueChanged(object sender, System.EventArgs e)
		{
			// A running animation takes the new speed at once.
			if (timer!=null)
				timer.Interval=trackBarTimer.Value;
		}
	}
}
