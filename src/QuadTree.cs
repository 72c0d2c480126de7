using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuadTree
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.MouseMove += new System.Windows.Forms.MouseEventHandler(Form1_MouseMove);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);					
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Text = "Form1";
		}
		#endregion

		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Drawing through CreateGraphics is not kept on repaint, so every mouse move clears
			// and redraws the whole path.
			Graphics g = this.CreateGraphics();
			g.Clear(BackColor);
			long nStartTime, nEndTime;
			nStartTime	= DateTime.Now.Ticks;
			RenderTree(g, e.X, e.Y, ClientRectangle);
			nEndTime	= DateTime.Now.Ticks;
			// Ticks are 100-nanosecond units, so dividing by TicksPerMillisecond (10,000) gives
			// whole milliseconds.
			this.Text	= "Time: " + (nEndTime-nStartTime) + "-Milli: " + ((nEndTime-nStartTime) / TimeSpan.TicksPerMillisecond) + "-EndTime: " + (nEndTime);
			g.Dispose();
		}

		public void RenderTree(Graphics g, int nX, int nY, Rectangle Bounds)
		{
			Pen p = new Pen(ForeColor);
      
			// Each level halves the bounds, and recursion stops once either side reaches
			// MinimumSize (20), so depth grows only with log2 of the client size.
			int nMidX = Bounds.Width / 2; 
			int nMidY = Bounds.Height / 2;

			// Draws the vertical center line
			g.DrawLine(p,Bounds.Left + nMidX, Bounds.Top, Bounds.Left+nMidX, Bounds.Bottom);
      
			// Draws the horizontal center line
			g.DrawLine(p,Bounds.Left, Bounds.Top+nMidY, Bounds.Right,Bounds.Top+nMidY);

			// Below is the end of the recursive call					
			if ( Bounds.Width <= this.MinimumSize.Width ||
				Bounds.Height <= this.MinimumSize.Height)
			{
				// Fills the rectangle with a solid color
				g.FillRectangle(Brushes.Blue,Bounds);
				// Draws the ellipses
				g.DrawEllipse(p,nX-5,nY-5,10,10);          
			}
			else
			{
				// Check to see what rectangle the point falls into
				if (nX < (Bounds.Left + nMidX))
				{
					// A point exactly on a midline goes to the right or lower quadrant.
					if (nY < (Bounds.Top + nMidY))
					{
						RenderTree(g,nX,nY,new Rectangle(Bounds.Left,Bounds.Top,nMidX,nMidY));
					}
					else
					{
						RenderTree(g,nX,nY,new Rectangle(Bounds.Left,Bounds.Top+nMidY,nMidX,Bounds.Height-nMidY));
					}
				}
				else
				{
					if (nY < (Bounds.Top + nMidY))
					{
						// Right and lower halves take Width - nMidX and Height - nMidY, so odd
						// sizes lose no pixel: a width of 101 splits into 50 and 51.
						RenderTree(g,nX,nY,new Rectangle(Bounds.Left+nMidX,Bounds.Top,Bounds.Width-nMidX,nMidY));
					}
					else
					{
						RenderTree(g,nX,nY,new Rectangle(Bounds.Left+nMidX,Bounds.Top+nMidY,Bounds.Width-nMidX,Bounds.Height-nMidY));
					}
				}
			}       
			// Each recursion level owns its own pen and disposes it only after its child call
			// returns.
			p.Dispose();
		}
	}
}
