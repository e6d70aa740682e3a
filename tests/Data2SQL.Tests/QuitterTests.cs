using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Data2SQL.Tests
{
	// Quitter termine le programme : lancé comme l'utilisateur le lance, dans un processus à part, et cliqué à l'écran.
	public class QuitterTests
	{
		private static Process Lance(string home)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "Data2SQL.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, RedirectStandardOutput = true, RedirectStandardError = true };
			info.EnvironmentVariables["HOME"] = home;
			return Process.Start(info);
		}

		// position à l'écran de la fenêtre dont le titre répond au motif, dès qu'elle est prête
		private static Point Fenetre(string motif)
		{
			ProcessStartInfo info = new ProcessStartInfo("timeout", "30 xdotool search --sync --onlyvisible --name \"" + motif + "\" getwindowgeometry --shell") { UseShellExecute = false, RedirectStandardOutput = true };
			Process xdotool = Process.Start(info);
			string geometrie = xdotool.StandardOutput.ReadToEnd();
			xdotool.WaitForExit();
			System.Threading.Thread.Sleep(1500);
			return new Point(int.Parse(Regex.Matches(geometrie, @"X=(\d+)").Cast<Match>().Last().Groups[1].Value), int.Parse(Regex.Matches(geometrie, @"Y=(\d+)").Cast<Match>().Last().Groups[1].Value));
		}

		private static Point Decalage(Form fenetre, Control parent, Rectangle zone)
		{
			Point p = parent.PointToScreen(new Point(zone.X + zone.Width / 2, zone.Y + zone.Height / 2));
			Point origine = fenetre.PointToScreen(Point.Empty);
			return new Point(p.X - origine.X, p.Y - origine.Y);
		}

		private static void Clic(Point fenetre, Point decalage, string ensuite = "")
		{
			Process.Start("xdotool", "mousemove 1 1 sleep 0.1 mousemove " + (fenetre.X + decalage.X) + " " + (fenetre.Y + decalage.Y) + " sleep 0.1 click 1 sleep 0.5 " + ensuite).WaitForExit();
		}

		private static void Termine(Process programme)
		{
			bool fini = programme.WaitForExit(20000);
			if (!fini) programme.Kill();
			Assert.True(fini);
		}

		[Fact]
		public void Quitte_EnregistreLesReglagesEtTermineLeProgramme()
		{
			Point altitude = Point.Empty, chargement = Point.Empty, quitte = Point.Empty;
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "quitte");
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.Xnet);
				altitude = Decalage(fenetre, fenetre.Altitude, fenetre.Altitude.ClientRectangle);
				chargement = Decalage(fenetre, fenetre.MenuStrip2, fenetre.ChargementToolStripMenuItem.Bounds);
				fenetre.ChargementToolStripMenuItem.ShowDropDown();
				quitte = Decalage(fenetre, fenetre.ChargementToolStripMenuItem.DropDown, fenetre.QuitteToolStripMenuItem.Bounds);
				fenetre.ChargementToolStripMenuItem.HideDropDown();
				Ecran.Arrete();
			});
			string home = Environment.GetEnvironmentVariable("HOME");
			using (Process programme = Lance(home))
			{
				Point position = Fenetre("^Data2SQL$");
				Clic(position, altitude, "type 321");
				Clic(position, chargement);
				Clic(position, quitte);
				Termine(programme);
			}
			Assert.Equal("321", File.ReadAllLines(Path.Combine(home, "Data2SQL.INI"))[3]);
		}

		[Fact]
		public void BaseDeDonnees_Quitte_TermineLeProgramme()
		{
			Point quitte = Point.Empty;
			Ecran.Execute(() =>
			{
				using (ParamDB dialogue = new ParamDB())
				{
					dialogue.Show();
					Application.DoEvents();
					quitte = Decalage(dialogue, dialogue.Quitte, dialogue.Quitte.ClientRectangle);
				}
			});
			string home = Fichiers.Dossier("premier");
			using (Process programme = Lance(home))
			{
				Clic(Fenetre("la base de donn"), quitte);
				Termine(programme);
			}
			Assert.False(File.Exists(Path.Combine(home, "Data2SQL_DB.INI")));
		}
	}
}
