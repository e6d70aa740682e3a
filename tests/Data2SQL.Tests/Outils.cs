using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Data2SQL.Tests
{
	// Toutes les fenêtres vivent sur un seul fil d'interface, comme dans le programme.
	internal static class Ecran
	{
		private static readonly BlockingCollection<Action> travaux = new BlockingCollection<Action>();

		static Ecran()
		{
			Thread fil = new Thread(() => { foreach (Action travail in travaux.GetConsumingEnumerable()) travail(); });
			fil.SetApartmentState(ApartmentState.STA);
			fil.IsBackground = true;
			fil.Start();
		}

		public static void Execute(Action action)
		{
			ExceptionDispatchInfo erreur = null;
			ManualResetEventSlim fini = new ManualResetEventSlim();
			travaux.Add(() =>
			{
				try { action(); }
				catch (Exception e) { erreur = ExceptionDispatchInfo.Capture(e); }
				finally { fini.Set(); }
			});
			fini.Wait();
			erreur?.Throw();
		}

		// un vrai clic de souris (X11) au milieu du contrôle, puis les événements qu'il donne
		public static void Clique(Control controle)
		{
			Point p = controle.PointToScreen(new Point(controle.Width / 2, controle.Height / 2));
			Process.Start("xdotool", "mousemove 1 1 sleep 0.05 mousemove " + p.X + " " + p.Y + " sleep 0.05 click 1").WaitForExit();
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(30);
			}
		}

		// le bouton « ... » d'un panneau : l'utilisateur choisit le dossier, puis le fichier
		public static void ChoisitFichier(formexe fenetre, Button bouton, string fichier)
		{
			fenetre.FolderBrowserDialog1.SelectedPath = Path.GetDirectoryName(fichier);
			using (new Utilisateur(fichier: fichier)) Clique(bouton);
		}

		public static List<Control> Controles(Control parent)
		{
			List<Control> tous = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				tous.Add(c);
				tous.AddRange(Controles(c));
			}
			return tous;
		}

		// la fenêtre principale au démarrage du programme, avec les réglages de l'utilisateur
		public static formexe Demarre()
		{
			formexe fenetre = My.MyProject.Forms.formexe;
			fenetre.Show();
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return fenetre;
		}

		// fin de la fenêtre sans passer par la fermeture (qui termine le processus), pour un nouveau démarrage
		public static void Arrete()
		{
			My.MyProject.Forms.formexe.Dispose();
			Application.DoEvents();
			Module1.I_station = Module1.I_fichier = Module1.I_altitude = null;
			Module1.I_delim = Module1.I_decim = Module1.Running = false;
		}
	}

	// L'utilisateur : répond à chaque boîte de message par un clic sur le bouton donné (ou OK quand il n'y est pas),
	// et agit dans les autres dialogues.
	internal sealed class Utilisateur : IDisposable
	{
		public readonly List<string> Messages = new List<string>();
		private readonly System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 200 };
		private readonly HashSet<Form> vus = new HashSet<Form>();
		private readonly string bouton;
		private readonly Action<Form> dansDialogue;

		private readonly string fichier;

		public Utilisateur(string bouton = "Yes", Action<Form> dansDialogue = null, string fichier = null)
		{
			this.bouton = bouton;
			this.fichier = fichier;
			this.dansDialogue = dansDialogue;
			minuterie.Tick += Regarde;
			minuterie.Start();
		}

		private void Regarde(object sender, EventArgs e)
		{
			foreach (Form fenetre in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!fenetre.Visible || vus.Contains(fenetre)) continue;
				FieldInfo texte = fenetre.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (texte != null)
				{
					vus.Add(fenetre);
					Messages.Add((string)texte.GetValue(fenetre));
					Ecran.Clique(fenetre.Controls.Cast<Control>().OrderBy(c => c.Text == bouton ? 0 : 1).First(c => c.Text == bouton || c.Text == "OK"));
				}
				else if (fenetre.Modal)
				{
					vus.Add(fenetre);
					fenetre.BeginInvoke(new Action(() => Agit(fenetre)));
				}
			}
		}

		// dans les dialogues de dossier et de fichier, le choix du fichier donné ; dans les autres, l'action donnée
		private void Agit(Form fenetre)
		{
			List<Control> tous = Ecran.Controles(fenetre);
			if (tous.Any(c => c.GetType().Name == "FolderBrowserTreeView"))
			{
				((Button)tous.First(c => c.Text == "OK")).PerformClick();
			}
			else if (tous.Any(c => c.GetType().Name == "MWFFileView"))
			{
				tous.Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fichier;
				((Button)tous.First(c => c.Text == "Open")).PerformClick();
			}
			else
			{
				dansDialogue?.Invoke(fenetre);
			}
		}

		public void Dispose()
		{
			minuterie.Dispose();
		}
	}

	// Les serveurs de test (scripts/bases.sh) : base meteo, utilisateur meteo.
	internal static class Base
	{
		public const string MariaDB = "MySQL ODBC 8.0 Unicode Driver";
		public const string PostgreSQL = "PostgreSQL Unicode";

		public static string Chaine(string pilote)
		{
			return "Driver={" + pilote + "};Server=127.0.0.1;Port=" + (pilote == MariaDB ? "3306" : "5432") + ";Database=meteo;Uid=meteo;Pwd=meteo;";
		}

		// une table neuve sur le serveur choisi, et la bibliothèque DB prête à s'y connecter
		public static string Prepare(string pilote, string table)
		{
			MeteoDatabase.DéConnexion_DB();
			MeteoDatabase.Connection = new OdbcConnection();
			MeteoDatabase.I_type_acces = false;
			MeteoDatabase.I_drv = pilote;
			MeteoDatabase.I_host = "127.0.0.1";
			MeteoDatabase.I_port = pilote == MariaDB ? "3306" : "5432";
			MeteoDatabase.I_user = "meteo";
			MeteoDatabase.I_pw = "meteo";
			MeteoDatabase.I_db = "meteo";
			MeteoDatabase.I_table = table;
			MeteoDatabase.TstampInit = 0;
			MeteoDatabase.orain = default(MeteoDatabase._ORAIN);
			MeteoDatabase.owindrun = default(MeteoDatabase._OWINDRUN);
			MeteoDatabase.odegday = default(MeteoDatabase._ODEGDAY);
			MeteoDatabase.Altitude = 100f;
			MeteoDatabase.TriggerHeat = 18f;
			MeteoDatabase.TriggerCool = 24f;
			for (int i = 1; i <= 9; i++)
			{
				MeteoDatabase.Coeff[i] = 1f;
				MeteoDatabase.Offset[i] = 0f;
			}
			Execute(pilote, "drop table if exists " + table);
			Execute(pilote, "drop table if exists MiniMaxi" + table);
			return table;
		}

		public static void Execute(string pilote, string sql)
		{
			using (OdbcConnection c = new OdbcConnection(Chaine(pilote)))
			{
				c.Open();
				new OdbcCommand(sql, c).ExecuteNonQuery();
			}
		}

		public static List<Dictionary<string, object>> Lignes(string pilote, string sql)
		{
			List<Dictionary<string, object>> lignes = new List<Dictionary<string, object>>();
			using (OdbcConnection c = new OdbcConnection(Chaine(pilote)))
			{
				c.Open();
				using (OdbcDataReader r = new OdbcCommand(sql, c).ExecuteReader())
				{
					while (r.Read())
					{
						Dictionary<string, object> ligne = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
						for (int i = 0; i < r.FieldCount; i++) ligne[r.GetName(i)] = r.GetValue(i);
						lignes.Add(ligne);
					}
				}
			}
			return lignes;
		}

		// les tables de la base, sur le serveur donné
		public static List<string> Tables(string pilote)
		{
			return Lignes(pilote, "select table_name from information_schema.tables where table_schema = '" + (pilote == MariaDB ? "meteo" : "public") + "'")
				.Select(l => l.Values.First().ToString().ToLowerInvariant()).ToList();
		}

		// un utilisateur sans réglages, sauf l'accès à la base tel que ParamDB l'enregistre
		public static void EcritParametres(string pilote, string table)
		{
			Prepare(pilote, table);
			foreach (string reglages in new[] { Module1.METEO_INI, Module1.METEO_STATION, Module1.METEO_COEFF })
				File.Delete(reglages.Replace('\\', '/'));
			File.WriteAllLines(Module1.METEO_DB.Replace('\\', '/'), new[] { Module1.I_VERSION, "127.0.0.1", MeteoDatabase.I_port, pilote, "meteo", "meteo", "meteo", table, "False", "" });
		}

		public static double Reel(object valeur)
		{
			return Convert.ToDouble(valeur);
		}
	}

	internal static class Fichiers
	{
		public static string Dossier(string nom)
		{
			string dossier = Path.Combine(Path.GetTempPath(), "data2sql-" + nom + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dossier);
			return dossier;
		}
	}
}
