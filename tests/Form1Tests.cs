using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadTree
{
	public class Form1Tests
	{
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
	}
}
