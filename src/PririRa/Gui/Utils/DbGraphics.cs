using System.Drawing;

namespace PririRa.Gui.Utils
{
	///<summary>
	///Improves the graphical performance by using a DoubleBuffer.
	///</summary>
	///<example>
	/// Sample code:
	/// <p>using PyroMark.Gui.Utils;</p>
	///<p>...</p>
	/// <p>// Paint a graph</p>
	/// <p>privat void graph_Paint(Object sender, PaintEventArgs e))</p>
	/// <p>{</p>
	///   <p>DBGraphics dbg = new DBGraphics(graph.Width, graph.Height);</p>
	///   <p>dbg.ClearBuffer(Color.White);</p>
	///   <p>// draw graph within the double buffer's graphics reference dbg.BufferGraphics</p>
	///   <p>// <i>Note: Do not use the Graphics parameter of this function to draw!</i></p>
	///   <p>dbg.BufferGraphics.DrawLine(...);</p>
	///   <p>dbg.BufferGraphics.DrawGraph(...);</p>
	///   <p>dbg.Render(e.Graphics);</p>
	///   <p>dbg.Dispose();</p>
	/// <p>}</p>
	///</example>
	public class DBGraphics
	{
        // The graphics handle of the graphics buffer.
        private Graphics m_g = null;
        // The graphics buffer bitmap.
        private System.Drawing.Bitmap m_bmpBuffer = null;
		// The width of the required dimensions for the double buffer.
		private int requestWidth = 0;
		// The height of the required dimensions for the double buffer.
		private int requestHeight = 0;

		///<summary>
		///Parameterless constructor is not available. The parameterized instance is required.
		///</summary>
		private DBGraphics()
		{
			requestWidth = 0;
			requestHeight = 0;
		}


		///<summary>
		/// Releases resources allocated to this instance of the class.
		///</summary>
		public void Dispose()
		{
			// Disposes necessary resources.
			if (m_g != null)
			{
				// Graphics is disposed before its bitmap because it draws into that bitmap.
				m_g.Dispose();
				m_g = null;
			}
			if (m_bmpBuffer != null)
			{
				m_bmpBuffer.Dispose();
				m_bmpBuffer = null;
			}
		}

		///<summary>
		///Initializes an instance of the class.
		///</summary>
		public DBGraphics(int width, int height)
		{
			CreateDoubleBuffer(width, height);
		}


		///<summary>
		///Creates a new double buffer for drawing and new Bitmap image.
		///</summary>
		private void CreateDoubleBuffer(int width, int height)
		{
			// A zero width or height leaves the buffer and graphics null, so CanDoubleBuffer
			// returns false and ClearBuffer and Render do nothing. Negative sizes are passed to
			// Bitmap, which rejects them.
			if (width == 0 || height == 0) return;

			// Disposes the old Bitmap image.
			if (m_bmpBuffer != null)
			{
				// The old bitmap and graphics are released before replacement so repeated creation
				// does not hold GDI handles.
				m_bmpBuffer.Dispose();
				m_bmpBuffer = null;
			}

			// Disposes the old Graphics.
			if (m_g != null)
			{
				m_g.Dispose();
				m_g = null;
			}

			// Re-creates new Bitmap image.
			requestWidth = width;
			requestHeight = height;
			// The buffer is always exactly the requested size here, so Render's source rectangle
			// covers the whole bitmap.
			m_bmpBuffer = new System.Drawing.Bitmap(width, height);

			// Gets new Graphics reference.
			m_g = Graphics.FromImage(m_bmpBuffer);
		}


		///<summary>
		///Cleears the double buffered graphics drawing space with the specified color.
		///</summary>
		public void ClearBuffer(Color color)
		{
			if (m_g != null) m_g.Clear(color);
		}


		///<summary>
		///Draws the double buffered image to specified target.
		///</summary>
		///<param name="g">
		///The graphics handle for the target drawing space.
		///</param>
		public void Render(Graphics g)
		{
			// Draws double buffered image
			// We need to manually specify the source rectangle to use ONLY the size we've requested
			// since the buffer otherwise is continually resized and there might be remnant
			// old pixels in the buffer from previous draws
			if (m_bmpBuffer != null)
				g.DrawImage(m_bmpBuffer, new Rectangle(0, 0, requestWidth, requestHeight),
					0, 0, requestWidth, requestHeight, GraphicsUnit.Pixel);
		}


		///<summary>
		///Checks if the double buffer graphics drawing space is available.
		///</summary>
		public bool CanDoubleBuffer()
		{
			// Callers check this before drawing into BufferGraphics, which is null when the buffer
			// was created with a zero dimension or after Dispose.
			return (m_g != null);
		}

		///<summary>
		///Accesses the graphics handle of the internal double buffer.
		///</summary>
		public Graphics BufferGraphics
		{
			get { return m_g; }
		}
	}
}
