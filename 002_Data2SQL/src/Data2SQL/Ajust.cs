using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
	// « Paramètres » : coefficient et décalage de chaque mesure, appliqués par MeteoDatabase.Calcul_standards
	public partial class Ajust : Form
	{
		private static readonly string[] Mesures = { "", "Baromètre", "Pression niveau mer", "Vitesse du vent", "Direction du vent", "Pluie", "Température intérieure", "Température extérieure", "Humidité intérieure", "Humidité extérieure" };

		internal TextBox[] Coeff = new TextBox[10];
		internal TextBox[] Offset = new TextBox[10];
		internal Button OK;
		internal Button Annule;

		public Ajust()
		{
			Load += new EventHandler(Ajust_Load);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			Controls.Add(new Label { Text = "Coefficient", Location = new Point(180, 8), AutoSize = true });
			Controls.Add(new Label { Text = "Décalage", Location = new Point(290, 8), AutoSize = true });
			for (int i = 1; i <= 9; i++)
			{
				Controls.Add(new Label { Text = Mesures[i], Location = new Point(10, 8 + i * 28), Size = new Size(165, 20) });
				Coeff[i] = new TextBox { Location = new Point(180, 5 + i * 28), Width = 100 };
				Offset[i] = new TextBox { Location = new Point(290, 5 + i * 28), Width = 100 };
				Controls.Add(Coeff[i]);
				Controls.Add(Offset[i]);
			}
			OK = new Button { Text = "OK", Location = new Point(180, 290) };
			OK.Click += new EventHandler(OK_Click);
			Annule = new Button { Text = "Annule", Location = new Point(290, 290) };
			Annule.Click += new EventHandler(Annule_Click);
			Controls.Add(OK);
			Controls.Add(Annule);
			this.ClientSize = new Size(410, 325);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Text = "Paramètres";
			this.ResumeLayout(false);
		}

		private void Ajust_Load(object sender, EventArgs e)
		{
			for (int i = 1; i <= 9; i++)
			{
				Coeff[i].Text = Conversions.ToString(MeteoDatabase.Coeff[i]);
				Offset[i].Text = Conversions.ToString(MeteoDatabase.Offset[i]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void OK_Click(object sender, EventArgs e)
		{
			float[] coeffs = new float[10];
			float[] offsets = new float[10];
			try
			{
				for (int i = 1; i <= 9; i++)
				{
					coeffs[i] = Conversions.ToSingle(Coeff[i].Text);
					offsets[i] = Conversions.ToSingle(Offset[i].Text);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Valeur numérique attendue", MsgBoxStyle.Critical, "Erreur");
				ProjectData.ClearProjectError();
				return;
			}
			FileSystem.FileOpen(1, Module1.METEO_COEFF, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			for (int i = 1; i <= 9; i++)
			{
				MeteoDatabase.Coeff[i] = coeffs[i];
				MeteoDatabase.Offset[i] = offsets[i];
				FileSystem.PrintLine(1, coeffs[i]);
				FileSystem.PrintLine(1, offsets[i]);
			}
			FileSystem.FileClose(new int[] { 1 });
			Close();
		}

		private void Annule_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
