/*
 * Stand-in for the client program that loads a form as a plug-in (not in this repository).
 * Usage: Telos.exe FormClass [AutoId]. Creates the thread context, builds the form by its class
 * name, calls Prepare and RefreshObjects, and shows it with a toolbar for the entry form's handlers
 * and a menu of its actions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telos.Client.Component;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Context;
using Telos.Client.Presentation.Forms;

namespace Telos
{
	public static class Lancador
	{
		public const string MontagemFormularios = "PelsaZa.SGE.NotasFiscais.Fronteira.dll";

		[STAThread]
		public static void Main(string[] argumentos)
		{
			if (argumentos.Length == 0)
			{
				Console.Error.WriteLine("Uso: Telos.exe <classe do formulário> [AutoId]");
				Environment.Exit(2);
			}
			Application.EnableVisualStyles();
			Form form = Abrir(argumentos[0], argumentos.Length > 1 ? argumentos[1] : null);
			MontarMenus(form);
			Application.Run(form);
		}

		/// <summary>Builds the form and prepares it as the host does; the filter value is the AutoId to open.</summary>
		public static Form Abrir(string classe, string filtro)
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
			Assembly montagem = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MontagemFormularios));
			Type tipo = montagem.GetTypes().First(t => t.Name == classe);
			TelosThreadContext contexto = new TelosThreadContext();
			FrmTelosDataEntry form = (FrmTelosDataEntry)Activator.CreateInstance(tipo);
			form.Thread = contexto;
			TelosActivationInfo ativacao = new TelosActivationInfo { Thread = contexto };
			if (filtro != null) ativacao.FiltersDef[0] = new TelosFilterDef("AutoId", "", "=", TelosFilterDef.VALUE_TYPE.OBJECT, filtro);
			IFrmTelosDataEntry entrada = (IFrmTelosDataEntry)form;
			try
			{
				entrada.Prepare(ativacao, null, new TelosReturnedInfo());
				entrada.RefreshObjects();
			}
			catch (Exception erro)
			{
				if (contexto.Exception.Number == 0) contexto.Exception.Raise("TelosCl", 36, erro.Message, erro);
				contexto.Presentation.ShowException();
			}
			return form;
		}

		/// <summary>What an action would open: its program and the filter value of the current object.</summary>
		public static string DescreverAcao(TelosAction acao, TelosEntryForm formCompon)
		{
			TelosFilterDef filtro = acao.FiltersDef[0];
			string texto = string.Format("{0}: abriria {1}.{2} ({3})", acao.Provider.Caption, acao.Provider.Namespace, acao.Provider.ClassName, acao.Provider.Id);
			if (filtro == null) return texto + " sem filtro.";
			return texto + string.Format(" com o filtro {0} = {1}.", filtro.Field, formCompon.Objects.Atual == null ? "" : formCompon.Objects.Atual[0]);
		}

		private static void MontarMenus(Form form)
		{
			TelosEntryForm f = ((IFrmTelosDataEntry)form).FormCompon;
			ToolStrip barra = new ToolStrip { Dock = DockStyle.Top };
			Action<string, EventHandler, Action> botao = (texto, registrado, padrao) =>
				barra.Items.Add(texto, null, (s, e) => TelosEntryForm.Acionar(f.Thread, registrado, padrao));
			botao("Novo", f.NewHandler, () => { f.CreateNewObjectPre(); f.CreateNewObject(); f.CreateNewObjectPos(); });
			botao("Editar", f.EditHandler, () => { f.EditObjectPre(); f.EditObject(); f.EditObjectPos(); });
			botao("Salvar", f.SaveHandler, () => { Event.TELOSOBJECT_EVENT_TYPE ev; f.SaveObjectPre(out ev); f.SaveObjectOnServer(); f.SaveObjectPos(ev); });
			botao("Desfazer", f.UndoHandler, () => { Event.TELOSOBJECT_EVENT_TYPE ev; f.UndoObjectEventPre(out ev); f.UndoObjectEvent(ref ev); f.UndoObjectEventPos(ev); });
			botao("Excluir", f.DeleteHandler, () => { f.DeleteObjectPre(); f.DeleteObject(); f.DeleteObjectPos(); });
			botao("Pesquisar", f.SearchHandler, f.SearchObject);
			botao("Pesquisa avançada", f.AdSearchHandler, () =>
			{
				if (f.Objects.CurrentEvent != Event.TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED) f.AdPrepareFiltering();
				else f.AdRecoverObjects();
			});
			botao("Fechar", f.CloseHandler, () => { DialogResult r; bool edicao; f.ClosePre(out r, out edicao); f.Close(r, edicao); f.ClosePos(); });
			if (f.Actions != null)
			{
				ToolStripDropDownButton acoes = new ToolStripDropDownButton("Ações");
				for (int i = 0; i < f.Actions.Count; i++)
				{
					TelosAction acao = f.Actions[i];
					acoes.DropDownItems.Add(acao.Provider.Caption, acao.Image, (s, e) => TelosPresentation.Mostrar(DescreverAcao(acao, f)));
				}
				barra.Items.Add(acoes);
			}
			form.Controls.Add(barra);
		}
	}
}
