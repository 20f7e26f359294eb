using System.Drawing;
using System.Drawing.Drawing2D;
using PririRa.Exceptions;
using PririRa.Gui.UserControls.PlateSetupControl.Properties;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
#if GUI_DUPLICATE_COPY // one copy built: the PririRa copy stands in PririRa/Gui/UserControls/PlateSetupControl
	public interface IAnalyzedWell
	{
		bool GradientBackground
		{
			get;
			set;
		}
	}
#endif

	/// <summary>
	/// A round plate well whose fill colour shows reagent, analysis quality or methylation level;
	/// exception wells get a red cross drawn over the fill.
	/// </summary>
	public class ColorWell : Cell, IAnalyzedWell
	{
		/// <summary>
		/// Order matters: SetReagent picks by index, so E, S, A, C, G, T must stay at 0 to 5.
		/// </summary>
		private readonly Color[] _colors = {Colors.EDispensation,Colors.SDispensation, Colors.ADispensation, Colors.CDispensation, Colors.GDispensation, Colors.TDispensation};
		/// <summary>
		/// Index 0 is used for low or missing levels and index 1 for normal levels; index 2 is
		/// never read here.
		/// </summary>
		private readonly Color[] _methylation_colors = {Colors.LowOrHighMethylation, Colors.NormalMethylation, Colors.LowOrHighMethylation};

		private bool _is_edited;
		private bool _is_exception_well;
		private bool gradientBackground;

		private readonly System.Drawing.Color _border_color = System.Drawing.Color.FromArgb(39, 77, 133);
		private readonly System.Drawing.Color _unused_border_color = System.Drawing.Color.FromArgb(192, 192, 192);
		/// <summary>
		/// Construktor
		/// </summary>
		public ColorWell()
		{
			
		}

		/// <summary>
		/// Clears the exception flag first so a well that was an exception loses its cross when
		/// given any other quality.
		/// </summary>
		public void SetQuality(Quality quality)
		{
			IsExceptionWell = false;
			switch (quality)
			{
				case Quality.Passed:
					BackColor = Colors.AnalyzedColor;
					break;
				case Quality.Check:
					BackColor = Colors.AnalyzedColor;
					break;
				case Quality.Failed:
					BackColor = Colors.AnalyzedColor;
					break;
				case Quality.Exception:
					BackColor = Colors.AnalysisExceptionColor;
					IsExceptionWell = true;
					break;
				case Quality.InsufficentDataForAnalysis:
					BackColor = Colors.AnalyzedColor;
					break;
				case Quality.Unanalyzed:
					BackColor = Colors.DefaultWellColor;
					break;
				case Quality.NotSupported:
					BackColor = Colors.AnalyzedColor;
					break;
				default:
					// Quality values not listed here throw instead of leaving the previous colour
					// in place.
					throw new UnsupportedStateException(ExceptionMessages.UnsupportedQualityValue);
			}
		}
		/// <summary>
		/// Construktor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="well_number"></param>
		public ColorWell(PlateSetupControl parent, int well_number) : base(parent, well_number)
		{
		}

		/// <summary>
		/// Creates a new colorwell
		/// </summary>
		/// <param name="parent" type="PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl"> 
		///     <para>
		///         The PlateSetupControl which shall contain the well
		///     </para>
		/// </param>
		/// <param name="well_number" type="int">
		///     <para>
		///         The number of the well in the plate
		///     </para>
		/// </param>
		/// <returns>
		///     <para>
		///         A Well
		///     </para>
		/// </returns>
		public override PririRa.Interfaces.ICell Create(PlateSetupControl parent, int well_number)
		{
			return new ColorWell(parent, well_number);
		}

		public bool GradientBackground
		{
			get { return gradientBackground; }
			set { gradientBackground = value; }
		}


		public bool Edited
		{
			get { return _is_edited; }
			set { _is_edited = value; }
		}

		private bool IsExceptionWell
		{
			get { return _is_exception_well; }
			set { _is_exception_well = value; }
		}
		
		protected override void DrawBackground(Graphics g)
		{
			Brush brush;
			if (GradientBackground)
			{
				// The gradient runs from the well colour to white across the diagonal of the cell
				// rectangle.
				brush = new LinearGradientBrush(ClientRect, BackColor, Color.White, LinearGradientMode.ForwardDiagonal);
			}
			else
			{
				brush = new SolidBrush(BackColor);
			}
			// The fill is drawn first so the cross and the borders are painted over it.
			g.FillEllipse(brush, ClientRect);

			if (IsExceptionWell)
			{
				DrawCross(g);
			}

			if (Enabled)
			{
				// Only enabled wells get the dark border and highlight or active rings; disabled
				// wells get a grey outline.
				g.DrawEllipse(new System.Drawing.Pen(new System.Drawing.SolidBrush(_border_color), 1.0F), ClientRect);
				if (Highlighted)
				{
					// Inset by one pixel on each side so the two-pixel ring stays inside the
					// one-pixel border.
					System.Drawing.Rectangle rect = new System.Drawing.Rectangle(ClientRect.Left + 1, ClientRect.Top + 1, ClientRect.Width - 2, ClientRect.Height - 2);
					g.DrawEllipse(new System.Drawing.Pen(HighlightColor, 2), rect);
				}

				if (Active)
				{
					System.Drawing.Rectangle rect = new System.Drawing.Rectangle(ClientRect.Left + 1, ClientRect.Top + 1, ClientRect.Width - 2, ClientRect.Height - 2);
					g.DrawEllipse(new System.Drawing.Pen(ActiveColor, 2), rect);
				}
			}
			else
			{
				g.DrawEllipse(new System.Drawing.Pen(new System.Drawing.SolidBrush(_unused_border_color), 1.0F), ClientRect);
			}

			if (Selected)
			{
				// The square selection frame is drawn last so it sits on top of the round well.
				g.DrawRectangle(System.Drawing.Pens.Black, ClientRect);
			}
		}

		/// <summary>
		/// Draws the red cross clipped to the well ellipse, then puts back the caller's clip and
		/// smoothing mode.
		/// </summary>
		private void DrawCross(Graphics g)
		{
			//antialiasing
			// Create an ellipital path.
			GraphicsPath myPath = new GraphicsPath();
			myPath.AddEllipse(ClientRect);
			// Set region to path.
			Region oldClip = g.Clip;
			g.SetClip(myPath);
			SmoothingMode smoothingMode = g.SmoothingMode;
			// The smoothing will only effect the edges of the ellipse.
			g.SmoothingMode = SmoothingMode.AntiAlias;

			Pen pen = new Pen(Brushes.Red, 2.0f);
			g.DrawLine(pen, ClientRect.Left, ClientRect.Top, ClientRect.Right, ClientRect.Bottom);
			g.DrawLine(pen, ClientRect.Left, ClientRect.Bottom, ClientRect.Right, ClientRect.Top);
			g.Clip = oldClip;
			g.SmoothingMode = smoothingMode;
		}

		protected override void DrawForeground(Graphics g)
		{
			
		}

		/// <summary>
		/// Sets the color which represents a dispensation
		/// </summary>
		/// <param name="reagent"></param>
		public void SetReagent(char reagent)
		{
			switch (reagent)
			{
				// Characters other than E, S, A, C, G and T leave the colour unchanged.
				case 'E':
					BackColor = _colors[0];
					break;
				case 'S':
					BackColor = _colors[1];
					break;
				case 'A':
					BackColor = _colors[2];
					break;
				case 'C':
					BackColor = _colors[3];
					break;
				case 'G':
					BackColor = _colors[4];
					break;
				case 'T':
					BackColor = _colors[5];
					break;
			}
		}

		public void SetMethylation(MetyhlationLevelFlag metylation_level)
		{
			if (metylation_level == MetyhlationLevelFlag.Unknown)
			{
				BackColor = Color.White;
			}
			else if (
			    ((metylation_level & MetyhlationLevelFlag.Low) == MetyhlationLevelFlag.Low)
			    || ((metylation_level & (MetyhlationLevelFlag.Low))
			        == MetyhlationLevelFlag.Low)
			    )
			{
				BackColor = _methylation_colors[0];
			}
			else
			{
				BackColor = _methylation_colors[1];
			}
		}
	}
}
