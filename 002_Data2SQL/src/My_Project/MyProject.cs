using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL.My
{
	// My.Forms : une instance par défaut de chaque fenêtre, et le démarrage sur formexe
	[StandardModule]
	[HideModuleName]
	internal sealed class MyProject
	{
		internal static readonly MyForms Forms = new MyForms();

		[STAThread]
		internal static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(Forms.formexe);
		}

		internal sealed class MyForms
		{
			private formexe m_formexe;
			private ParamDB m_ParamDB;
			private Ajust m_Ajust;

			public formexe formexe
			{
				get { return (m_formexe == null || m_formexe.IsDisposed) ? (m_formexe = new formexe()) : m_formexe; }
			}

			public ParamDB ParamDB
			{
				get { return (m_ParamDB == null || m_ParamDB.IsDisposed) ? (m_ParamDB = new ParamDB()) : m_ParamDB; }
			}

			public Ajust Ajust
			{
				get { return (m_Ajust == null || m_Ajust.IsDisposed) ? (m_Ajust = new Ajust()) : m_Ajust; }
			}
		}
	}
}

namespace Data2SQL.My.Resources
{
	// le programme n'a pas de ressources propres ; Xnet et formexe importent cet espace de noms
	[StandardModule]
	[HideModuleName]
	internal sealed class Resources
	{
	}
}
