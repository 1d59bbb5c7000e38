/*
 * Stand-in for the framework's grid component (the real library is not in this repository). A grid
 * holds the child rows of its form's object (Objects.Tabela: all columns of the child table, linked
 * to the parent by the field of ExpandFiltersDef[0]) and shows them in its ListView through the
 * form's MountColumns / MountRow handlers. New, Edit and Expand open a plain entry dialog over the
 * row, one field per visible column, validated by the column components (the real entry forms are
 * other programs); Delete marks the row, Undo takes the mark or the change back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telos.Client.Component;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Context;
using Telos.Collections;
using Telos.Event;

namespace Telos.Client.Component.Compounds
{
	public delegate void TelosGridMountColumnsHandler(ref bool hasAppCols);
	public delegate void TelosGridFillHandler(bool refreshing, ref bool hasModifiedRows);
	public delegate ListViewItem TelosGridMountRowHandler(DataRow objRow, int rowIndex, ref bool modified);

	public class TelosExpandEntryForm
	{
		public TelosEntryForm FormCompon;
	}

	public class TelosGrid : ITelosFormComponent
	{
		public enum GRID_TYPE { EDIT_GRID }

		private ITelosFormComponent container;
		private ListView gridControl;
		private TelosEntryForm formCompon;
		private Color corModificada = Color.LightYellow;

		public string Name;
		public string ObjectName;
		public string SourceName;
		public Label LabelControl;
		public GRID_TYPE GridType;
		public TelosProviderInfo ExpandProvider;
		public EventHandler NewHandler;
		public EventHandler EditHandler;
		public EventHandler DeleteHandler;
		public EventHandler ExpandHandler;
		public EventHandler UndoHandler;
		public TelosGridMountColumnsHandler MountColumnsHandler;
		public TelosGridFillHandler FillHandler;
		public TelosGridMountRowHandler MountRowHandler;
		public TelosFilterDef[] ExpandFiltersDef = new TelosFilterDef[3];
		public TelosObjectCollection Objects = new TelosObjectCollection { PorLinha = true };

		public List<TelosEditableComponent> Componentes { get; } = new List<TelosEditableComponent>();

		public TelosThreadContext Thread
		{
			get { return container.Thread; }
		}

		public ITelosFormComponent Container
		{
			get { return container; }
			set
			{
				container = value;
				TelosEntryForm form = value as TelosEntryForm;
				if (form != null) form.Grades.Add(this);
			}
		}

		public ListView GridControl
		{
			get { return gridControl; }
			set
			{
				gridControl = value;
				ContextMenuStrip menu = new ContextMenuStrip();
				menu.Items.Add("Novo", null, (s, e) => Acionar(NewHandler, () => { CreateNewObjectPre(); CreateNewObject(); CreateNewObjectPos(); }));
				menu.Items.Add("Editar", null, (s, e) => Acionar(EditHandler, () => { EditObjectPre(); EditObject(); EditObjectPos(); }));
				menu.Items.Add("Expandir", null, (s, e) => Acionar(ExpandHandler, () => { ExpandObjectPre(); ExpandObject(); ExpandObjectPos(); }));
				menu.Items.Add("Excluir", null, (s, e) => Acionar(DeleteHandler, () => { DeleteObjectPre(); DeleteObjectPos(DeleteObject()); }));
				menu.Items.Add("Desfazer", null, (s, e) => Acionar(UndoHandler, () => { UndoObjectEventPre(); UndoObjectEventPos(UndoObjectEvent()); }));
				gridControl.ContextMenuStrip = menu;
				gridControl.DoubleClick += (s, e) => Acionar(EditHandler, () => { EditObjectPre(); EditObject(); EditObjectPos(); });
			}
		}

		/// <summary>Runs the form's handler, or the stand-in's own sequence when the form registered none.</summary>
		private void Acionar(EventHandler registrado, Action padrao)
		{
			TelosEntryForm.Acionar(Thread, registrado, padrao);
		}

		public TelosExpandEntryForm GetExpandEntryForm()
		{
			if (formCompon == null) formCompon = new TelosEntryForm(this);
			return new TelosExpandEntryForm { FormCompon = formCompon };
		}

		/// <summary>Shows the rows through the form's fill handler, or the stand-in's own steps.</summary>
		public void Preencher(bool refreshing)
		{
			bool modificadas = false;
			if (FillHandler != null) FillHandler(refreshing, ref modificadas);
			else
			{
				Color cor;
				FillPre(refreshing, out cor);
				Fill(refreshing, cor, ref modificadas);
				FillPos(refreshing);
			}
		}

		/// <summary>Shows the rows again and marks the form's object as being edited.</summary>
		public void Atualizar()
		{
			Preencher(true);
			TelosEntryForm form = container as TelosEntryForm;
			if (form != null) form.MarcarEdicao();
		}

		#region Fill

		public void FillPre(bool refreshing, out Color backColor)
		{
			backColor = corModificada;
		}

		public void Fill(bool refreshing, Color backColor, ref bool hasModifiedRows)
		{
			corModificada = backColor;
			if (gridControl.Columns.Count == 0)
			{
				bool colunasAplicacao = false;
				if (MountColumnsHandler != null) MountColumnsHandler(ref colunasAplicacao);
				else
				{
					MountColumnsPre();
					MountColumns(ref colunasAplicacao);
					MountColumnsPos();
				}
			}
			gridControl.BeginUpdate();
			gridControl.Items.Clear();
			IList<DataRow> linhas = Objects.Linhas;
			for (int i = 0; i < linhas.Count; i++)
			{
				bool modificada = false;
				ListViewItem item;
				if (MountRowHandler != null) item = MountRowHandler(linhas[i], i, ref modificada);
				else
				{
					TELOSOBJECT_EVENT_TYPE evento;
					TelosHashTable ids;
					MountRowPre(linhas[i], out evento, out ids, ref modificada);
					item = MountRow(linhas[i], evento, ids, i);
					MountRowPos(item);
				}
				if (item != null) gridControl.Items.Add(item);
				hasModifiedRows |= modificada;
			}
			gridControl.EndUpdate();
		}

		public void FillPos(bool refreshing) { }

		public void MountColumnsPre()
		{
			gridControl.Columns.Clear();
		}

		public void MountColumns(ref bool hasAppCols)
		{
			foreach (TelosEditableComponent coluna in Componentes.Where(c => c.Visible))
			{
				gridControl.Columns.Add(coluna.Label, Math.Max(70, Math.Min(Math.Max(coluna.PfLength, coluna.DataLength), 40) * 7),
					coluna.DataAlign == TelosEditableComponent.DATA_ALIGN.RIGHT ? HorizontalAlignment.Right : HorizontalAlignment.Left);
			}
			hasAppCols = false;
		}

		public void MountColumnsPos() { }

		public void MountRowPre(DataRow objRow, out TELOSOBJECT_EVENT_TYPE eventGrid, out TelosHashTable objIDs, ref bool modified)
		{
			eventGrid = TelosObjectCollection.EventoDaLinha(objRow, Objects.Excluidos);
			objIDs = new TelosHashTable();
			objIDs[objRow.Table.Columns[0].ColumnName] = objRow[0];
			modified |= eventGrid != TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED;
		}

		public ListViewItem MountRow(DataRow objRow, TELOSOBJECT_EVENT_TYPE eventGrid, TelosHashTable objIDs, int rowIndex)
		{
			string[] textos = Componentes.Where(c => c.Visible).Select(c =>
			{
				object valor = objRow.Table.Columns.Contains(c.SourceName) ? objRow[c.SourceName] : null;
				string descricao = c.Descrever(valor);
				return c.Formatar(valor) + (descricao.Length > 0 ? " - " + descricao : "");
			}).ToArray();
			ListViewItem item = new ListViewItem(textos) { Tag = objRow };
			if (eventGrid != TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED) item.BackColor = corModificada;
			if (eventGrid == TELOSOBJECT_EVENT_TYPE.OBJ_DELETED) item.ForeColor = Color.Gray;
			return item;
		}

		public void MountRowPos(ListViewItem item) { }

		#endregion

		#region Row actions

		private DataRow LinhaSelecionada()
		{
			if (gridControl.SelectedItems.Count == 0)
			{
				Thread.Exception.Raise("TelosCl", 20, string.Format("Selecione uma linha de \"{0}\".", ObjectName));
				throw new Exception(Thread.Exception.FullDescription);
			}
			return (DataRow)gridControl.SelectedItems[0].Tag;
		}

		/// <summary>The entry dialog over a row; the values typed are validated by the columns and written to the row.</summary>
		private bool EditarLinha(DataRow linha)
		{
			List<TelosEditableComponent> campos = Componentes.Where(c => c.Visible && linha.Table.Columns.Contains(c.SourceName)).ToList();
			IList<string> textos = campos.Select(c => c.Formatar(linha[c.SourceName])).ToList();
			while (true)
			{
				textos = TelosPresentation.Editar(ObjectName, campos, textos);
				if (textos == null) return false;
				try
				{
					object[] valores = new object[campos.Count];
					for (int i = 0; i < campos.Count; i++)
					{
						if (campos[i].Enabled) campos[i].Validate(textos[i]);
						else campos[i].DefinirValor(linha[campos[i].SourceName]);
						valores[i] = campos[i].PKValue;
						if (campos[i].Required && campos[i].Enabled && valores[i] == null)
						{
							Thread.Exception.Raise("TelosCl", 12, string.Format("O campo \"{0}\" é obrigatório.", campos[i].Rotulo));
							throw new Exception(Thread.Exception.FullDescription);
						}
					}
					for (int i = 0; i < campos.Count; i++) linha[campos[i].SourceName] = valores[i] ?? DBNull.Value;
					return true;
				}
				catch (Exception)
				{
					Thread.Presentation.ShowException();
				}
			}
		}

		public void CreateNewObjectPre() { }

		public void CreateNewObject()
		{
			DataRow linha = Objects.Tabela.NewRow();
			if (!EditarLinha(linha)) return;
			Objects.Tabela.Rows.Add(linha);
			Objects.Atual = linha;
		}

		public void CreateNewObjectPos()
		{
			Atualizar();
		}

		public void EditObjectPre()
		{
			Objects.Atual = LinhaSelecionada();
		}

		public void EditObject()
		{
			EditarLinha(Objects.Atual);
		}

		public void EditObjectPos()
		{
			Atualizar();
		}

		public void ExpandObjectPre()
		{
			EditObjectPre();
		}

		public void ExpandObject()
		{
			EditObject();
		}

		public void ExpandObjectPos()
		{
			Atualizar();
		}

		public void DeleteObjectPre()
		{
			Objects.Atual = LinhaSelecionada();
		}

		public int DeleteObject()
		{
			Objects.Excluidos.Add(Objects.Atual);
			return Objects.Posicao;
		}

		public void DeleteObjectPos(int linha)
		{
			Atualizar();
		}

		public void UndoObjectEventPre()
		{
			Objects.Atual = LinhaSelecionada();
		}

		public int UndoObjectEvent()
		{
			DataRow linha = Objects.Atual;
			TELOSOBJECT_EVENT_TYPE evento = TelosObjectCollection.EventoDaLinha(linha, Objects.Excluidos);
			if (evento == TELOSOBJECT_EVENT_TYPE.OBJ_DELETED) Objects.Excluidos.Remove(linha);
			else if (evento == TELOSOBJECT_EVENT_TYPE.OBJ_NEW) Objects.Tabela.Rows.Remove(linha);
			else linha.RejectChanges();
			return (int)evento;
		}

		public void UndoObjectEventPos(int evento)
		{
			Atualizar();
		}

		#endregion
	}
}
