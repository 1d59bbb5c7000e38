/*
 * Stand-in for the framework's collections (the real library is not in this repository).
 * TelosHashTable is a Hashtable with a text form of its own: the server writes it with SaveString
 * and the client reads it back with LoadString. Values travel as text; a value may itself be the
 * text of another TelosHashTable. TelosObjectCollection is the set of objects (rows) a form or a
 * grid works on, with a cursor and the event of the current object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Telos.Event;

namespace Telos.Event
{
	public enum TELOSOBJECT_EVENT_TYPE { OBJ_NONE, OBJ_RECOVERED, OBJ_NEW, OBJ_EDITED, OBJ_DELETED }
}

namespace Telos.Collections
{
	public class TelosHashTable : Hashtable, IDisposable
	{
		public TelosHashTable() { }

		public TelosHashTable(int capacidade) : base(capacidade) { }

		public void LoadString(string texto)
		{
			Clear();
			foreach (XElement item in XElement.Parse(texto).Elements("Item"))
			{
				Add((string)item.Attribute("Chave"), item.Attribute("Nulo") != null ? null : item.Value);
			}
		}

		public string SaveString()
		{
			return new XElement("TelosHashTable", Keys.Cast<object>().Select(chave => new XElement("Item",
				new XAttribute("Chave", chave), this[chave] == null ? new XAttribute("Nulo", "S") : null,
				this[chave] is DateTime ? ((DateTime)this[chave]).ToString("s") : Convert.ToString(this[chave], System.Globalization.CultureInfo.InvariantCulture)))).ToString(SaveOptions.DisableFormatting);
		}

		public void Dispose()
		{
			Clear();
		}
	}

	public class TelosObjectCollection
	{
		private TELOSOBJECT_EVENT_TYPE currentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_NONE;

		public DataTable Tabela = new DataTable();
		public HashSet<DataRow> Excluidos = new HashSet<DataRow>();
		public int Posicao;
		public bool PorLinha;

		public IList<DataRow> Linhas
		{
			get { return Tabela.Rows.Cast<DataRow>().Where(linha => linha.RowState != DataRowState.Deleted && linha.RowState != DataRowState.Detached).ToList(); }
		}

		public int Count
		{
			get { return Linhas.Count; }
		}

		public DataRow Atual
		{
			get { return Posicao >= 0 && Posicao < Count ? Linhas[Posicao] : null; }
			set { Posicao = Linhas.IndexOf(value); }
		}

		/// <summary>
		/// The event of a grid row follows the row; the form's own object keeps the one it was given.
		/// </summary>
		public TELOSOBJECT_EVENT_TYPE CurrentEvent
		{
			get { return PorLinha && Atual != null ? EventoDaLinha(Atual, Excluidos) : currentEvent; }
			set { currentEvent = value; }
		}

		public static TELOSOBJECT_EVENT_TYPE EventoDaLinha(DataRow linha, HashSet<DataRow> excluidos)
		{
			if (excluidos.Contains(linha)) return TELOSOBJECT_EVENT_TYPE.OBJ_DELETED;
			if (linha.RowState == DataRowState.Added) return TELOSOBJECT_EVENT_TYPE.OBJ_NEW;
			return linha.RowState == DataRowState.Modified ? TELOSOBJECT_EVENT_TYPE.OBJ_EDITED : TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED;
		}
	}
}
