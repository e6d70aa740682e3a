using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;

namespace Data2SQL
{
	public partial class ParamDB
	{
        public string[] ListDrvDSN = new string[21];

        // variables publiques de travail
		public string X_table, X_pw, X_port, X_drv, X_host, X_user, X_db, X_DSN;
		public bool X_type_acces;
        const int SQL_SUCCESS = 0;
        const int SQL_FETCH_NEXT = 1;

        // déclarations de constantes et de variables
        [DllImport("ODBC32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern short SQLDataSources(IntPtr henv, short fDirection,
            [MarshalAs(UnmanagedType.VBByRefStr)]ref string szDSN, short cbDSNMax, ref short pcbDSN,
            [MarshalAs(UnmanagedType.VBByRefStr)]ref string szDescription, short cbDescriptionMax, ref short pcbDescription);

        [DllImport("ODBC32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern short SQLAllocEnv(ref IntPtr env);

		#region Accéder aux proprietés

		
		public ParamDB()
		{
			Load += new EventHandler(ParamDB_Load);
			__ENCAddToList(this);
			InitializeComponent();
		}
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        [DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            lock (__ENCList)
            {
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int index = 0;
                    for (int i = 0; i < __ENCList.Count; i++)
                    {
                        WeakReference reference = __ENCList[i];
                        if (reference.IsAlive)
                        {
                            if (i != index)
                            {
                                __ENCList[index] = __ENCList[i];
                            }
                            index++;
                        }
                    }
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new WeakReference(value));
            }
        }

        internal virtual GroupBox DataBaseParam
        {
            [DebuggerNonUserCode()]
            get { return _DataBaseParam; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _DataBaseParam = value; }
        }
        internal virtual GroupBox GroupBox6
        {
            [DebuggerNonUserCode()]
            get { return _GroupBox6; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox6 = value; }
        }
        internal virtual ListBox driver
        {
            [DebuggerNonUserCode()]
            get { return _driver; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _driver = value; }
        }
        public virtual Label _Label2_0
        {
            [DebuggerNonUserCode()]
            get { return __Label2_0; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { __Label2_0 = value; }
        }
        public virtual Label _Label1_0
        {
            [DebuggerNonUserCode()]
            get { return __Label1_0; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { __Label1_0 = value; }
        }
        public virtual Label _Label1_1
        {
            [DebuggerNonUserCode()]
            get { return __Label1_1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { __Label1_1 = value; }
        }
        public virtual Label _Label2_1
        {
            [DebuggerNonUserCode()]
            get { return __Label2_1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { __Label2_1 = value; }
        }
        public virtual TextBox host
        {
            [DebuggerNonUserCode()]
            get { return _host; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _host = value; }
        }
        public virtual TextBox Port
        {
            [DebuggerNonUserCode()]
            get { return _Port; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Port = value; }
        }
        public virtual TextBox database
        {
            [DebuggerNonUserCode()]
            get { return _database; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _database = value; }
        }
        public virtual TextBox user
        {
            [DebuggerNonUserCode()]
            get { return _user; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _user = value; }
        }
        public virtual Label _Label2_2
        {
            [DebuggerNonUserCode()]
            get { return __Label2_2; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { __Label2_2 = value; }
        }
        public virtual TextBox pw
        {
            [DebuggerNonUserCode()]
            get { return _pw; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _pw = value; }
        }
        public virtual TextBox table
        {
            [DebuggerNonUserCode()]
            get { return _table; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _table = value; }
        }
        internal virtual Button OK
        {
            [DebuggerNonUserCode()]
            get { return _OK; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_OK__EventHandler = this.OK_Click;
                if (_OK != null)
                {
                    _OK.Click -= obj_OK__EventHandler;
                }

                _OK = value;
                if (_OK != null)
                {
                    _OK.Click += obj_OK__EventHandler;
                }
            }
        }
        internal virtual Button Annule
        {
            [DebuggerNonUserCode()]
            get { return _Annule; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_Annule__EventHandler = this.Annule_Click;
                if (_Annule != null)
                {
                    _Annule.Click -= obj_Annule__EventHandler;
                }

                _Annule = value;
                if (_Annule != null)
                {
                    _Annule.Click += obj_Annule__EventHandler;
                }
            }
        }
        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get { return _Button1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_Button1__EventHandler = this.Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= obj_Button1__EventHandler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += obj_Button1__EventHandler;
                }
            }
        }
        internal virtual Button Quitte
        {
            [DebuggerNonUserCode()]
            get { return _Quitte; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_Quitte__EventHandler = this.Quitte_Click;
                if (_Quitte != null)
                {
                    _Quitte.Click -= obj_Quitte__EventHandler;
                }

                _Quitte = value;
                if (_Quitte != null)
                {
                    _Quitte.Click += obj_Quitte__EventHandler;
                }
            }
        }
        internal virtual RadioButton RadioButton2
        {
            [DebuggerNonUserCode()]
            get { return _RadioButton2; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_RadioButton2__EventHandler = this.RadioButton2_CheckedChanged;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged -= obj_RadioButton2__EventHandler;
                }

                _RadioButton2 = value;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged += obj_RadioButton2__EventHandler;
                }
            }
        }
        internal virtual RadioButton RadioButton1
        {
            [DebuggerNonUserCode()]
            get { return _RadioButton1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadioButton1 = value; }
        }
        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get { return _Label1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }
        internal virtual ComboBox ListDSN
        {
            [DebuggerNonUserCode()]
            get { return _ListDSN; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj_ListDSN__EventHandler = this.ListDSN_SelectedIndexChanged;
                if (_ListDSN != null)
                {
                    _ListDSN.SelectedIndexChanged -= obj_ListDSN__EventHandler;
                }

                _ListDSN = value;
                if (_ListDSN != null)
                {
                    _ListDSN.SelectedIndexChanged += obj_ListDSN__EventHandler;
                }
            }
        }
        internal virtual Panel NomSource
        {
            [DebuggerNonUserCode()]
            get { return _NomSource; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NomSource = value; }
        }
        internal virtual Panel Srv
        {
            [DebuggerNonUserCode()]
            get { return _Srv; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Srv = value; }
        }
        public virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get { return _Label2; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }
        internal virtual GroupBox GroupBox1
        {
            [DebuggerNonUserCode()]
            get { return _GroupBox1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }
        #endregion
        #region routines saisie db
        bool valide_entree()
        {
            MsgBoxResult a;
            bool result = false;
            if (RadioButton2.Checked)
            {
                try
                {
                    string X_DSN = ListDSN.SelectedItem.ToString();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    a = Interaction.MsgBox("Aucun Nom de Source sélectionné", MsgBoxStyle.Critical, "Erreur");
                    ProjectData.ClearProjectError();
                    return result;
                }
            }
            else if (Operators.CompareString(host.Text, "", false) == 0)
            {
                a = Interaction.MsgBox("Aucun host sélectionné", MsgBoxStyle.Critical, "Erreur");
                return result;
            }
            else if (Operators.CompareString(Port.Text, "", false) == 0)
            {
                a = Interaction.MsgBox("Aucun port sélectionné", MsgBoxStyle.Critical, "Erreur");
                return result;
            }
            else if (Operators.CompareString(database.Text, "", false) == 0)
            {
                a = Interaction.MsgBox("Aucune base de données sélectionnée", MsgBoxStyle.Critical, "Erreur");
                return result;
            }
            else if (Operators.CompareString(table.Text, "", false) == 0)
            {
                a = Interaction.MsgBox("Aucune table sélectionnée", MsgBoxStyle.Critical, "Erreur");
                return result;
            }
            else if (Operators.CompareString(user.Text, "", false) == 0)
            {
                a = Interaction.MsgBox("Aucun utilisateur sélectionné", MsgBoxStyle.Critical, "Erreur");
                return result;
            }
            else
            {
                try
                {
                    string X_drv = driver.SelectedItem.ToString();
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    Exception exception2 = ex2;
                    a = Interaction.MsgBox("Aucun pilote sélectionné", MsgBoxStyle.Critical, "Erreur");
                    ProjectData.ClearProjectError();
                    return result;
                }
            }

            DB.MeteoDatabase.I_host = this.host.Text;
            DB.MeteoDatabase.I_port = this.Port.Text;
            DB.MeteoDatabase.I_user = this.user.Text;
            try
            {
                DB.MeteoDatabase.I_drv = this.driver.SelectedItem.ToString();
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                Exception exception3 = ex3;
                ProjectData.ClearProjectError();
            }
            DB.MeteoDatabase.I_pw = this.pw.Text;
            DB.MeteoDatabase.I_db = this.database.Text;
            DB.MeteoDatabase.I_table = this.table.Text;
            DB.MeteoDatabase.I_type_acces = this.RadioButton2.Checked;
            try
            {
                DB.MeteoDatabase.I_DSN = this.ListDSN.SelectedItem.ToString();
            }
            catch (Exception ex4)
            {
                ProjectData.SetProjectError(ex4);
                Exception exception4 = ex4;
                ProjectData.ClearProjectError();
            }

            result = true;
            return result;
        }
        void OK_Click(object sender, EventArgs e)
        {
            if (valide_entree() == false)
            {
                return;
            }
            else
            {
                if (Test_Connection() == true)
                {
                    Ecrit_Ini();
                    Close();
                }
            }
        }
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void Ecrit_Ini()
		{
			X_host = DB.MeteoDatabase.I_host;
			X_port = DB.MeteoDatabase.I_port;
			X_user = DB.MeteoDatabase.I_user;
			X_drv = DB.MeteoDatabase.I_drv;
			X_pw = DB.MeteoDatabase.I_pw;
			X_db = DB.MeteoDatabase.I_db;
			X_table = DB.MeteoDatabase.I_table;
			X_type_acces = DB.MeteoDatabase.I_type_acces;
			X_DSN = DB.MeteoDatabase.I_DSN;
			FileSystem.FileOpen(1, Module1.METEO_DB, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			FileSystem.PrintLine(1, Module1.I_VERSION);
			FileSystem.PrintLine(1, X_host);
			FileSystem.PrintLine(1, X_port);
			FileSystem.PrintLine(1, X_drv);
			FileSystem.PrintLine(1, X_user);
			FileSystem.PrintLine(1, X_pw);
			FileSystem.PrintLine(1, X_db);
			FileSystem.PrintLine(1, X_table);
			FileSystem.PrintLine(1, X_type_acces);
			FileSystem.PrintLine(1, X_DSN);
			FileSystem.FileClose(new int[] {
				1
			});
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void Lit_DB()
        {
            string a;
            try
            {
                FileSystem.FileOpen(1, Module1.METEO_DB, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
                return;
            }
            try
            {
                a = FileSystem.LineInput(1);
                this.X_host = FileSystem.LineInput(1);
                this.X_port = FileSystem.LineInput(1);
                this.X_drv = FileSystem.LineInput(1);
                this.X_user = FileSystem.LineInput(1);
                this.X_pw = FileSystem.LineInput(1);
                this.X_db = FileSystem.LineInput(1);
                this.X_table = FileSystem.LineInput(1);
                this.X_type_acces = Conversions.ToBoolean(FileSystem.LineInput(1));
                this.X_DSN = FileSystem.LineInput(1);
            }
            catch (Exception ex2)
            {
                ProjectData.SetProjectError(ex2);
                Exception exception2 = ex2;
                ProjectData.ClearProjectError();
            }

            FileSystem.FileClose(new int[]
            {
				1
            });
            this.host.Text = this.X_host;
            this.Port.Text = this.X_port;
            this.driver.SelectedItem = this.X_drv;
            this.user.Text = this.X_user;
            this.pw.Text = this.X_pw;
            this.database.Text = this.X_db;
            this.table.Text = this.X_table;
            this.ListDSN.SelectedItem = this.X_DSN;
            this.ListDSN.Text = this.X_DSN;
            this.RadioButton2.Checked = this.X_type_acces;
            masque(this.X_type_acces);
            Module1.I_host = this.X_host;
            Module1.I_port = this.X_port;
            Module1.I_drv = this.X_drv;
            Module1.I_user = this.X_user;
            Module1.I_pw = this.X_pw;
            Module1.I_db = this.X_db;
            Module1.I_table = this.X_table;
            Module1.I_type_acces = this.X_type_acces;
            Module1.I_DSN = this.X_DSN;
            Module1.DoEv();
        }
        void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            DB.MeteoDatabase.I_type_acces = RadioButton2.Checked;
            masque(RadioButton2.Checked);
        }
        
        void masque(bool haut)
        {
            if (haut)
            {
                NomSource.Enabled = true;
                Srv.Enabled = false;
            }
            else
            {
                NomSource.Enabled = false;
                Srv.Enabled = true;
            }
        }
        void driver_SelectedIndexChanged(object sender, EventArgs e)
        {
            DB.MeteoDatabase.I_drv = driver.SelectedItem.ToString();
        }
        
        void ListDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            DB.MeteoDatabase.I_DSN = ListDSN.SelectedItem.ToString();
            DB.MeteoDatabase.I_drv = ListDrvDSN[ListDSN.SelectedIndex + 1];
        }
        
        void Annule_Click(object sender, EventArgs e)
        {
            Close();
        }
        public bool Test_Connection()
        {
            bool result = false;
            if (valide_entree() == false)
            {
                return result;
            }
            else if (DB.MeteoDatabase.Connexion_DB())
            {
                if (DB.MeteoDatabase.Connection.State == ConnectionState.Open)
                {
                    result = true;
                    DB.MeteoDatabase.DéConnexion_DB();
                }
            }
            return result;
        }
        
        void Button1_Click(object sender, EventArgs e)
        {
            if (Test_Connection())
            {
                MsgBoxResult a = Interaction.MsgBox("Connection ok", MsgBoxStyle.Information, "OK");
            }
        }
        void ParamDB_Load(object sender, EventArgs e)
        {
            DSN();
            drivers();
            Lit_DB();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void  Quitte_Click(object sender, EventArgs e)
        {
            try
            {
                NTsrvMod.Shell_NotifyIcon(2, ref NTsrvMod.IconeT);
                DB.MeteoDatabase.DéConnexion_DB();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
            ProjectData.EndApp();
        }
        public void DSN()
		{
            short cbDscBuffer=0, cbDSNBuffer=0, ret=0;

            IntPtr env = IntPtr.Zero;
            string szDSN, szDsc;
			int j = 0;
            if (SQLAllocEnv(ref env) != -1)
            {
                do
                {
                    szDsc = Strings.Space(1024);
                    szDSN = Strings.Space(1024);
                    ret = SQLDataSources(env, SQL_FETCH_NEXT, ref szDsc, 1024, ref cbDscBuffer, ref szDSN, 1024, ref cbDSNBuffer);
                    szDsc = szDsc.Substring(0, cbDscBuffer);
                    szDSN = szDSN.Substring(0, cbDSNBuffer);

 					if(Operators.CompareString(szDsc, Strings.Space(Conversions.ToInteger(cbDscBuffer)),false) != 0)
					{
						j = j + 1;
						ListDSN.Items.Add(szDsc);
						ListDrvDSN[j]= szDSN;
					}
				}
				while(ret == SQL_SUCCESS);
			}
		}
        public void drivers()
        {
            IList keysList;
            String SubKey = "";
            keysList = null;

            SubKey = "SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers";

            keysList = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(SubKey).GetValueNames();

            foreach (Object tmp_loopForEachItem in keysList) {
                string vKey = Conversions.ToString(tmp_loopForEachItem);
                driver.Items.Add(vKey);
            }
        }

        #endregion
    }
}
