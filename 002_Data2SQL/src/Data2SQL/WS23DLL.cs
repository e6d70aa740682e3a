namespace ws23DLL
{
	using Data2SQL;
	using Data2SQL.My;
	using DB;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.IO;
	using System.Runtime.InteropServices;

	// La Crosse WS-2300 : Heavy Weather écrit history.dat en enregistrements de 56 octets, ceux du WS-3600
	// (WS36DLL.HRec) ; la lecture est celle de WS36DLL, la case WS2350 y joue le rôle de WS3650.
	public class WS23DLL
	{
		public static string WS2NomFich;
		public static bool running;
		public static DateTime D_F;
		public static ulong WS23LastFichTstamp;
		public static ulong WS23LastFichRecTZ;
		public static ulong WS23LastDBTstamp;

		public static void Lit_Fichier()
		{
			WS36DLL.WS3NomFich = WS2NomFich;
			WS36DLL.running = running;
			MyProject.Forms.formexe.WS3650.Checked = MyProject.Forms.formexe.WS2350.Checked;
			WS36DLL.Lit_Fichier();
			WS23LastFichTstamp = WS36DLL.WS36LastFichTstamp;
			WS23LastFichRecTZ = WS36DLL.WS36LastFichRecTZ;
		}

		public static bool History_exists()
		{
			WS36DLL.WS3NomFich = WS2NomFich;
			bool existe = WS36DLL.History_exists();
			D_F = WS36DLL.D_F;
			if (!existe)
			{
				running = false;
			}
			return existe;
		}

		// dernier enregistrement du fichier, sans chargement
		public static void test_LastTS()
		{
			try
			{
				using (FileStream fichier = File.Open(WS2NomFich, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					if (fichier.Length < 56L)
					{
						return;
					}
					byte[] octets = new byte[56];
					fichier.Seek(-56L, SeekOrigin.End);
					fichier.Read(octets, 0, 56);
					GCHandle gchandle = GCHandle.Alloc(octets, GCHandleType.Pinned);
					WS36DLL.HRec hRec = (WS36DLL.HRec)Marshal.PtrToStructure(gchandle.AddrOfPinnedObject(), typeof(WS36DLL.HRec));
					gchandle.Free();
					WS23LastFichTstamp = WS36DLL.Calc_decal_horaire(DateTime.FromOADate(hRec.Data));
					WS23LastFichRecTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref WS23LastFichTstamp));
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MeteoDatabase.log("lecture history " + ex.ToString());
				ProjectData.ClearProjectError();
			}
		}
	}
}
