// Stand-in de la clé Windows HKLM\SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers (registre de Mono, fichiers) :
// une valeur « Installed » par pilote que unixODBC connaît, lus sur l'entrée standard (odbcinst -q -d).
using System;
using Microsoft.Win32;

class OdbcRegistre
{
	static void Main()
	{
		RegistryKey cle = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers");
		foreach (string nom in cle.GetValueNames()) cle.DeleteValue(nom);
		string ligne;
		while ((ligne = Console.ReadLine()) != null)
		{
			ligne = ligne.Trim();
			if (ligne.StartsWith("[") && ligne.EndsWith("]")) cle.SetValue(ligne.Substring(1, ligne.Length - 2), "Installed");
		}
		cle.Close();
	}
}
