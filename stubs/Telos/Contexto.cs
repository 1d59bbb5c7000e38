/*
 * Stand-in for the framework's thread context (the real library is not in this repository): the
 * pending error (Exception), its presentation, the data broker that packs operation parameters,
 * and the custom values of the thread and of the session. The messages, questions, pick lists and
 * entry dialogs go through the delegates of TelosPresentation, which only tests replace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telos.Client.Component.Atomics;
using Telos.Collections;

namespace Telos.Context
{
	public class TelosContext
	{
		public TelosHashTable CustomValue = new TelosHashTable();
	}
}

namespace Telos.Client.Context
{
	public class TelosThreadContext : global::Telos.Context.TelosContext
	{
		public TelosExceptionInfo Exception = new TelosExceptionInfo();
		public TelosPresentation Presentation;
		public TelosRMDataBroker RMDataBroker = new TelosRMDataBroker();
		public global::Telos.Context.TelosContext Session = new global::Telos.Context.TelosContext();

		public TelosThreadContext()
		{
			Presentation = new TelosPresentation(this);
		}
	}

	public class TelosExceptionInfo
	{
		public int Number;
		public string Module;
		public string Description;
		public bool WasShowed;

		public string FullDescription
		{
			get { return string.Format("{0} ({1} {2})", Description, Module, Number); }
		}

		public void Raise(string modulo, int numero, string descricao)
		{
			Raise(modulo, numero, descricao, null);
		}

		public void Raise(string modulo, int numero, string descricao, Exception interna)
		{
			Module = modulo;
			Number = numero;
			Description = descricao;
			WasShowed = false;
		}

		public void Clear()
		{
			Raise(null, 0, null);
		}
	}

	public class TelosPresentation
	{
		public static Action<string> Mostrar = texto => MessageBox.Show(texto, "Telos");
		public static Func<string, DialogResult> Perguntar = texto => MessageBox.Show(texto, "Telos", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		public static Func<string, DataTable, int> Escolher = EscolherNaLista;
		public static Func<string, IList<TelosEditableComponent>, IList<string>, IList<string>> Editar = EditarNoDialogo;

		private readonly TelosThreadContext thread;

		public TelosPresentation(TelosThreadContext thread)
		{
			this.thread = thread;
		}

		public void ShowException()
		{
			if (thread.Exception.Number != 0 && !thread.Exception.WasShowed)
			{
				thread.Exception.WasShowed = true;
				Mostrar(thread.Exception.FullDescription);
			}
			thread.Exception.Clear();
		}

		/// <summary>Pick list of a table's rows; the index of the row picked, or -1.</summary>
		private static int EscolherNaLista(string titulo, DataTable tabela)
		{
			using (Form dialogo = new Form { Text = titulo, Width = 640, Height = 400, StartPosition = FormStartPosition.CenterParent })
			{
				ListView lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
				foreach (DataColumn coluna in tabela.Columns.Cast<DataColumn>().Take(6)) lista.Columns.Add(coluna.ColumnName, 100);
				foreach (DataRow linha in tabela.Rows) lista.Items.Add(new ListViewItem(linha.ItemArray.Take(6).Select(v => Convert.ToString(v)).ToArray()));
				lista.DoubleClick += (s, e) => dialogo.DialogResult = DialogResult.OK;
				dialogo.Controls.Add(lista);
				return dialogo.ShowDialog() == DialogResult.OK && lista.SelectedIndices.Count > 0 ? lista.SelectedIndices[0] : -1;
			}
		}

		/// <summary>Plain entry dialog: one text box per field; the texts typed, or null when cancelled.</summary>
		private static IList<string> EditarNoDialogo(string titulo, IList<TelosEditableComponent> campos, IList<string> valores)
		{
			using (Form dialogo = new Form { Text = titulo, Width = 460, Height = 80 + 30 * campos.Count, StartPosition = FormStartPosition.CenterParent })
			{
				List<TextBox> caixas = new List<TextBox>();
				for (int i = 0; i < campos.Count; i++)
				{
					dialogo.Controls.Add(new Label { Text = campos[i].Rotulo, Left = 8, Top = 10 + 30 * i, Width = 160 });
					caixas.Add(new TextBox { Text = valores[i], ReadOnly = !campos[i].Enabled, Left = 170, Top = 8 + 30 * i, Width = 260 });
					dialogo.Controls.Add(caixas[i]);
				}
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 270, Top = 10 + 30 * campos.Count };
				Button cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Left = 355, Top = ok.Top };
				dialogo.Controls.Add(ok);
				dialogo.Controls.Add(cancelar);
				dialogo.AcceptButton = ok;
				dialogo.CancelButton = cancelar;
				return dialogo.ShowDialog() == DialogResult.OK ? caixas.Select(c => c.Text).ToList() : null;
			}
		}
	}

	public class TelosRMDataBroker
	{
		public DataSet MountParametersSet(TelosHashTable argumentos)
		{
			DataSet parametros = new DataSet("Parametros");
			DataTable tabela = parametros.Tables.Add("Parametro");
			tabela.Columns.Add("Nome", typeof(string));
			tabela.Columns.Add("Valor", typeof(object));
			foreach (object chave in argumentos.Keys) tabela.Rows.Add(chave, argumentos[chave]);
			return parametros;
		}

		public object GetReturnedValue(DataSet retorno)
		{
			object valor = retorno == null || retorno.Tables.Count == 0 || retorno.Tables[0].Rows.Count == 0 ? null : retorno.Tables[0].Rows[0][0];
			return valor is DBNull ? null : valor;
		}
	}
}
