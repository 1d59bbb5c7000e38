/*
 * xUnit tests of the invoice-entry form. Each test opens the form through Apoio.Abrir and enters a
 * field by raising the control's Validating and then Validated events, as leaving the field would.
 * It then checks what the form publishes in the thread, session and activation values, which tabs
 * and grids are shown or enabled, and what the server stores. Novo, Editar and Salvar drive the
 * framework component directly in place of the toolbar. Message boxes the form opens itself are
 * closed by a timer, and their titles are checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Presentation.Forms;
using Telos.Collections;
using Telos.Event;
using Telos.Server;
using Xunit;
using static Testes.Apoio;

namespace Testes
{
	[Collection("Formularios")]
	public class FrmNotaFiscalSaidaPedidoTestes
	{
		private const string Classe = "FrmNotaFiscalSaidaPedido";

		/// <summary>
		/// The framework's entry component behind the form. The helpers below reach its thread,
		/// session and handlers through it.
		/// </summary>
		private static TelosEntryForm Frm(Form form)
		{
			return ((IFrmTelosDataEntry)form).FormCompon;
		}

		/// <summary>
		/// Thread values, where the form publishes flags taken from the operation type and the
		/// client.
		/// </summary>
		private static TelosHashTable Valores(Form form)
		{
			return Frm(form).Thread.CustomValue;
		}

		/// <summary>
		/// Session values, where the tests find the allowed CFOP list and the financial nature
		/// filter.
		/// </summary>
		private static TelosHashTable Sessao(Form form)
		{
			return Frm(form).Thread.Session.CustomValue;
		}

		/// <summary>The toolbar's Novo: the form registers no handler, so the framework's own steps run.</summary>
		private static void Novo(Form form)
		{
			TelosEntryForm f = Frm(form);
			// Acionar receives the form's handler and the framework's own three creation steps,
			// run in order: pre, create, pos.
			TelosEntryForm.Acionar(f.Thread, f.NewHandler, () => { f.CreateNewObjectPre(); f.CreateNewObject(); f.CreateNewObjectPos(); });
		}

		private static void Editar(Form form)
		{
			TelosEntryForm f = Frm(form);
			// The same pattern for the edit steps, which puts a loaded note into edit mode.
			TelosEntryForm.Acionar(f.Thread, f.EditHandler, () => { f.EditObjectPre(); f.EditObject(); f.EditObjectPos(); });
		}

		private static void Salvar(Form form)
		{
			// Calls the save handler directly, with a null sender.
			Frm(form).SaveHandler(null, EventArgs.Empty);
		}

		/// <summary>Types into a field and leaves it: the control's Validating, then (unless refused) its Validated.</summary>
		private static void Informar(Form form, string campo, string texto)
		{
			Control caixa = Campo<Control>(form, campo);
			caixa.Text = texto;
			CancelEventArgs validando = new CancelEventArgs();
			// OnValidating and OnValidated are protected, so reflection is needed. This runs every
			// handler attached to the control, unlike Apoio.Digitar, which calls one named method.
			Evento(caixa, "OnValidating", validando);
			if (!validando.Cancel) Evento(caixa, "OnValidated", EventArgs.Empty);
		}

		private static void Evento(Control controle, string metodo, EventArgs argumentos)
		{
			typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controle, new object[] { argumentos });
		}

		/// <summary>Runs the action while a timer closes each modal dialog it opens (the form's own MessageBox calls); their titles.</summary>
		private static List<string> FecharDialogos(Action acao)
		{
			List<string> fechados = new List<string>();
			// This is the Windows Forms timer, whose Tick runs on the UI thread's message loop. A
			// modal dialog runs that loop, so every 100 ms the tick can record and close each open
			// modal form while acao is still blocked inside it.
			using (Timer relogio = new Timer { Interval = 100 })
			{
				relogio.Tick += (s, e) =>
				{
					foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						fechados.Add(dialogo.Text);
						dialogo.Close();
					}
				};
				relogio.Start();
				acao();
			}
			return fechados;
		}

		private static ListView Grade(Form form, string nome)
		{
			return Campo<ListView>(form, nome);
		}

		private static bool AbaVisivel(Form form, string aba)
		{
			// A tab that is not shown is absent from TabPages, so membership stands for
			// visibility.
			return Campo<TabControl>(form, "cpoTabs").TabPages.Contains(Campo<TabPage>(form, aba));
		}

		private static TelosEditableComponent Componente(Form form, string nome)
		{
			return Campo<TelosEditableComponent>(form, nome);
		}

		[Fact]
		public void TipoDeOperacaoPublicaSuasMarcas()
		{
			// Abrir with no filter opens an empty form, and Novo starts a new note on it.
			Form form = Abrir(Classe, null);
			Novo(form);

			// Type 5101 publishes its flags and rates in the thread values. Choosing 5102
			// afterwards overwrites them, so DestacaICMS goes from true to false.
			Informar(form, "cpoTipoOperacaoNota", "5101");

			Assert.Empty(Mensagens);
			Assert.Equal("Venda de produção com ICMS destacado", Texto(form, "lblTipoOperacaoNotaPF"));
			TelosHashTable valores = Valores(form);
			Assert.Equal(true, valores["DestacaICMS"]);
			Assert.Equal(true, valores["DestacaIPI"]);
			Assert.Equal("S", valores["FrmNFS*AlteraEstoque"]);
			Assert.Equal("N", valores["FrmNFS*Transferencia"]);
			Assert.Equal("1.65", valores["FrmNFS*AliquotaPIS"]);
			Assert.Equal("7.60", valores["FrmNFS*AliquotaCOFINS"]);
			Assert.Equal("999", valores["EnquadramentoLegalIPI"]);
			Assert.Equal("B", valores["FrmNFS*CalculoPISCOFINSDesconto"]);

			Informar(form, "cpoTipoOperacaoNota", "5102");
			Assert.Equal(false, valores["DestacaICMS"]);
			Assert.Equal("D", valores["FrmNFS*CalculoPISCOFINSDesconto"]);
		}

		[Fact]
		public void TipoDeOperacaoRestringeOsCFOPsELimpaOQueNaoPermite()
		{
			Form form = Abrir(Classe, null);
			Novo(form);
			// A CFOP typed before the type survives when the new type allows it. The session list
			// holds each allowed code quoted and followed by a comma, so two codes give 2 × 7 = 14
			// characters.
			Informar(form, "cpoCfopNota", "5405");

			Informar(form, "cpoTipoOperacaoNota", "5102");
			Assert.Equal("5405", Texto(form, "cpoCfopNota"));
			string cfops = (string)Sessao(form)["FrmNFS*CFOS"];
			Assert.Equal(14, cfops.Length);
			Assert.Contains("'5102',", cfops);
			Assert.Contains("'5405',", cfops);

			// Type 5202 allows only 5202, so the typed 5405 is cleared both in the text box and in
			// the component's key.
			Informar(form, "cpoTipoOperacaoNota", "5202");
			Assert.Equal("", Texto(form, "cpoCfopNota"));
			Assert.Null(Componente(form, "componCfopNota").PKValue);
			Assert.Equal("'5202',", Sessao(form)["FrmNFS*CFOS"]);
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void ClienteComSuframaRecusaTipoQueDestacaICMS()
		{
			Form form = Abrir(Classe, null);
			Novo(form);
			// Client 1002 has a SUFRAMA code, which is published in the thread values. A type that
			// highlights ICMS is then refused with one message and none of its flags are
			// published. Type 5102 is accepted with no further message.
			Informar(form, "cpoClienteNota", "1002");
			Assert.Equal("200123456", Valores(form)["FrmNFS*Suframa"]);

			Informar(form, "cpoTipoOperacaoNota", "5101");
			Assert.Contains("código SUFRAMA", Mensagens.Single());
			Assert.False(Valores(form).ContainsKey("FrmNFS*AlteraEstoque"));

			Informar(form, "cpoTipoOperacaoNota", "5102");
			Assert.Single(Mensagens);
			Assert.Equal("S", Valores(form)["FrmNFS*AlteraEstoque"]);
		}

		[Fact]
		public void TipoDeOperacaoMostraAbaDeApuracaoComRascunhosEAvisaFaltaDeAgente()
		{
			Form form = Abrir(Classe, "1");
			Editar(form);

			// On note 1 in edit mode, type 5102 opens one dialog titled Atenção! and fills three
			// drafts. Their values, 150,00 + 50,00 + 200,00, make up the note's 400,00.
			List<string> dialogos = FecharDialogos(() => Informar(form, "cpoTipoOperacaoNota", "5102"));
			Assert.Equal(new[] { "Atenção!" }, dialogos);
			Assert.True(AbaVisivel(form, "cpoTabApuracaoResultados"));
			Assert.True(Grade(form, "dgApuracao").Enabled);
			ListView apuracao = Grade(form, "dgApuracao");
			Assert.Equal(3, apuracao.Items.Count);
			Assert.All(apuracao.Items.Cast<ListViewItem>(), l => Assert.StartsWith("NF de Saída de 1001 , com emissão em 10/03/2026", l.SubItems[3].Text));
			Assert.Equal(new[] { "150,00", "50,00", "200,00" }, apuracao.Items.Cast<ListViewItem>().Select(l => l.SubItems[2].Text));

			// Type 5949 keeps the tab but disables and empties the grid.
			Informar(form, "cpoTipoOperacaoNota", "5949");
			Assert.True(AbaVisivel(form, "cpoTabApuracaoResultados"));
			Assert.False(Grade(form, "dgApuracao").Enabled);
			Assert.Empty(Grade(form, "dgApuracao").Items);

			// The configuration is changed on the server while the form is open. The next type
			// change reads it, removes the tab and still shows one dialog.
			TelosServer.Tabela("Configuracao").Rows[0]["InterfaceApuracaoAtiva"] = false;
			Assert.Single(FecharDialogos(() => Informar(form, "cpoTipoOperacaoNota", "5102")));
			Assert.False(AbaVisivel(form, "cpoTabApuracaoResultados"));
			Assert.Empty(Grade(form, "dgApuracao").Items);
		}

		[Fact]
		public void TipoDeOperacaoControlaAbaContabilERegeraPreLancamentos()
		{
			Form form = Abrir(Classe, "1");
			Editar(form);
			// Agent V01 is entered first; the tests that leave the agent empty expect a dialog.
			Informar(form, "cpoAgenteComercialNota", "V01");

			// Type 5101 is posted to accounting, so one pre-entry moves the full 400,00 from its
			// debit account to its credit account, and componAlteracaoAfetaContabilidade holds
			// true.
			Informar(form, "cpoTipoOperacaoNota", "5101");
			Assert.True(AbaVisivel(form, "cpoTabContabilidade"));
			Assert.True(Grade(form, "dgPreLancamentosContabeis").Enabled);
			ListViewItem lancamento = Grade(form, "dgPreLancamentosContabeis").Items.Cast<ListViewItem>().Single();
			Assert.Equal(new[] { "1.1.2.01 - Clientes", "3.1.1.02 - Receita de venda de produção", "400,00" }, lancamento.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal(true, Componente(form, "componAlteracaoAfetaContabilidade").PKValue);

			Informar(form, "cpoTipoOperacaoNota", "5949");
			Assert.True(AbaVisivel(form, "cpoTabContabilidade"));
			Assert.False(Grade(form, "dgPreLancamentosContabeis").Enabled);
			Assert.Empty(Grade(form, "dgPreLancamentosContabeis").Items);

			// With the accounting interface off in the configuration, the accounting tab is not
			// shown at all.
			form = Abrir(Classe, "1", dados => dados.Tables["Configuracao"].Rows[0]["InterfaceContabilAtiva"] = false);
			Editar(form);
			Informar(form, "cpoAgenteComercialNota", "V01");
			Informar(form, "cpoTipoOperacaoNota", "5101");
			Assert.False(AbaVisivel(form, "cpoTabContabilidade"));
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void NovaNotaRecebeObservacaoESugestoesDoTipo()
		{
			Form form = Abrir(Classe, null);
			Novo(form);
			// On a new note, type 5202 fills the observation and the suggested model, finality,
			// situation and nature. The series typed before stays 2.
			Informar(form, "cpoSerie", "2");

			Informar(form, "cpoTipoOperacaoNota", "5202");

			Assert.Equal("Devolução de mercadoria recebida em compra.", Texto(form, "cpoObservacoes"));
			Assert.Equal("2", Texto(form, "cpoSerie"));
			Assert.Equal("55", Texto(form, "cpoModelo"));
			Assert.Equal("4", Texto(form, "cpoFinalidadeEmissao"));
			Assert.Equal("00", Texto(form, "cpoSituacaoFiscal"));
			Assert.Equal("2.01", Texto(form, "cpoNaturezaFinanceira"));
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void NotaDeOrigemSoParaDevolucao()
		{
			Form form = Abrir(Classe, null);
			Novo(form);
			// The source-note field is enabled and required while the type is 5202. Type 5949
			// turns both off, and 5202 turns them on again.
			TelosEditableComponent notaMae = Componente(form, "componNotaMae");

			Informar(form, "cpoTipoOperacaoNota", "5202");
			Assert.True(Campo<TextBox>(form, "cpoNotaMae").Enabled);
			Assert.True(notaMae.Required);

			Informar(form, "cpoTipoOperacaoNota", "5949");
			Assert.False(Campo<TextBox>(form, "cpoNotaMae").Enabled);
			Assert.False(notaMae.Required);

			Informar(form, "cpoTipoOperacaoNota", "5202");
			Assert.True(Campo<TextBox>(form, "cpoNotaMae").Enabled);
		}

		[Fact]
		public void ClientePreencheMeioDePagamentoObservacaoEDados()
		{
			Form form = Abrir(Classe, null);
			Novo(form);

			// Client 1003 fills the payment method, the observation and the published values. The
			// ICMS rate runs from the company's state to the client's, which gives 12,00 here.
			Informar(form, "cpoClienteNota", "1003");
			Assert.Equal("PIX", Texto(form, "cpoMeioPagamentoNota"));
			Assert.Equal("Entregar somente em horário comercial.", Texto(form, "cpoObservacoes"));
			TelosHashTable valores = Valores(form);
			Assert.Equal("Transportes Litoral Ltda", valores["FrmNotaFiscalSaida*AgenteRecebedor"]);
			Assert.Equal("F", valores["FrmNFS*PessoaTipo"]);
			Assert.Equal(true, valores["ClienteDestacaIPI"]);
			Assert.False(valores.ContainsKey("FrmNFS*Suframa"));
			Assert.False(Campo<bool>(form, "clienteRetemISS"));
			Assert.False(Componente(form, "componEmbarqueUF").Required);
			Assert.Equal(12.00m, valores["FrmNFS*AliquotaICMS"]);

			// Switching to client 1001 leaves PIX in the field, removes the receiving-agent key
			// and changes the rate to 17,00.
			Informar(form, "cpoClienteNota", "1001");
			Assert.Equal("PIX", Texto(form, "cpoMeioPagamentoNota"));
			Assert.True(Campo<bool>(form, "clienteRetemISS"));
			Assert.False(valores.ContainsKey("FrmNotaFiscalSaida*AgenteRecebedor"));
			Assert.Equal(false, valores["ClienteDestacaIPI"]);
			Assert.Equal(17.00m, valores["FrmNFS*AliquotaICMS"]);
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void ClienteSemAliquotaDeICMSAvisaEExigeEmbarque()
		{
			Form form = Abrir(Classe, null);
			Novo(form);

			// Client 1004 has no rate registered, so the server answers -1. The form then shows
			// one dialog, publishes 0 and makes both boarding fields required.
			Assert.Single(FecharDialogos(() => Informar(form, "cpoClienteNota", "1004")));

			Assert.Equal(0, Valores(form)["FrmNFS*AliquotaICMS"]);
			Assert.Equal("DEP", Texto(form, "cpoMeioPagamentoNota"));
			Assert.True(Componente(form, "componEmbarqueUF").Required);
			Assert.True(Componente(form, "componEmbarqueLocal").Required);
		}

		[Fact]
		public void SalvarListaItensComCFOPDiferenteEDeixaParar()
		{
			// With the note's CFOP changed to 5405, saving lists the items whose CFOP differs and
			// asks. No stops the save: the note stays in edit state and the stored CfopNota stays
			// empty. Yes asks again, stores 3 and returns the form to the recovered state.
			Form form = Abrir(Classe, "1");
			Editar(form);
			Informar(form, "cpoCfopNota", "5405");
			Resposta = DialogResult.No;

			Salvar(form);
			string pergunta = Mensagens.Single();
			Assert.Contains("Material: Parafuso sextavado - CFOp: Venda de mercadoria adquirida", pergunta);
			Assert.Contains("Material: Arruela lisa - CFOp: Venda de mercadoria adquirida", pergunta);
			Assert.Equal(TELOSOBJECT_EVENT_TYPE.OBJ_EDITED, Frm(form).Objects.CurrentEvent);
			Assert.Equal(DBNull.Value, TelosServer.Procurar("NotaFiscalSaida", "AutoId", 1)["CfopNota"]);

			Resposta = DialogResult.Yes;
			Salvar(form);
			Assert.Equal(2, Mensagens.Count);
			Assert.Equal(TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED, Frm(form).Objects.CurrentEvent);
			Assert.Equal(3, TelosServer.Procurar("NotaFiscalSaida", "AutoId", 1)["CfopNota"]);
		}

		[Fact]
		public void SalvarSemItensDivergentesNaoPergunta()
		{
			// Type 5102 raises no question on save, and the stored CfopNota becomes 1.
			Form form = Abrir(Classe, "1");
			Editar(form);
			Informar(form, "cpoCfopNota", "5102");

			Salvar(form);

			Assert.Empty(Mensagens);
			Assert.Equal(1, TelosServer.Procurar("NotaFiscalSaida", "AutoId", 1)["CfopNota"]);
		}

		[Fact]
		public void ImpostosRetidosTotalizamEPublicamBaseEIds()
		{
			Form form = Abrir(Classe, "1");
			// Note 1 loads with retained taxes totalling 25,00.
			Assert.Equal("25,00", Texto(form, "cpoValorTotalImpostosRetidos"));
			Editar(form);
			// The first context-menu item adds a tax through the dialog. CSRF at 4,65 raises the
			// total to 29,65, and the activation values publish the base, 400,00, and the ids 1
			// and 2.
			Entradas.Enqueue(new[] { "CSRF", "4,65" });

			Grade(form, "dgImpostos").ContextMenuStrip.Items[0].PerformClick();

			TelosHashTable publicados = Frm(form).ActivationInfo.CustomValue;
			Assert.Equal(400.00m, publicados["FrmNotaFiscalSaida*ValorBaseCalculo"]);
			Assert.Equal(new[] { 1, 2 }, ((TelosHashTable)publicados["FrmNotaFiscalSaida*IdImpostosRetidos"]).Keys.Cast<int>().OrderBy(i => i));
			Assert.Equal(3, Grade(form, "dgImpostos").Items.Count);
			Assert.Equal("29,65", Texto(form, "cpoValorTotalImpostosRetidos"));
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void ImpostoMarcadoParaExclusaoSaiDoTotal()
		{
			Form form = Abrir(Classe, "1");
			Editar(form);
			// Menu item 3 marks row 1 for deletion, and its amount leaves the total. The drop from
			// 25,00 to 3,00 shows that row was worth 22,00.
			Selecionar(form, "dgImpostos", 1);

			Grade(form, "dgImpostos").ContextMenuStrip.Items[3].PerformClick();

			Assert.Equal("3,00", Texto(form, "cpoValorTotalImpostosRetidos"));
		}

		[Fact]
		public void NaturezaFinanceiraSugeridaEFiltroDaApuracao()
		{
			Form form = Abrir(Classe, null);
			Novo(form);
			// Value and client come first. Type 5102 then suggests nature 1.01 and sets the
			// session filter to the quoted natures of the debit account and of the client.
			Informar(form, "cpoValorTotalNota", "100,00");
			Informar(form, "cpoClienteNota", "1001");
			Assert.Equal("", Texto(form, "cpoNaturezaFinanceira"));

			Informar(form, "cpoTipoOperacaoNota", "5102");

			Assert.Equal("1.01", Texto(form, "cpoNaturezaFinanceira"));
			Assert.Equal("'1.01','1.02'", Sessao(form)["PelsaZa.SGE.Financeiro.FiltroNatureza"]);
			// Through the pre-entry grid's expand form, a new entry is given debit account 3,
			// which ObterContaPreLancamentoContabil then returns.
			TelosEntryForm lancamentos = Campo<Telos.Client.Component.Compounds.TelosGrid>(form, "componDgPreLancamentosContabeis").GetExpandEntryForm().FormCompon;
			lancamentos.MoveFirstHandler(null, null);
			lancamentos.Objects.Atual["ContaDebito"] = DBNull.Value;
			lancamentos.NewHandler(null, null);
			lancamentos.Objects.Atual["ContaDebito"] = 3;
			Assert.Equal(3, Chamar(form, "ObterContaPreLancamentoContabil"));

			// With the type first and the client after, the nature stays 1.01. Only after the
			// field is cleared does the client fill in its own 1.03.
			form = Abrir(Classe, null);
			Novo(form);
			Informar(form, "cpoTipoOperacaoNota", "5102");
			Informar(form, "cpoClienteNota", "1003");
			Assert.Equal("1.01", Texto(form, "cpoNaturezaFinanceira"));
			Informar(form, "cpoNaturezaFinanceira", "");
			Informar(form, "cpoClienteNota", "1003");
			Assert.Equal("1.03", Texto(form, "cpoNaturezaFinanceira"));
		}

		[Fact]
		public void MesmoClienteDuasVezesNaoRepeteObservacao()
		{
			Form form = Abrir(Classe, null);
			Novo(form);

			// Entering the same client twice must not add its observation a second time.
			Informar(form, "cpoClienteNota", "1003");
			Informar(form, "cpoClienteNota", "1003");

			Assert.Equal("Entregar somente em horário comercial.", Texto(form, "cpoObservacoes"));
		}

		[Fact]
		public void NotaExistenteNaoRecebeObservacaoDoTipo()
		{
			Form form = Abrir(Classe, "1");
			Editar(form);

			// An existing note gets the type's finality, 4, but not its observation.
			Informar(form, "cpoTipoOperacaoNota", "5202");

			Assert.Equal("", Texto(form, "cpoObservacoes"));
			Assert.Equal("4", Texto(form, "cpoFinalidadeEmissao"));
		}

		[Fact]
		public void SemClienteOsLancamentosDeApuracaoSaoLimpos()
		{
			Form form = Abrir(Classe, "1");
			Editar(form);
			Informar(form, "cpoAgenteComercialNota", "V01");
			// With the client cleared before 5102 is chosen, the apportionment grid is enabled but
			// empty, and no message appears.
			Informar(form, "cpoClienteNota", "");

			Informar(form, "cpoTipoOperacaoNota", "5102");

			Assert.True(Grade(form, "dgApuracao").Enabled);
			Assert.Empty(Grade(form, "dgApuracao").Items);
			Assert.Empty(Mensagens);
		}
	}
}
