/*
 * Designer part of the invoice-entry form: the screen controls, the compon* fields, the state the
 * form keeps between events and the public constructor. The constructor runs InitializeComponent
 * first, so every control exists when ConfigureComponentHandler binds the components to them and
 * joins the form's own methods to the events that run them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telos.Client.Component;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using Telos.Collections;
using PelsaZa.SGE.ControleCl;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    partial class FrmNotaFiscalSaidaPedido
    {
        #region Fields

        private const string FORM_VERSION = "1";

        // Client data read by IniciarInformacoesCliente; index 0 is the client's code, 1 to 9 as
        // ObterMeioPagamentoCliente and SugerirNaturezaFinanceira read them.
        private string[] infCliente;
        private bool clienteRetemISS;
        private TelosHashTable infTipoOperacao;
        private TelosHashTable cfosPossiveis;
        private ControleContabil ctrlContabil;

        // Telos components
        private TelosEntryForm componTelosFrm;
        private TelosAutoNum componAutoId;
        private TelosNum componNumero, componValorTotalNota, componValorTotalImpostosRetidos, componNotaMae;
        private TelosAppObject componSerie;
        private TelosDate componDataEmissao, componDataSaida;
        private TelosUserObject componTipoOperacaoNota, componClienteNota, componCfopNota, componMeioPagamentoNota, componAgenteComercialNota, componNaturezaFinanceira;
        private TelosText componObservacoes, componEmbarqueUF, componEmbarqueLocal, componFinalidadeEmissao, componModelo, componSituacaoFiscal;
        private TelosBoolean componAlteracaoAfetaContabilidade;
        private TelosGrid componDgProdutos, componDgServicos, componDgImpostos, componDgPreLancamentosContabeis, componDgApuracao;
        private TelosUserObjectColumn componDgProdutosCFOPItem;
        private TelosTextColumn componDgProdutosDescricaoMaterial;

        // Controls
        private TabControl cpoTabs;
        private TabPage cpoTabDadosGerais, cpoTabApuracaoResultados, cpoTabContabilidade;
        private Label lblNumero, lblSerie, lblModelo, lblDataEmissao, lblDataSaida, lblFinalidadeEmissao, lblSituacaoFiscal, lblNotaMae, lblValorTotalNota;
        private Label lblTipoOperacaoNota, lblClienteNota, lblCfopNota, lblMeioPagamentoNota, lblAgenteComercialNota, lblNaturezaFinanceira;
        private Label lblTipoOperacaoNotaPF, lblClienteNotaPF, lblCfopNotaPF, lblMeioPagamentoNotaPF, lblAgenteComercialNotaPF, lblNaturezaFinanceiraPF;
        private Label lblEmbarqueUF, lblEmbarqueLocal, lblValorTotalImpostosRetidos, lblObservacoes;
        private Label lblProdutos, lblServicos, lblImpostos, lblPreLancamentosContabeis, lblApuracao;
        private TextBox cpoNumero, cpoSerie, cpoModelo, cpoDataEmissao, cpoDataSaida, cpoFinalidadeEmissao, cpoSituacaoFiscal, cpoNotaMae, cpoValorTotalNota;
        private TextBox cpoTipoOperacaoNota, cpoClienteNota, cpoCfopNota, cpoMeioPagamentoNota, cpoAgenteComercialNota, cpoNaturezaFinanceira;
        private TextBox cpoEmbarqueUF, cpoEmbarqueLocal, cpoValorTotalImpostosRetidos, cpoObservacoes;
        private ListView dgProdutos, dgServicos, dgImpostos, dgPreLancamentosContabeis, dgApuracao;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, then binds the Telos components to them.
        /// </summary>
        public FrmNotaFiscalSaidaPedido()
        {
            InitializeComponent();
            ConfigureComponentHandler();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls: the header fields on the first tab (label above its box, the
        /// description of a reference beside it), the item and tax grids below them, and one grid
        /// on each of the allocation and accounting tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.componTelosFrm = new TelosEntryForm();
            this.cpoTabs = new TabControl { Name = "cpoTabs", Dock = DockStyle.Fill };
            this.cpoTabDadosGerais = Aba("cpoTabDadosGerais", "Dados Gerais");
            this.cpoTabApuracaoResultados = Aba("cpoTabApuracaoResultados", "Apuração de Resultados");
            this.cpoTabContabilidade = Aba("cpoTabContabilidade", "Contabilidade");
            TabPage geral = this.cpoTabDadosGerais;

            this.cpoNumero = Caixa(geral, "Numero", "Número", 8, 8, 80, out this.lblNumero);
            this.cpoSerie = Caixa(geral, "Serie", "Série", 96, 8, 50, out this.lblSerie);
            this.cpoModelo = Caixa(geral, "Modelo", "Modelo", 154, 8, 50, out this.lblModelo);
            this.cpoDataEmissao = Caixa(geral, "DataEmissao", "Data de Emissão", 212, 8, 90, out this.lblDataEmissao);
            this.cpoDataSaida = Caixa(geral, "DataSaida", "Data de Saída", 310, 8, 90, out this.lblDataSaida);
            this.cpoFinalidadeEmissao = Caixa(geral, "FinalidadeEmissao", "Finalidade", 408, 8, 80, out this.lblFinalidadeEmissao);
            this.cpoSituacaoFiscal = Caixa(geral, "SituacaoFiscal", "Situação Fiscal", 496, 8, 90, out this.lblSituacaoFiscal);
            this.cpoNotaMae = Caixa(geral, "NotaMae", "Nota de Origem", 594, 8, 100, out this.lblNotaMae);
            this.cpoValorTotalNota = Caixa(geral, "ValorTotalNota", "Valor Total", 752, 8, 124, out this.lblValorTotalNota);
            this.cpoTipoOperacaoNota = Caixa(geral, "TipoOperacaoNota", "Tipo de Operação", 8, 52, 70, out this.lblTipoOperacaoNota, 280);
            this.cpoClienteNota = Caixa(geral, "ClienteNota", "Cliente", 300, 52, 70, out this.lblClienteNota, 280);
            this.cpoCfopNota = Caixa(geral, "CfopNota", "CFOP", 596, 52, 60, out this.lblCfopNota, 280);
            this.cpoMeioPagamentoNota = Caixa(geral, "MeioPagamentoNota", "Meio de Pagamento", 8, 96, 70, out this.lblMeioPagamentoNota, 280);
            this.cpoAgenteComercialNota = Caixa(geral, "AgenteComercialNota", "Agente Comercial", 300, 96, 70, out this.lblAgenteComercialNota, 280);
            this.cpoNaturezaFinanceira = Caixa(geral, "NaturezaFinanceira", "Natureza Financeira", 596, 96, 60, out this.lblNaturezaFinanceira, 280);
            this.lblTipoOperacaoNotaPF = Rotulo(geral, "lblTipoOperacaoNotaPF", "", 82, 71, 210);
            this.lblClienteNotaPF = Rotulo(geral, "lblClienteNotaPF", "", 374, 71, 214);
            this.lblCfopNotaPF = Rotulo(geral, "lblCfopNotaPF", "", 660, 71, 224);
            this.lblMeioPagamentoNotaPF = Rotulo(geral, "lblMeioPagamentoNotaPF", "", 82, 115, 210);
            this.lblAgenteComercialNotaPF = Rotulo(geral, "lblAgenteComercialNotaPF", "", 374, 115, 214);
            this.lblNaturezaFinanceiraPF = Rotulo(geral, "lblNaturezaFinanceiraPF", "", 660, 115, 224);
            this.cpoEmbarqueUF = Caixa(geral, "EmbarqueUF", "UF Embarque", 8, 140, 80, out this.lblEmbarqueUF);
            this.cpoEmbarqueLocal = Caixa(geral, "EmbarqueLocal", "Local de Embarque", 96, 140, 300, out this.lblEmbarqueLocal);
            this.cpoValorTotalImpostosRetidos = Caixa(geral, "ValorTotalImpostosRetidos", "Impostos Retidos", 752, 140, 124, out this.lblValorTotalImpostosRetidos);
            this.cpoObservacoes = Caixa(geral, "Observacoes", "Observações", 8, 184, 868, out this.lblObservacoes);
            this.cpoObservacoes.Multiline = true;
            this.cpoObservacoes.ScrollBars = ScrollBars.Vertical;
            this.cpoObservacoes.Height = 44;
            this.cpoValorTotalNota.TextAlign = this.cpoValorTotalImpostosRetidos.TextAlign = HorizontalAlignment.Right;

            this.dgProdutos = Lista(geral, "Produtos", "Produtos", 8, 250, 868, 140, out this.lblProdutos);
            this.dgServicos = Lista(geral, "Servicos", "Serviços", 8, 412, 430, 150, out this.lblServicos);
            this.dgImpostos = Lista(geral, "Impostos", "Impostos Retidos", 446, 412, 430, 150, out this.lblImpostos);
            this.dgApuracao = Lista(this.cpoTabApuracaoResultados, "Apuracao", "Lançamentos de Apuração", 8, 8, 868, 520, out this.lblApuracao);
            this.dgPreLancamentosContabeis = Lista(this.cpoTabContabilidade, "PreLancamentosContabeis", "Pré-lançamentos Contábeis", 8, 8, 868, 520, out this.lblPreLancamentosContabeis);

            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.cpoTabs);
            this.Name = "FrmNotaFiscalSaidaPedido";
            this.Text = "Nota Fiscal de Saída";
        }

        private TabPage Aba(string nome, string texto)
        {
            TabPage aba = new TabPage(texto) { Name = nome, Padding = new Padding(3), UseVisualStyleBackColor = true };
            this.cpoTabs.Controls.Add(aba);
            return aba;
        }

        private static Label Rotulo(Control pai, string nome, string texto, int x, int y, int largura)
        {
            Label rotulo = new Label { Name = nome, Text = texto, AutoEllipsis = true, Location = new Point(x, y), Size = new Size(largura, 16) };
            pai.Controls.Add(rotulo);
            return rotulo;
        }

        /// <summary>
        /// A header field: its label (lbl + name) above its box (cpo + name).
        /// </summary>
        private static TextBox Caixa(Control pai, string nome, string texto, int x, int y, int largura, out Label rotulo, int larguraRotulo = 0)
        {
            rotulo = Rotulo(pai, "lbl" + nome, texto, x, y, System.Math.Max(largura, larguraRotulo));
            TextBox caixa = new TextBox { Name = "cpo" + nome, Location = new Point(x, y + 16), Size = new Size(largura, 20) };
            pai.Controls.Add(caixa);
            return caixa;
        }

        private static ListView Lista(Control pai, string nome, string texto, int x, int y, int largura, int altura, out Label rotulo)
        {
            rotulo = Rotulo(pai, "lbl" + nome, texto, x, y, largura);
            ListView grade = new ListView { Name = "dg" + nome, Location = new Point(x, y + 16), Size = new Size(largura, altura), View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false };
            pai.Controls.Add(grade);
            return grade;
        }

        #endregion

        #region <designer>

        private static TelosProviderInfo Entidade(string classe)
        {
            return new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", classe, "", "");
        }

        /// <summary>
        /// Binds a header component to its source field (Name and SourceName alike), its label and
        /// its box; the box's text is validated by the component, and a refused value cancels the
        /// validation, so the Validated joins do not run.
        /// </summary>
        private T Ligar<T>(T componente, string nome, Label rotulo, TextBox campo) where T : TelosEditableComponent
        {
            componente.Name = nome;
            componente.SourceName = nome;
            componente.Container = this.componTelosFrm;
            componente.LabelControl = rotulo;
            componente.EKControl = campo;
            componente.ValidatingHandler = delegate (object sender, CancelEventArgs e)
            {
                try
                {
                    componente.Validate(campo.Text);
                }
                catch
                {
                    e.Cancel = true;
                }
            };
            componente.GotFocusHandler = new System.EventHandler(componente.GotFocus);
            return componente;
        }

        private TelosGrid Grade(string nome, string tabela, string campoPai, Label rotulo, ListView lista)
        {
            TelosGrid grade = new TelosGrid { Name = nome, ObjectName = nome, SourceName = tabela, Container = this.componTelosFrm, LabelControl = rotulo, GridControl = lista, GridType = TelosGrid.GRID_TYPE.EDIT_GRID };
            grade.ExpandFiltersDef[0] = new TelosFilterDef(campoPai, "", "=", TelosFilterDef.VALUE_TYPE.OBJECT, (string)null);
            return grade;
        }

        private static T Coluna<T>(T coluna, TelosGrid grade, string nome, string rotulo, int largura) where T : TelosEditableComponent
        {
            coluna.Name = nome;
            coluna.SourceName = nome;
            coluna.Container = grade;
            coluna.Label = rotulo;
            coluna.DataLength = largura;
            if (coluna is TelosNum) coluna.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
            return coluna;
        }

        /// <summary>
        /// Binds every component to its source field and its controls, then the grids with their
        /// columns and the entry form itself. Only the handlers this form needs are registered: Save,
        /// the fills and the withheld-taxes grid's New and Expand, and the Validated joins of the
        /// operation type and the client; for the others the framework runs its own steps.
        /// </summary>
        private void ConfigureComponentHandler()
        {
            // componAutoId: the only primary-key component, hidden; its value comes from the record.
            this.componAutoId = new TelosAutoNum { Name = "AutoId", SourceName = "AutoId", Container = this.componTelosFrm, Visible = false };
            this.componNumero = Ligar(new TelosNum(), "Numero", lblNumero, cpoNumero);
            this.componNumero.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNatural", "v,9", "");
            this.componSerie = Ligar(new TelosAppObject { Required = true, ServerProvider = Entidade("SerieNotaFiscal") }, "Serie", lblSerie, cpoSerie);
            this.componModelo = Ligar(new TelosText(), "Modelo", lblModelo, cpoModelo);
            this.componDataEmissao = Ligar(new TelosDate { Required = true }, "DataEmissao", lblDataEmissao, cpoDataEmissao);
            this.componDataSaida = Ligar(new TelosDate(), "DataSaida", lblDataSaida, cpoDataSaida);
            this.componFinalidadeEmissao = Ligar(new TelosText(), "FinalidadeEmissao", lblFinalidadeEmissao, cpoFinalidadeEmissao);
            this.componSituacaoFiscal = Ligar(new TelosText(), "SituacaoFiscal", lblSituacaoFiscal, cpoSituacaoFiscal);
            // componNotaMae: the parent invoice; ControlarHabilitacaoNotaMae enables it and makes it
            // required only for an operation type that is a return.
            this.componNotaMae = Ligar(new TelosNum(), "NotaMae", lblNotaMae, cpoNotaMae);
            this.componNotaMae.ClientProviders[0] = this.componNumero.ClientProviders[0];
            this.componValorTotalNota = Ligar(new TelosNum(), "ValorTotalNota", lblValorTotalNota, cpoValorTotalNota);
            // The operation type and the client run the form's own methods after they validate (the
            // Validated joins below); the CFOP has its own handler, which ValidarTipoOperacao calls.
            this.componTipoOperacaoNota = Ligar(new TelosUserObject { PFControl = lblTipoOperacaoNotaPF, Required = true, ServerProvider = Entidade("TipoOperacaoNF") }, "TipoOperacaoNota", lblTipoOperacaoNota, cpoTipoOperacaoNota);
            this.componClienteNota = Ligar(new TelosUserObject { PFControl = lblClienteNotaPF, Required = true, ServerProvider = Entidade("Cliente") }, "ClienteNota", lblClienteNota, cpoClienteNota);
            this.componCfopNota = Ligar(new TelosUserObject { PFControl = lblCfopNotaPF, Required = true, ServerProvider = Entidade("CFOp") }, "CfopNota", lblCfopNota, cpoCfopNota);
            this.componCfopNota.ValidatingHandler = new CancelEventHandler(this.cpoCfopNota_Validating);
            this.componMeioPagamentoNota = Ligar(new TelosUserObject { PFControl = lblMeioPagamentoNotaPF, ServerProvider = Entidade("MeioPagamento") }, "MeioPagamentoNota", lblMeioPagamentoNota, cpoMeioPagamentoNota);
            this.componAgenteComercialNota = Ligar(new TelosUserObject { PFControl = lblAgenteComercialNotaPF, ServerProvider = Entidade("AgenteComercial") }, "AgenteComercialNota", lblAgenteComercialNota, cpoAgenteComercialNota);
            this.componNaturezaFinanceira = Ligar(new TelosUserObject { PFControl = lblNaturezaFinanceiraPF, ServerProvider = Entidade("NaturezaFinanceira") }, "NaturezaFinanceira", lblNaturezaFinanceira, cpoNaturezaFinanceira);
            // Shipping state and place become required for a client that demands them.
            this.componEmbarqueUF = Ligar(new TelosText(), "EmbarqueUF", lblEmbarqueUF, cpoEmbarqueUF);
            this.componEmbarqueLocal = Ligar(new TelosText(), "EmbarqueLocal", lblEmbarqueLocal, cpoEmbarqueLocal);
            // The withheld-taxes total is computed from the Impostos grid each time it fills.
            this.componValorTotalImpostosRetidos = Ligar(new TelosNum { Enabled = false }, "ValorTotalImpostosRetidos", lblValorTotalImpostosRetidos, cpoValorTotalImpostosRetidos);
            this.componObservacoes = Ligar(new TelosText(), "Observacoes", lblObservacoes, cpoObservacoes);
            // Hidden flag that the invoice's accounting must be posted again, set by ctrlContabil.
            this.componAlteracaoAfetaContabilidade = new TelosBoolean { Name = "AlteracaoAfetaContabilidade", SourceName = "AlteracaoAfetaContabilidade", Container = this.componTelosFrm, Visible = false };

            // Grids: each row points at the invoice by the field of ExpandFiltersDef[0]. VerificarCFOpItens
            // lists the products' CFOPItem and DescricaoMaterial.
            this.componDgProdutos = Grade("Produtos", "NotaFiscalDoItem", "NFSItem", lblProdutos, dgProdutos);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("Material") }, componDgProdutos, "MaterialItem", "Material", 24);
            this.componDgProdutosDescricaoMaterial = Coluna(new TelosTextColumn(), componDgProdutos, "DescricaoMaterial", "Descrição", 30);
            this.componDgProdutosCFOPItem = Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("CFOp") }, componDgProdutos, "CFOPItem", "CFOP", 36);
            Coluna(new TelosNumColumn(), componDgProdutos, "ValorTotal", "Valor Total", 14);

            this.componDgServicos = Grade("Servicos", "NotaFiscalDoItemServico", "NFSItem", lblServicos, dgServicos);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("ServicoPadronizado") }, componDgServicos, "ServicoItem", "Serviço", 30);
            Coluna(new TelosNumColumn(), componDgServicos, "ValorTotal", "Valor Total", 14);

            // componDgImpostos: the withheld taxes; New and Expand first publish the suggested base
            // and the ids already listed, and each fill shows the total in its header field.
            this.componDgImpostos = Grade("Impostos", "ImpostoRetidoNFS", "NFSImposto", lblImpostos, dgImpostos);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("Imposto") }, componDgImpostos, "ImpostoNota", "Imposto", 30);
            Coluna(new TelosNumColumn(), componDgImpostos, "Valor", "Valor", 14);
            this.componDgImpostos.FillHandler = new TelosGridFillHandler(this.dgImpostos_Fill);
            this.componDgImpostos.NewHandler = new System.EventHandler(this.dgImpostos_New_Click);
            this.componDgImpostos.ExpandHandler = new System.EventHandler(this.dgImpostos_Expand_Click);

            this.componDgPreLancamentosContabeis = Grade("PreLancamentosContabeis", "PreLancamentoContabilNFS", "NFSPreLancamento", lblPreLancamentosContabeis, dgPreLancamentosContabeis);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("ContaContabil") }, componDgPreLancamentosContabeis, "ContaDebito", "Conta Débito", 36);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("ContaContabil") }, componDgPreLancamentosContabeis, "ContaCredito", "Conta Crédito", 36);
            Coluna(new TelosNumColumn(), componDgPreLancamentosContabeis, "Valor", "Valor", 14);

            // componDgApuracao: its fill is invoked by PreencherGridApuracao after the drafts are loaded.
            this.componDgApuracao = Grade("Apuracao", "ListaLancamentosNFSApuracao", "DocumentoApuracao", lblApuracao, dgApuracao);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("ContaDeApuracao") }, componDgApuracao, "ContaApuracao", "Conta de Apuração", 30);
            Coluna(new TelosUserObjectColumn { ServerProvider = Entidade("CentroResultado") }, componDgApuracao, "CentroApuracao", "Centro de Resultados", 24);
            Coluna(new TelosNumColumn(), componDgApuracao, "Valor", "Valor", 14);
            Coluna(new TelosTextColumn(), componDgApuracao, "Historico", "Histórico", 40);
            this.componDgApuracao.FillHandler = new TelosGridFillHandler(this.dgApuracao_Fill);

            // componTelosFrm
            this.componTelosFrm.Form = this;
            ((TelosDataForm)this.componTelosFrm).DescLineCompons[(object)0] = this.componNumero;
            ((TelosDataForm)this.componTelosFrm).PKCompons[(object)0] = this.componAutoId;
            ((TelosForm)this.componTelosFrm).SetComplInfo("1603", FORM_VERSION, "NotaFiscalSaida", "PelsaZa.SGE.Entidade.NotaFiscalSaida", false);
            this.componTelosFrm.SaveHandler = new System.EventHandler(this.btnTelosSave_Click);

            // Joins: the form's own reactions run after the field has validated.
            this.cpoTipoOperacaoNota.Validated += new System.EventHandler(this.cpoTipoOperacaoNota_Validated);
            this.cpoClienteNota.Validated += new System.EventHandler(this.cpoClienteNota_Validated);
        }

        #endregion
    }
}
