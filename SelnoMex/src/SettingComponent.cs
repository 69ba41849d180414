/*
 * The throttle-profile page FormR1 puts on tabPageTP. It holds a copy of the 448-byte throttle
 * table, seven curves of 64 points each (profile 1 at bytes 0-63, profile 7 at 384-447), draws them
 * all with the chosen one thick, and lets the user choose a profile with seven radio buttons.
 * FormR1 reads the choice with GetCurrentTP and the table with ThrottleData when it writes the
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoMex
{
	public class SettingComponent : Control
	{
		private const int PROFILE_COUNT = 7;
		private const int POINTS_PER_PROFILE = 64;
		private const int BUTTON_ROW_HEIGHT = 28;

		private static Color[] curveColors = { Color.Red, Color.Orange, Color.Gold, Color.LimeGreen, Color.DeepSkyBlue, Color.MediumPurple, Color.HotPink };

		private byte[] throttleTable;
		private int currentTP;
		private RadioButton[] profileButtons = new RadioButton[PROFILE_COUNT];

		private SettingComponent(byte[] table448, int profile)
		{
			throttleTable = (byte[])table448.Clone();
			currentTP = profile;
			this.Dock = DockStyle.Fill;
			this.BackColor = Color.Black;
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;

			for (int i = 0; i < PROFILE_COUNT; i++)
			{
				RadioButton rb = new RadioButton();
				rb.Text = (i + 1).ToString();
				rb.ForeColor = curveColors[i];
				rb.Location = new Point(8 + i * 48, 4);
				rb.Size = new Size(44, 20);
				rb.Checked = (i + 1 == profile);
				rb.CheckedChanged += new EventHandler(profileButton_CheckedChanged);
				profileButtons[i] = rb;
				this.Controls.Add(rb);
			}
		}

		/// <summary>
		/// Builds the page for the given table, with profile (1 to 7) chosen.
		/// </summary>
		public static SettingComponent GetComponent(StateManager sm, byte[] table448, int profile)
		{
			return new SettingComponent(table448, profile);
		}

		/// <summary>
		/// The chosen profile, 1 to 7.
		/// </summary>
		public int GetCurrentTP()
		{
			return currentTP;
		}

		/// <summary>
		/// The 448-byte throttle table the page holds.
		/// </summary>
		public byte[] ThrottleData()
		{
			return throttleTable;
		}

		private void profileButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				currentTP = Array.IndexOf(profileButtons, rb) + 1;
				Invalidate();
			}
		}

		/// <summary>
		/// Draws the seven curves across the area below the buttons: point index to the right,
		/// byte value (0-255) upwards. The chosen profile is drawn last and thicker.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle area = new Rectangle(8, BUTTON_ROW_HEIGHT + 4, Width - 16, Height - BUTTON_ROW_HEIGHT - 12);
			if (area.Width < 2 || area.Height < 2)
			{
				return;
			}
			using (Pen gridPen = new Pen(Color.DimGray))
			{
				e.Graphics.DrawRectangle(gridPen, area);
			}
			for (int p = 0; p < PROFILE_COUNT; p++)
			{
				if (p + 1 != currentTP)
				{
					DrawCurve(e.Graphics, area, p, 1);
				}
			}
			if (currentTP >= 1 && currentTP <= PROFILE_COUNT)
			{
				DrawCurve(e.Graphics, area, currentTP - 1, 3);
			}
		}

		private void DrawCurve(Graphics g, Rectangle area, int profileIndex, float width)
		{
			PointF[] points = new PointF[POINTS_PER_PROFILE];
			for (int i = 0; i < POINTS_PER_PROFILE; i++)
			{
				int value = throttleTable[profileIndex * POINTS_PER_PROFILE + i];
				points[i] = new PointF(area.Left + i * (area.Width - 1) / (float)(POINTS_PER_PROFILE - 1),
									   area.Bottom - 1 - value * (area.Height - 1) / 255f);
			}
			using (Pen pen = new Pen(curveColors[profileIndex], width))
			{
				g.DrawLines(pen, points);
			}
		}
	}
}
