/*
 * Stand-in for the framework's form components and presentation forms (the real library is not in
 * this repository). A TelosEntryForm is bound by SetComplInfo to its entity table on the stand-in
 * server: it recovers rows, puts their values into its components, fills its grids with the child
 * rows, moves Objects.CurrentEvent through its states and writes the object back. Built over a
 * grid (GetExpandEntryForm), the same class walks the grid's rows instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telos.Client.Component;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds;
using Telos.Client.Context;
using Telos.Collections;
using Telos.Event;
using Telos.Server;

namespace Telos.Client.Component.Compounds.Forms
{
	public delegate void TelosUpdateTreeHandler();
	public delegate void TelosLeaveExpansionHandler();
	public delegate void TelosRefreshDescLineHandler();
	public delegate void TelosFillHandler(bool refreshing);

	public class TelosActivationInfo
	{
		public TelosHashTable CustomValue = new TelosHashTable();
		public TelosThreadContext Thread;
		public TelosFilterDef[] FiltersDef = new TelosFilterDef[1];
	}

	public class TelosReturnedInfo { }

	public class TelosAction
	{
		public string Name;
		public TelosProviderInfo Provider;
		public TelosFilterDef[] FiltersDef = new TelosFilterDef[3];
		public System.Drawing.Image Image;

		public TelosAction(string nome, TelosProviderInfo provedor)
		{
			Name = nome;
			Provider = provedor;
		}
	}

	public class TelosActionCollection
	{
		private readonly TelosAction[] acoes;

		public TelosActionCollection(int capacidade)
		{
			acoes = new TelosAction[capacidade];
		}

		public TelosAction this[int indice]
		{
			get { return acoes[indice]; }
			set { acoes[indice] = value; }
		}

		public int Count
		{
			get { return acoes.Length; }
		}
	}

	public class TelosForm : ITelosFormComponent
	{
		public string ObjectName;
		public string Entidade;
		public EventHandler NewHandler;
		public EventHandler CloseHandler;
		public TelosUpdateTreeHandler UpdateTreeHandler;
		public TelosLeaveExpansionHandler LeaveExpansionHandler;
		public TelosFillHandler FillHandler;
		public TelosActionCollection Actions { get; set; }
		public List<TelosGrid> Grades = new List<TelosGrid>();

		public virtual TelosThreadContext Thread { get; set; }

		public List<TelosEditableComponent> Componentes { get; protected set; } = new List<TelosEditableComponent>();

		public void SetComplInfo(string id, string versao, string objectName, string classeEntidade, bool somenteLeitura)
		{
			ObjectName = objectName;
			Entidade = classeEntidade.Split('.').Last();
		}
	}

	public class TelosDataForm : TelosForm
	{
		public Hashtable DescLineCompons = new Hashtable();
		public Hashtable PKCompons = new Hashtable();
		public EventHandler UndoHandler;
		public EventHandler MoveFirstHandler;
		public EventHandler MoveNextHandler;
		public TelosRefreshDescLineHandler RefreshDescLineHandler;
	}

	public class TelosEntryForm : TelosDataForm
	{
		private readonly TelosGrid grade;
		private string tituloBase;
		private bool filtrando;
		private bool exclusaoConfirmada;

		public Form Form;
		public TelosProviderInfo SearchProvider;
		public EventHandler EditHandler;
		public EventHandler DeleteHandler;
		public EventHandler SaveHandler;
		public EventHandler SearchHandler;
		public EventHandler AdSearchHandler;
		public TelosActivationInfo ActivationInfo = new TelosActivationInfo();
		public TelosObjectCollection Objects = new TelosObjectCollection();

		public TelosEntryForm() { }

		/// <summary>The entry form over a grid's rows: its objects are the rows, its components the columns.</summary>
		public TelosEntryForm(TelosGrid grade)
		{
			this.grade = grade;
			Objects = grade.Objects;
			Componentes = grade.Componentes;
			MoveFirstHandler = (s, e) => Objects.Posicao = 0;
			MoveNextHandler = (s, e) => Objects.Posicao++;
			NewHandler = (s, e) =>
			{
				DataRow linha = Objects.Tabela.NewRow();
				Objects.Tabela.Rows.Add(linha);
				Objects.Atual = linha;
			};
			CloseHandler = (s, e) => ((TelosEntryForm)grade.Container).MarcarEdicao();
		}

		public override TelosThreadContext Thread
		{
			get { return grade != null ? grade.Thread : base.Thread; }
			set { base.Thread = value; }
		}

		private bool Editando
		{
			get { return Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_NEW || Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_EDITED; }
		}

		/// <summary>Runs a registered handler, or the stand-in's own steps inside the usual error path.</summary>
		public static void Acionar(TelosThreadContext thread, EventHandler registrado, Action padrao)
		{
			if (registrado != null)
			{
				registrado(null, EventArgs.Empty);
				return;
			}
			try
			{
				padrao();
			}
			catch (Exception erro)
			{
				if (thread.Exception.Number == 0) thread.Exception.Raise("TelosCl", 36, erro.Message, erro);
				thread.Presentation.ShowException();
			}
		}

		private void Falhar(int numero, string texto)
		{
			Thread.Exception.Raise("TelosCl", numero, texto);
			throw new Exception(Thread.Exception.FullDescription);
		}

		public void Prepare(TelosActivationInfo activationInfo, ITelosFormComponent container, TelosReturnedInfo returnedInfo)
		{
			ActivationInfo = activationInfo;
			Thread = activationInfo.Thread;
			HabilitarControles();
		}

		public void HabilitarControles()
		{
			foreach (TelosEditableComponent componente in Componentes) componente.Habilitar(Editando);
			if (filtrando) foreach (TelosEditableComponent componente in Componentes.Where(c => c.Visible && c.EKControl != null)) componente.EKControl.Enabled = true;
		}

		/// <summary>A change in a grid puts a recovered object into edition.</summary>
		public void MarcarEdicao()
		{
			if (Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED && grade == null)
			{
				Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_EDITED;
				HabilitarControles();
			}
		}

		public void RefreshObjects()
		{
			TelosFilterDef filtro = ActivationInfo.FiltersDef[0];
			if (Objects.Atual != null && Objects.CurrentEvent != TELOSOBJECT_EVENT_TYPE.OBJ_NEW)
			{
				Recuperados(TelosServer.Recuperar(Entidade, Objects.Tabela.Columns[0].ColumnName, Objects.Atual[0]));
			}
			else if (filtro != null && !string.IsNullOrEmpty(filtro.Value))
			{
				Recuperados(TelosServer.Recuperar(Entidade, filtro.Field, filtro.Value));
			}
		}

		private void Recuperados(DataTable linhas)
		{
			if (linhas.Rows.Count == 0) Falhar(8, string.Format("Nenhum objeto \"{0}\" foi encontrado.", ObjectName));
			filtrando = false;
			Objects.Tabela = linhas;
			Objects.Posicao = 0;
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED;
			if (FillHandler != null) FillHandler(false);
			else
			{
				FillObjectPre(false);
				FillObject(false);
				FillObjectPos(false);
			}
			if (RefreshDescLineHandler != null) RefreshDescLineHandler();
			else SetDescLine(GetDescLine());
			HabilitarControles();
		}

		public void FillObjectPre(bool refreshing) { }

		public void FillObject(bool refreshing)
		{
			DataRow linha = Objects.Atual;
			foreach (TelosEditableComponent componente in Componentes)
			{
				componente.DefinirValor(linha != null && linha.Table.Columns.Contains(componente.SourceName) ? linha[componente.SourceName] : null);
			}
			foreach (TelosGrid grid in Grades)
			{
				grid.Objects.Tabela = linha == null ? TelosServer.Tabela(grid.SourceName).Clone() : TelosServer.Recuperar(grid.SourceName, grid.ExpandFiltersDef[0].Field, linha[0]);
				grid.Objects.Excluidos.Clear();
				// Only shows the rows: filling a recovered object is no change to it.
				grid.Preencher(refreshing);
			}
		}

		public void FillObjectPos(bool refreshing) { }

		public string GetDescLine()
		{
			return string.Join(" - ", DescLineCompons.Keys.Cast<int>().OrderBy(k => k).Select(k => ((TelosEditableComponent)DescLineCompons[k]).EKValue).Where(t => t.Length > 0));
		}

		public void SetDescLine(string descLine)
		{
			if (tituloBase == null) tituloBase = Form.Text;
			Form.Text = descLine.Length == 0 ? tituloBase : tituloBase + " - " + descLine;
		}

		public DataSet ProcessOperation(string operacao, DataSet parametros)
		{
			return TelosServer.Processar(operacao, parametros);
		}

		public object GetFieldValue(string campo)
		{
			TelosEditableComponent componente = grade == null ? Componentes.FirstOrDefault(c => c.Name == campo) : null;
			if (componente != null) return componente.PKValue;
			DataRow linha = Objects.Atual;
			object valor = linha != null && linha.Table.Columns.Contains(campo) ? linha[campo] : null;
			return valor is DBNull ? null : valor;
		}

		public void SetFieldValue(string campo, object valor)
		{
			TelosEditableComponent componente = grade == null ? Componentes.FirstOrDefault(c => c.Name == campo) : null;
			if (componente != null) componente.DefinirValor(valor);
			else if (Objects.Atual != null && Objects.Atual.Table.Columns.Contains(campo)) Objects.Atual[campo] = valor ?? DBNull.Value;
		}

		private void Limpar()
		{
			Objects.Tabela = TelosServer.Tabela(Entidade).Clone();
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_NONE;
			FillObject(false);
		}

		#region Search

		public void SearchObject()
		{
			DataTable linhas = TelosServer.Tabela(Entidade);
			int escolhida = TelosPresentation.Escolher("Pesquisa de " + ObjectName, linhas);
			if (escolhida >= 0) Recuperados(TelosServer.Recuperar(Entidade, linhas.Columns[0].ColumnName, linhas.Rows[escolhida][0]));
		}

		/// <summary>Empties the fields and opens them all to typing: the values typed are the filter.</summary>
		public void AdPrepareFiltering()
		{
			Limpar();
			filtrando = true;
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED;
			HabilitarControles();
		}

		public void AdRecoverObjects()
		{
			Dictionary<string, object> filtros = Componentes.Where(c => c.PKValue != null).ToDictionary(c => c.SourceName, c => c.PKValue);
			Recuperados(TelosServer.Recuperar(Entidade, filtros));
		}

		#endregion

		#region Edit, New, Undo, Delete, Close

		public void EditObjectPre()
		{
			if (Objects.CurrentEvent != TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED || Objects.Atual == null) Falhar(9, "Não há objeto recuperado para editar.");
		}

		public void EditObject()
		{
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_EDITED;
		}

		public void EditObjectPos()
		{
			HabilitarControles();
		}

		public void CreateNewObjectPre() { }

		public void CreateNewObject()
		{
			filtrando = false;
			Limpar();
			Objects.Tabela.Rows.Add(Objects.Tabela.NewRow());
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_NEW;
			foreach (TelosEditableComponent componente in Componentes.Where(c => c.DValueHandler != null)) componente.Validate(componente.DValueHandler());
		}

		public void CreateNewObjectPos()
		{
			HabilitarControles();
			SetDescLine(GetDescLine());
		}

		public void UndoObjectEventPre(out TELOSOBJECT_EVENT_TYPE eventWas)
		{
			eventWas = Objects.CurrentEvent;
		}

		public void UndoObjectEvent(ref TELOSOBJECT_EVENT_TYPE eventWas)
		{
			if (eventWas == TELOSOBJECT_EVENT_TYPE.OBJ_NEW) Limpar();
			else if (eventWas == TELOSOBJECT_EVENT_TYPE.OBJ_EDITED) RefreshObjects();
			filtrando = false;
			eventWas = Objects.CurrentEvent;
		}

		public void UndoObjectEventPos(TELOSOBJECT_EVENT_TYPE eventWas)
		{
			HabilitarControles();
			SetDescLine(GetDescLine());
		}

		public void DeleteObjectPre()
		{
			if (Objects.Atual == null || Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_NEW) Falhar(10, "Não há objeto recuperado para excluir.");
			exclusaoConfirmada = TelosPresentation.Perguntar(string.Format("Confirma a exclusão de \"{0}\"?", GetDescLine())) == DialogResult.Yes;
		}

		public void DeleteObject()
		{
			if (!exclusaoConfirmada) return;
			TelosServer.Excluir(Entidade, Objects.Atual[0], Grades.Select(g => new KeyValuePair<string, string>(g.SourceName, g.ExpandFiltersDef[0].Field)));
			Limpar();
		}

		public void DeleteObjectPos()
		{
			HabilitarControles();
			SetDescLine(GetDescLine());
		}

		public void ClosePre(out DialogResult result, out bool isInEdit)
		{
			isInEdit = Editando;
			result = isInEdit ? TelosPresentation.Perguntar("Há alterações não salvas. Descartá-las e fechar?") : DialogResult.Yes;
		}

		public void Close(DialogResult result, bool isInEdit)
		{
			if (result == DialogResult.Yes)
			{
				Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_NONE;
				Form.Close();
			}
		}

		public void ClosePos() { }

		#endregion

		#region Save

		public void SaveObjectPre(out TELOSOBJECT_EVENT_TYPE eventWas)
		{
			eventWas = Objects.CurrentEvent;
			if (!Editando) Falhar(11, "O objeto não está em edição.");
		}

		/// <summary>Checks the required fields, then writes the object and its grids' rows to the server.</summary>
		public void SaveObjectOnServer()
		{
			foreach (TelosEditableComponent componente in Componentes.Where(c => c.Required && c.PKValue == null && !(c is TelosAutoNum)))
			{
				Falhar(12, string.Format("O campo \"{0}\" é obrigatório.", componente.Rotulo));
			}
			Dictionary<string, object> valores = Componentes.GroupBy(c => c.SourceName).ToDictionary(g => g.Key, g => g.First().PKValue);
			object id = TelosServer.GravarObjeto(Entidade, valores);
			foreach (TelosGrid grid in Grades)
			{
				TelosServer.GravarFilhos(grid.SourceName, grid.ExpandFiltersDef[0].Field, id, grid.Objects.Linhas.Where(l => !grid.Objects.Excluidos.Contains(l)));
			}
			Objects.Tabela = TelosServer.Recuperar(Entidade, Objects.Tabela.Columns[0].ColumnName, id);
			Objects.CurrentEvent = TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED;
		}

		public void SaveObjectPos(TELOSOBJECT_EVENT_TYPE eventWas)
		{
			RefreshObjects();
		}

		#endregion
	}
}

namespace Telos.Client.Presentation.Forms
{
	using Telos.Client.Component.Compounds.Forms;

	public interface IFrmTelos { }

	public interface IFrmTelosNet { }

	public interface IFrmTelosData { }

	/// <summary>What the host calls on a loaded entry form.</summary>
	public interface IFrmTelosDataEntry
	{
		TelosEntryForm FormCompon { get; }
		void Prepare(TelosActivationInfo activationInfo, ITelosFormComponent container, TelosReturnedInfo returnedInfo);
		void RefreshObjects();
	}

	public class FrmTelosDataEntry : Form
	{
		public global::Telos.Context.TelosContext Thread { get; set; }
	}
}
