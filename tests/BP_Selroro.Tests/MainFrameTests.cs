/*
 * Drives the main form through menu clicks, slider values and simulated mouse input, then reads
 * its private fields by reflection to check the graph, paths, info label, zoom, pan and animation
 * timer. Each test creates and shows a fresh form and disposes of it afterwards. The doubleClickAt
 * helper inverts the form's current zoom and pan, so a drag done before a click changes where the
 * cursor is placed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BP_Selroro.GraphDijkstra;
using Xunit;

namespace BP_Selroro.Tests
{
    /// <summary>
    /// Each menu job through MainFrame as Program starts it, with the data files of the program's output.
    /// </summary>
    public class MainFrameTests : IDisposable
    {
        private readonly MainFrame frame;

        public MainFrameTests()
        {
            // Relative paths resolve against the current directory, so pointing it at the test
            // output folder lets the form find its data files there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            frame = new MainFrame();
            frame.Show();
        }

        public void Dispose()
        {
            frame.Dispose();
        }

        private T get<T>(string field)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the call then throws.
            return (T)typeof(MainFrame).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frame);
        }

        private void click(string menuItem)
        {
            get<MenuItem>(menuItem).PerformClick();
        }

        private void raise(string method, EventArgs e)
        {
            // The method is looked up on Control but invoked on the form, so MainFrame's overrides
            // and event handlers run as they would for real input.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, new object[] { e });
        }

        private void drag(int fromX, int fromY, int toX, int toY)
        {
            // Presses at the start point, then moves with the left button held. The pan offset
            // shifts by start minus end, as the panning test shows.
            raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, fromX, fromY, 0));
            raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
        }

        /// <summary>
        /// The form takes the point 15 px above the pointer, scaled by the zoom level and shifted by the pan offset.
        /// </summary>
        private void doubleClickAt(int mapX, int mapY)
        {
            float zoom = get<float>("zoomLevel");
            // This inverts the form's mapping: with zoom 1 and no pan, map point (100,100) puts
            // the cursor at (100,115). The integer casts truncate.
            Cursor.Position = new Point((int)((mapX - get<int>("x")) / zoom), (int)((mapY - get<int>("y")) / zoom) + 15);
            raise("OnDoubleClick", EventArgs.Empty);
        }

        [Fact]
        public void StartLoadsTheGraphAndTheMap()
        {
            IADTGraph graph = get<IADTGraph>("graph");
            Assert.Equal(6, graph.size());
            Assert.Equal(1.5, graph.getScale());
            Assert.Equal("(c) BP Autor", graph.getCopyright());
            Assert.Equal(new Size(800, 600), get<Image>("mapaImg").Size);
        }

        [Fact]
        public void ShowGraphTogglesDrawingTheGraph()
        {
            click("menuItemShowGraph");
            Assert.True(get<bool>("showGraph"));
            Assert.True(get<MenuItem>("menuItemShowGraph").Checked);
            click("menuItemShowGraph");
            Assert.False(get<bool>("showGraph"));
        }

        [Fact]
        public void FindPathRoutesBetweenTwoDoubleClickedPoints()
        {
            click("menuItemFindPath");
            doubleClickAt(100, 100);
            // Pans by (300,250) between the clicks, so the second point is placed relative to the
            // new offset.
            drag(300, 300, 0, 50);
            doubleClickAt(450, 350);

            Assert.Equal(new[] { 1, 2, 5 }, get<ArrayList>("path").Cast<INode>().Select(n => (int)n.getId()));
            // The route length of 576 is multiplied by the graph scale of 1.5, giving the 864 that
            // begins the label text.
            Assert.StartsWith(Convert.ToString(576 * 1.5) + " m", get<Label>("labelInfo").Text);
        }

        [Fact]
        public void RandomPathJoinsTwoDifferentPoints()
        {
            click("menuItemRandomPath");

            ArrayList path = get<ArrayList>("path");
            Assert.True(path.Count >= 2);
            Assert.NotSame(path[0], path[path.Count - 1]);
            double distance = ((INode)path[path.Count - 1]).getDistance() * 1.5;
            // The label shows the last node's distance times the scale, rounded to two decimals.
            Assert.StartsWith(Convert.ToString(Math.Round(distance, 2)) + " m", get<Label>("labelInfo").Text);
        }

        [Fact]
        public void InfoTogglesTheLabel()
        {
            click("menuItemInfo");
            Assert.True(get<Label>("labelInfo").Visible);
            click("menuItemInfo");
            Assert.False(get<Label>("labelInfo").Visible);
        }

        [Fact]
        public void ZoomSliderSetsTheZoomLevel()
        {
            click("menuItemZoomBar");
            Assert.True(get<TrackBar>("trackBarZoom").Visible);
            get<TrackBar>("trackBarZoom").Value = 13;
            // A slider value of 13 yields zoom 1.3, so the slider moves in tenths.
            Assert.Equal(1.3f, get<float>("zoomLevel"));

            click("menuItemFindPath");
            doubleClickAt(100, 100);
            // A different pan and zoom must still land both clicks on the same nodes as in the
            // unzoomed test.
            drag(300, 300, 0, 100);
            doubleClickAt(450, 350);
            Assert.Equal(new[] { 1, 2, 5 }, get<ArrayList>("path").Cast<INode>().Select(n => (int)n.getId()));
        }

        [Fact]
        public void AnimationStartsOnlyWithAPathAndASecondClickStopsIt()
        {
            click("menuAnimation");
            Assert.Null(get<TimerDDA>("timer"));

            click("menuItemRandomPath");
            click("menuAnimation");
            Assert.True(get<TimerDDA>("timer").Enabled);
            click("menuAnimation");
            // A second click drops the timer rather than only pausing it.
            Assert.Null(get<TimerDDA>("timer"));
        }

        [Fact]
        public void AnimationSpeedSliderSetsTheRunningTimersInterval()
        {
            click("menuItemAnimationSpeed");
            Assert.True(get<TrackBar>("trackBarTimer").Visible);
            click("menuItemRandomPath");
            click("menuAnimation");
            get<TrackBar>("trackBarTimer").Value = 50;
            Assert.Equal(50, get<TimerDDA>("timer").Interval);
        }

        [Fact]
        public void DraggingPansButNotPastTheMapsEdge()
        {
            // Start minus end is (100,50), which matches the asserted offset.
            drag(200, 200, 100, 150);
            Assert.Equal(100, get<int>("x"));
            Assert.Equal(50, get<int>("y"));
            // Past the right edge x stays, while y still slides.
            drag(100, 150, -1000, 100);
            Assert.Equal(100, get<int>("x"));
            Assert.Equal(100, get<int>("y"));
        }
    }
}
