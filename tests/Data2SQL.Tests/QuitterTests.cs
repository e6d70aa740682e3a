using System;
using System.Collections.Generic;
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

		// les fenêtres visibles dont le titre répond au motif, et leur position à l'écran
		private static Dictionary<string, Point> Fenetres(string motif)
		{
			ProcessStartInfo info = new ProcessStartInfo("xdotool", "search --onlyvisible --name \"" + motif + "\" getwindowgeometry --shell %@") { UseShellExecute = false, RedirectStandardOutput = true };
			Process xdotool = Process.Start(info);
			string geometrie = xdotool.StandardOutput.ReadToEnd();
			xdotool.WaitForExit();
			return Regex.Matches(geometrie, @"WINDOW=(\d+)\s+X=(\d+)\s+Y=(\d+)").Cast<Match>()
				.ToDictionary(m => m.Groups[1].Value, m => new Point(int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)));
		}

		// lance le programme et attend sa fenêtre (une fenêtre de ce titre qui n'était pas là avant)
		private static Process Lance(string home, string motif, out Point fenetre)
		{
			Dictionary<string, Point> avant = Fenetres(motif);
			Process programme = Lance(home);
			for (int i = 0; i < 300; i++)
			{
				var nouvelles = Fenetres(motif).Where(f => !avant.ContainsKey(f.Key)).ToList();
				if (nouvelles.Count > 0)
				{
					System.Threading.Thread.Sleep(1500);
					fenetre = nouvelles[0].Value;
					return programme;
				}
				System.Threading.Thread.Sleep(100);
			}
			programme.Kill();
			throw new TimeoutException("pas de fenêtre " + motif);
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
			using (Process programme = Lance(home, "^Data2SQL$", out Point position))
			{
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
			using (Process programme = Lance(home, "la base de donn", out Point position))
			{
				Clic(position, quitte);
				Termine(programme);
			}
			Assert.False(File.Exists(Path.Combine(home, "Data2SQL_DB.INI")));
		}
	}
}
