/*
 * Tests Form1 two ways: a simulated mouse move must set the title, and RenderTree, drawn into a
 * bitmap, must fill the leaf under each point.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadTree
{
	public class Form1Tests
	{
		/// <summary>
		/// Exposes the protected OnMouseMove so tests can simulate pointer movement.
		/// </summary>
		class MovedForm : Form1
		{
			public void MoveMouse(int nX, int nY)
			{
				OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, nX, nY, 0));
			}
		}

		[Fact]
		public void MouseMoveShowsTheDrawingTimeInTheTitle()
		{
			using (MovedForm f = new MovedForm())
			{
				f.Show();
				f.MoveMouse(f.ClientSize.Width / 3, f.ClientSize.Height / 3);
				Assert.StartsWith("Time: ", f.Text);
				Assert.Contains("-Milli: ", f.Text);
				Assert.Contains("-EndTime: ", f.Text);
			}
		}

		[Fact]
		public void RenderTreeFillsTheLeafUnderThePointerInEachQuadrant()
		{
			using (Form1 f = new Form1())
			using (Bitmap b = new Bitmap(256, 256))
			using (Graphics g = Graphics.FromImage(b))
			{
				// One point per quadrant, on either side of the 128 midline.
				foreach (Point p in new Point[] { new Point(40, 40), new Point(200, 40), new Point(40, 200), new Point(200, 200) })
				{
					g.Clear(Color.White);
					f.RenderTree(g, p.X, p.Y, new Rectangle(0, 0, 256, 256));
					Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(p.X, p.Y).ToArgb());
					// The mirrored pixel, e.g. (215,215) for (40,40), lies in the opposite
					// quadrant, so it must stay unfilled.
					Assert.NotEqual(Color.Blue.ToArgb(), b.GetPixel(255 - p.X, 255 - p.Y).ToArgb());
					// The pixel on the x=128 midline in the opposite half must be ForeColor.
					Assert.Equal(f.ForeColor.ToArgb(), b.GetPixel(128, 255 - p.Y).ToArgb());
				}
				g.Clear(Color.White);
				// With an odd 255 size, a point near the far corner must still be filled.
				f.RenderTree(g, 254, 254, new Rectangle(0, 0, 255, 255));
				Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(254, 254).ToArgb());
			}
		}
	}
}
