/*
 * xUnit tests of the output-invoice apportionment form. Each test opens the form through
 * Apoio.Abrir, with the note's AutoId as filter, on freshly loaded data. It calls the form's
 * handlers by reflection, then checks texts, grid row counts, the three total captions and the
 * server tables. The Formularios collection keeps these classes from running in parallel, because
 * Apoio and TelosServer hold static state shared by every test.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telos;
using Telos.Client.Component.Compounds.Forms;
using Telos.Server;
using Xunit;
using static Testes.Apoio;

namespace Testes
{
	[Collection("Formularios")]
	public class FrmEditarApuracaoNotaFiscalSaidaTestes
	{
		private const string Classe = "FrmEditarApuracaoNotaFiscalSaida";

		/// <summary>
		/// Counts the items of a ListView found by field name.
		/// </summary>
		private static int Linhas(Form form, string grade)
		{
			return Campo<ListView>(form, grade).Items.Count;
		}

		/// <summary>
		/// Returns the captions of the document, posted and pending total buttons, in that order.
		/// Pending is document minus posted: in the grid test, 400,00 − 425,00 gives −25,00.
		/// </summary>
		private static string[] Totais(Form form)
		{
			return new[] { Texto(form, "btnValorTotalDocumento"), Texto(form, "btnValorTotalLancado"), Texto(form, "btnValorTotalPendente") };
		}

		/// <summary>
		/// Calls a click handler directly with the form as sender. The name must match the method
		/// exactly or the lookup fails.
		/// </summary>
		private static void Clicar(Form form, string handler)
		{
			Chamar(form, handler, form, EventArgs.Empty);
		}

		/// <summary>
		/// Reads the apportionment rows stored on the server for a note, by DocumentoApuracao. This
		/// is what a save wrote, not what the grid shows.
		/// </summary>
		private static DataRow[] Apuracao(int nota)
		{
			return TelosServer.Tabela("ListaLancamentosNFSApuracao").Select("DocumentoApuracao = " + nota);
		}

		[Fact]
		public void AbreANotaDoFiltroComItensEApuracao()
		{
			// Note 1 carries number 1001 and already has three apportionment rows that sum to its
			// 400,00, so nothing is pending.
			Form form = Abrir(Classe, "1");

			Assert.Empty(Mensagens);
			Assert.Equal("1001", Texto(form, "cpoNumero"));
			Assert.Equal("10/03/2026", Texto(form, "cpoDataEmissao"));
			Assert.Equal("1001", Texto(form, "cpoClienteNota"));
			Assert.Equal("Comercial Sul Ltda", Texto(form, "lblClienteNotaPF"));
			Assert.Equal("400,00", Texto(form, "cpoValorTotalNota"));
			Assert.Equal(2, Linhas(form, "dgProdutos"));
			Assert.Equal(1, Linhas(form, "dgServicos"));
			Assert.Equal(3, Linhas(form, "dgApuracao"));
			Assert.Equal(new[] { "Documento: 400,00", "Lançado: 400,00", "Pendente: 0,00" }, Totais(form));
			Assert.EndsWith(" - 1001 - 01", form.Text);
		}

		[Fact]
		public void PesquisaEPesquisaAvancadaRecuperamANota()
		{
			Form form = Abrir(Classe, null);
			// The search list returns index 1, which selects note 1002.
			Escolha = 1;
			Clicar(form, "btnTelosSearch_Click");
			Assert.Equal("1002", Texto(form, "cpoNumero"));

			form = Abrir(Classe, null);
			// The number is typed between two clicks of advanced search, and the second click
			// loads note 1003 with its client.
			Clicar(form, "btnTelosAdSearch_Click");
			Digitar(form, "cpoNumero", "1003");
			Clicar(form, "btnTelosAdSearch_Click");
			Assert.Equal("1003", Texto(form, "cpoNumero"));
			Assert.Equal("1002", Texto(form, "cpoClienteNota"));

			// A number with no note must produce exactly one message, and it must contain "Nenhum
			// objeto".
			Digitar(form, "cpoNumero", "9999");
			Clicar(form, "btnTelosAdSearch_Click");
			Assert.Contains("Nenhum objeto", Mensagens.Single());
		}

		[Fact]
		public void LinhaDeDescricaoFicaNoTituloAoAtualizar()
		{
			Form form = Abrir(Classe, "2");
			Chamar(form, "telosDescLine_Refresh");
			Assert.EndsWith(" - 1002 - 01", form.Text);
		}

		[Fact]
		public void AbaApuracaoSegueInterfaceETipoDeOperacao()
		{
			// With note 1, the apportionment tab is in the tab control and generating is allowed.
			// The hidden-data tab is not in it.
			Form form = Abrir(Classe, "1");
			TabControl abas = Campo<TabControl>(form, "cpoTabs");
			Assert.Contains(Campo<TabPage>(form, "cpoTabApuracaoResultados"), abas.TabPages.Cast<TabPage>());
			Assert.DoesNotContain(Campo<TabPage>(form, "cpoTabDadosOcultos"), abas.TabPages.Cast<TabPage>());
			Assert.True(Campo<Button>(form, "btnGerarPLAR").Enabled);

			// Note 3 disables both the generate button and the apportionment grid.
			form = Abrir(Classe, "3");
			Assert.False(Campo<Button>(form, "btnGerarPLAR").Enabled);
			Assert.False(Campo<ListView>(form, "dgApuracao").Enabled);

			// The hook turns off the apportionment interface in the configuration before the form
			// loads, and the tab is then left out.
			form = Abrir(Classe, "1", dados => dados.Tables["Configuracao"].Rows[0]["InterfaceApuracaoAtiva"] = false);
			Assert.DoesNotContain(Campo<TabPage>(form, "cpoTabApuracaoResultados"), Campo<TabControl>(form, "cpoTabs").TabPages.Cast<TabPage>());
		}

		[Fact]
		public void GerarPreenchePreLancamentosDaNotaSemApuracao()
		{
			// Note 2 has no stored apportionment, so all 610,00 is pending before generating.
			Form form = Abrir(Classe, "2");
			Assert.Equal(new[] { "Documento: 610,00", "Lançado: 0,00", "Pendente: 610,00" }, Totais(form));

			// Generating fills three pre-entries whose values add to the document total, which
			// moves 610,00 from pending to posted.
			Clicar(form, "btnGerarPLAR_Click");

			Assert.Empty(Mensagens);
			Assert.Equal(3, Linhas(form, "dgApuracao"));
			Assert.Equal(new[] { "Documento: 610,00", "Lançado: 610,00", "Pendente: 0,00" }, Totais(form));
			// The row whose text starts with 312 takes 400,00, and its fourth column starts with
			// the standard history built from the note's number and dates.
			ListViewItem linha = Campo<ListView>(form, "dgApuracao").Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("312"));
			Assert.Equal("400,00", linha.SubItems[2].Text);
			Assert.StartsWith("NF de Saída de 1002 , com emissão em 02/04/2026 saída em 03/04/2026 valor", linha.SubItems[3].Text);
			// An empty DataSet must give an expected total of zero rather than throw.
			Assert.Equal(0m, Chamar(form, "CalcularTotalEsperadoApuracao", new DataSet()));
		}

		[Fact]
		public void GerarNaoMexeEmGradeComLinhasELimpaQuandoNaoHaApuracao()
		{
			// Note 7 already has one row, and generating leaves a grid that has rows as it is.
			Form form = Abrir(Classe, "7");
			Clicar(form, "btnGerarPLAR_Click");
			Assert.Equal(1, Linhas(form, "dgApuracao"));

			// Once the operation type no longer generates apportionment, generating empties the
			// grid instead of filling it.
			form = Abrir(Classe, "1", dados => dados.Tables["TipoOperacaoNF"].Rows[0]["GeraApuracao"] = false);
			Clicar(form, "btnGerarPLAR_Click");
			Assert.Equal(0, Linhas(form, "dgApuracao"));
		}

		[Theory]
		[InlineData("5")]
		[InlineData("6")]
		public void GerarSemClienteOuSemValorNaoGeraNada(string nota)
		{
			// Notes 5 and 6 both end with no rows and a document total of 0,00 after generating.
			Form form = Abrir(Classe, nota);
			Clicar(form, "btnGerarPLAR_Click");
			Assert.Equal(0, Linhas(form, "dgApuracao"));
			Assert.Equal("Documento: 0,00", Totais(form)[0]);
		}
	
		[Fact]
		public void GradeApuracaoNovoEditarExpandirExcluirDesfazer()
		{
			Form form = Abrir(Classe, "1");
			// FormCompon is the framework component behind the form. Its activation values are
			// checked after a new row is added.
			TelosEntryForm formCompon = ((Telos.Client.Presentation.Forms.IFrmTelosDataEntry)form).FormCompon;

			// The four queued values answer the row dialog. Adding 25,00 to 400,00 makes Lançado
			// 425,00 and Pendente −25,00.
			Entradas.Enqueue(new[] { "321", "20", "25,00", "Frete" });
			Clicar(form, "dgApuracao_New_Click");
			Assert.Equal(4, Linhas(form, "dgApuracao"));
			// After the new row, the activation values hold the expected total and a history that
			// starts with the note number.
			Assert.Equal(400.00m, ((Hashtable)formCompon.ActivationInfo.CustomValue)["TotalEsperadoApuracao"]);
			Assert.StartsWith("NF de Saída de 1001", (string)((Hashtable)formCompon.ActivationInfo.CustomValue)["HistoricoPadronizado"]);
			Assert.Equal(new[] { "Documento: 400,00", "Lançado: 425,00", "Pendente: -25,00" }, Totais(form));

			// Row 0 held 150,00. Editing it to 125,00 lowers Lançado from 425,00 to 400,00.
			Selecionar(form, "dgApuracao", 0);
			Entradas.Enqueue(new[] { "311", "10", "125,00", "Ajuste" });
			Clicar(form, "dgApuracao_Edit_Click");
			Assert.Equal("Lançado: 400,00", Totais(form)[1]);

			// Expand on row 0 uses the same dialog. Answering 150,00 brings Lançado back to
			// 425,00.
			Selecionar(form, "dgApuracao", 0);
			Entradas.Enqueue(new[] { "311", "10", "150,00", "Ajuste" });
			Clicar(form, "dgApuracao_Expand_Click");
			Assert.Equal("Lançado: 425,00", Totais(form)[1]);

			// Row 3 is the 25,00 row added above. Delete only marks it gray and keeps it in the
			// grid.
			Selecionar(form, "dgApuracao", 3);
			Clicar(form, "dgApuracao_Delete_Click");
			Assert.Equal(System.Drawing.Color.Gray, Campo<ListView>(form, "dgApuracao").Items[3].ForeColor);
			// This edit finds the entry queue empty, so its dialog gets null. After it, the totals
			// leave out the marked row: 425,00 − 25,00 = 400,00.
			Selecionar(form, "dgApuracao", 0);
			Clicar(form, "dgApuracao_Edit_Click");
			Assert.Equal(new[] { "Documento: 400,00", "Lançado: 400,00", "Pendente: 0,00" }, Totais(form));

			// Undo on the marked row brings its 25,00 back into Lançado after the next edit.
			Selecionar(form, "dgApuracao", 3);
			Clicar(form, "dgApuracao_Undo_Click");
			Selecionar(form, "dgApuracao", 0);
			Clicar(form, "dgApuracao_Edit_Click");
			Assert.Equal("Lançado: 425,00", Totais(form)[1]);
			Assert.Empty(Mensagens);
		}

		[Fact]
		public void GradeApuracaoRecusaContaInexistenteEPedeDeNovo()
		{
			Form form = Abrir(Classe, "1");
			// An unknown account 999 is refused with a message and a second answer is taken. That
			// answer lacks a value and is refused as required. The third dialog gets null, so the
			// grid keeps its three rows.
			Entradas.Enqueue(new[] { "999", "10", "25,00", "" });
			Entradas.Enqueue(new[] { "311", "10", "", "" });
			Clicar(form, "dgApuracao_New_Click");
			Assert.Equal(2, Mensagens.Count);
			Assert.Contains("Conta de Apuracao", Mensagens[0]);
			Assert.Contains("obrigatório", Mensagens[1]);
			Assert.Equal(3, Linhas(form, "dgApuracao"));
		}

		[Fact]
		public void GradesDeProdutosEServicosAlteramOsPreLancamentos()
		{
			// Deleting note 2's first product and regenerating leaves two pre-entries and a
			// document total of 210,00, so that product stood for 400,00 of the 610,00.
			Form form = Abrir(Classe, "2");
			Selecionar(form, "dgProdutos", 0);
			Clicar(form, "dgProdutos_Delete_Click");
			Clicar(form, "btnGerarPLAR_Click");
			Assert.Equal(2, Linhas(form, "dgApuracao"));
			Assert.Equal("Documento: 210,00", Totais(form)[0]);

			Selecionar(form, "dgProdutos", 0);
			Clicar(form, "dgProdutos_Undo_Click");
			Selecionar(form, "dgServicos", 0);
			// A service answer has five fields and a product answer has eleven. The product's
			// second field picks the CFOP by code, and the grid shows it with its description.
			Entradas.Enqueue(new[] { "S01", "4,000", "H", "50,00", "" });
			Clicar(form, "dgServicos_Edit_Click");
			Entradas.Enqueue(new[] { "", "5102", "1,000", "UN", "10,00", "10,00", "0,00", "0,00", "0,00", "0,00", "0,00" });
			Clicar(form, "dgProdutos_New_Click");
			Selecionar(form, "dgProdutos", 1);
			Entradas.Enqueue(new[] { "", "5405", "4,000", "UN", "15,00", "60,00", "0,00", "0,00", "0,00", "0,00", "0,00" });
			Clicar(form, "dgProdutos_Expand_Click");
			Selecionar(form, "dgServicos", 0);
			Clicar(form, "dgServicos_Delete_Click");
			Selecionar(form, "dgServicos", 0);
			Clicar(form, "dgServicos_Undo_Click");
			Assert.Empty(Mensagens);
			Assert.Equal(3, Linhas(form, "dgProdutos"));
			Assert.Equal("5405 - Venda com substituição tributária", Campo<ListView>(form, "dgProdutos").Items[1].SubItems[1].Text);
			// Each pre-entry is turned into "first column/second column=value" and the list is
			// sorted, so the check does not depend on row order.
			DataSet preLancamentos = (DataSet)Chamar(form, "GerarPreLancamentosApuracao");
			Assert.Equal(new[] { "1/1=60,00", "2/1=400,00", "3/1=150,00" }, preLancamentos.Tables[0].Rows.Cast<DataRow>().Select(l => l[0] + "/" + l[1] + "=" + ((decimal)l[2]).ToString("N2")).OrderBy(t => t));
		}

		[Fact]
		public void SalvarGravaApuracaoEBaseICMSELeDeNovo()
		{
			Form form = Abrir(Classe, "2");
			// Edit mode is needed before the ICMS base can be typed. Saving then writes the three
			// generated rows, 610,00 in all, and the new base, and the form shows the saved values
			// again.
			Clicar(form, "btnTelosEdit_Click");
			Digitar(form, "cpoBaseCalculoICMS", "250,00");
			Clicar(form, "btnGerarPLAR_Click");
			Clicar(form, "btnTelosSave_Click");

			Assert.Empty(Mensagens);
			Assert.Equal(3, Apuracao(2).Length);
			Assert.Equal(610.00m, Apuracao(2).Sum(l => (decimal)l["Valor"]));
			Assert.Equal(250.00m, TelosServer.Procurar("NotaFiscalSaida", "AutoId", 2)["BaseCalculoICMS"]);
			Assert.Equal("250,00", Texto(form, "cpoBaseCalculoICMS"));
			Assert.Equal(3, Linhas(form, "dgApuracao"));
		}

		[Fact]
		public void SalvarAbrirDeNovoESalvarOutraVez()
		{
			Form form = Abrir(Classe, "2");
			Clicar(form, "btnTelosEdit_Click");
			Clicar(form, "btnGerarPLAR_Click");
			Clicar(form, "btnTelosSave_Click");

			// Reopened through Lancador and not Abrir, so the saved data are kept rather than
			// reloaded. The second save changes the base and must leave the apportionment sum at
			// 610,00.
			form = Lancador.Abrir(Classe, "2");
			Clicar(form, "btnTelosEdit_Click");
			Digitar(form, "cpoBaseCalculoICMS", "300,00");
			Clicar(form, "btnTelosSave_Click");

			Assert.Empty(Mensagens);
			Assert.Equal(300.00m, TelosServer.Procurar("NotaFiscalSaida", "AutoId", 2)["BaseCalculoICMS"]);
			Assert.Equal(610.00m, Apuracao(2).Sum(l => (decimal)l["Valor"]));
		}

		[Theory]
		[InlineData("4", "bloqueada")]
		[InlineData("7", "difere")]
		public void SalvarRecusaNotaBloqueadaOuTotalDiferente(string nota, string motivo)
		{
			// Note 4 is refused as locked, and note 7 because its apportionment total differs from
			// the document. In both cases one message names the reason and the base of 1,00 is not
			// written.
			Form form = Abrir(Classe, nota);
			Clicar(form, "btnTelosEdit_Click");
			Digitar(form, "cpoBaseCalculoICMS", "1,00");
			Clicar(form, "btnTelosSave_Click");

			Assert.Contains(motivo, Mensagens.Single());
			Assert.NotEqual(1.00m, TelosServer.Procurar("NotaFiscalSaida", "AutoId", int.Parse(nota))["BaseCalculoICMS"]);
		}

		[Fact]
		public void DesfazerDescartaAlteracoes()
		{
			Form form = Abrir(Classe, "1");
			Clicar(form, "btnTelosEdit_Click");
			Digitar(form, "cpoBaseCalculoICMS", "1,00");
			Selecionar(form, "dgApuracao", 0);
			Clicar(form, "dgApuracao_Delete_Click");
			// Undo drops both the typed base and the row deletion, and leaves the base field
			// disabled.
			Clicar(form, "btnTelosUndo_Click");

			Assert.Equal("200,00", Texto(form, "cpoBaseCalculoICMS"));
			Assert.Equal("Lançado: 400,00", Totais(form)[1]);
			Assert.False(Campo<TextBox>(form, "cpoBaseCalculoICMS").Enabled);
		}

		[Fact]
		public void ExcluirTiraANotaDaPesquisa()
		{
			Form form = Abrir(Classe, "1");
			// The delete question is answered No first, and the note must survive. Yes then
			// removes the note and its apportionment rows and clears the form.
			Resposta = DialogResult.No;
			Clicar(form, "btnTelosDelete_Click");
			Assert.NotNull(TelosServer.Procurar("NotaFiscalSaida", "AutoId", 1));

			Resposta = DialogResult.Yes;
			Clicar(form, "btnTelosDelete_Click");
			Assert.Null(TelosServer.Procurar("NotaFiscalSaida", "AutoId", 1));
			Assert.Empty(Apuracao(1));
			Assert.Equal("", Texto(form, "cpoNumero"));

			// With note 1 removed, index 0 of the search list is now note 1002.
			Escolha = 0;
			Clicar(form, "btnTelosSearch_Click");
			Assert.Equal("1002", Texto(form, "cpoNumero"));
		}

		[Fact]
		public void NovaNotaVaziaNaoSalvaSemCamposObrigatorios()
		{
			Form form = Abrir(Classe, "1");
			// New clears the number and the product grid. Saving with the required fields empty
			// gives one message, and the server still holds its 7 notes.
			Clicar(form, "btnTelosNew_Click");
			Assert.Equal("", Texto(form, "cpoNumero"));
			Assert.Equal(0, Linhas(form, "dgProdutos"));

			Clicar(form, "btnTelosSave_Click");
			Assert.Contains("obrigatório", Mensagens.Single());
			Assert.Equal(7, TelosServer.Tabela("NotaFiscalSaida").Rows.Count);
		}

		[Fact]
		public void FecharPerguntaQuandoHaEdicao()
		{
			Form form = Abrir(Classe, "1");
			Clicar(form, "btnTelosEdit_Click");
			// Closing while editing asks first. No keeps the form open, and Yes disposes it.
			Resposta = DialogResult.No;
			Clicar(form, "btnTelosClose_Click");
			Assert.False(form.IsDisposed);

			Resposta = DialogResult.Yes;
			Clicar(form, "btnTelosClose_Click");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void AcoesSaoOferecidasComAsNotaComoFiltro()
		{
			Form form = Abrir(Classe, "2");
			TelosEntryForm formCompon = ((Telos.Client.Presentation.Forms.IFrmTelosDataEntry)form).FormCompon;

			// The form offers eleven actions, each with an image. DescreverAcao renders what an
			// action would open and with which filter. The first action takes the note's AutoId,
			// 2, as its filter, and the third has none.
			Assert.Equal(11, formCompon.Actions.Count);
			Assert.All(Enumerable.Range(0, 11), i => Assert.NotNull(formCompon.Actions[i].Image));
			Assert.Equal("Imprimir Nota Fiscal de Saída: abriria PelsaZa.SGE.NotasFiscais.Fronteira.ActImprimirNFS (frm:2278) com o filtro NFS = 2.", Lancador.DescreverAcao(formCompon.Actions[0], formCompon));
			Assert.EndsWith("RptImpressaoTicket (frm:3129) sem filtro.", Lancador.DescreverAcao(formCompon.Actions[2], formCompon));
		}
	}
}
