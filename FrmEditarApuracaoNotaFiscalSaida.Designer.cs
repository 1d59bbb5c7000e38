/*
 * Designer part of the outgoing invoice allocation form: declares the screen controls, the
 * compon* fields that ConfigureComponentHandler creates and binds, the form-level state read by
 * the allocation routines, and the public constructor. The constructor runs InitializeComponent
 * first, so every control already exists when ConfigureComponentHandler points the components
 * at them. InitializeComponent only builds and lays out the controls and the entry form
 * component; it creates no compon* atomics or grids and attaches no event handlers.
 */
namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
	partial class FrmEditarApuracaoNotaFiscalSaida
	{

		#region Fields

		/// <summary>
		/// Container of the designer components; released by Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Resources.ResourceManager resources;
		private Telos.Client.Component.Compounds.Forms.TelosAction telosAction;
		private const string FORM_VERSION = "1";
		private bool interfaceApuracaoAtiva;
		private System.DateTime dataBloqueioApuracao;

		// Telos components
		private Telos.Client.Component.Compounds.Forms.TelosEntryForm componTelosFrm;
		private Telos.Client.Component.Atomics.TelosAutoNum componAutoId;
		private Telos.Client.Component.Atomics.TelosNum componNumero;
		private Telos.Client.Component.Atomics.TelosUserObject componEmpresaNota;
		private Telos.Client.Component.Atomics.TelosAppObject componSerie;
		private Telos.Client.Component.Atomics.TelosUserObject componTipoOperacaoNota;
		private Telos.Client.Component.Atomics.TelosDate componDataEmissao;
		private Telos.Client.Component.Atomics.TelosDate componDataSaida;
		private Telos.Client.Component.Atomics.TelosUserObject componClienteNota;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalNota;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalICMS;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalIPI;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalISS;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalPIS;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalCOFINS;
		private Telos.Client.Component.Atomics.TelosAutoNumColumn componDgProdutosAutoID;
		private Telos.Client.Component.Atomics.TelosTextColumn componDgProdutosDescricaoMaterial;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgProdutosCFOPItem;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosQuantidade;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgProdutosUnidadeItem;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosValorUnitario;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosValorTotal;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosBaseCalculoICMS;
		private Telos.Client.Component.Atomics.TelosPercentColumn componDgProdutosAliquotaICMS;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosValorICMS;
		private Telos.Client.Component.Atomics.TelosPercentColumn componDgProdutosAliquotaIPI;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgProdutosValorIPI;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgProdutosNFSItem;
		private Telos.Client.Component.Compounds.TelosGrid componDgProdutos;
		private Telos.Client.Component.Atomics.TelosAutoNumColumn componDgServicosAutoID;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgServicosServicoItem;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgServicosQuantidade;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgServicosUnidadeItem;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgServicosValorUnitario;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgServicosValorTotal;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgServicosNFSItem;
		private Telos.Client.Component.Compounds.TelosGrid componDgServicos;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgApuracaoContaApuracao;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgApuracaoCentroApuracao;
		private Telos.Client.Component.Atomics.TelosUserObjectColumn componDgApuracaoDocumentoApuracao;
		private Telos.Client.Component.Atomics.TelosNumColumn componDgApuracaoValor;
		private Telos.Client.Component.Atomics.TelosTextColumn componDgApuracaoHistorico;
		private Telos.Client.Component.Atomics.TelosAutoNumColumn componDgApuracaoAutoId;
		private Telos.Client.Component.Compounds.TelosGrid componDgApuracao;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalProdutos;
		private Telos.Client.Component.Atomics.TelosNum componValorTotalServicos;
		private Telos.Client.Component.Atomics.TelosText componChaveAcessoNFe;
		private Telos.Client.Component.Atomics.TelosText componMotivoCancelamento;
		private Telos.Client.Component.Atomics.TelosUserObject componResponsavelCancelamento;
		private Telos.Client.Component.Atomics.TelosBoolean componAlteracaoAfetaContasReceber;
		private Telos.Client.Component.Atomics.TelosNum componBaseCalculoCOFINS;
		private Telos.Client.Component.Atomics.TelosNum componBaseCalculoPIS;
		private Telos.Client.Component.Atomics.TelosNum componBaseCalculoICMS;

		// Controls
		private System.Windows.Forms.TabControl cpoTabs;
		private System.Windows.Forms.TabPage cpoTabDadosGerais;
		private System.Windows.Forms.TabPage cpoTabApuracaoResultados;
		private System.Windows.Forms.TabPage cpoTabDadosOcultos;
		private System.Windows.Forms.Label lblNumero;
		private System.Windows.Forms.Label lblSerie;
		private System.Windows.Forms.Label lblTipoOperacaoNota;
		private System.Windows.Forms.Label lblTipoOperacaoNotaPF;
		private System.Windows.Forms.Label lblDataEmissao;
		private System.Windows.Forms.Label lblDataSaida;
		private System.Windows.Forms.Label lblClienteNota;
		private System.Windows.Forms.Label lblClienteNotaPF;
		private System.Windows.Forms.Label lblChaveAcessoNFe;
		private System.Windows.Forms.Label lblValorTotalNota;
		private System.Windows.Forms.Label lblBaseCalculoICMS;
		private System.Windows.Forms.Label lblValorTotalICMS;
		private System.Windows.Forms.Label lblValorTotalIPI;
		private System.Windows.Forms.Label lblValorTotalISS;
		private System.Windows.Forms.Label lblValorTotalPIS;
		private System.Windows.Forms.Label lblValorTotalCOFINS;
		private System.Windows.Forms.Label lblProdutos;
		private System.Windows.Forms.Label lblServicos;
		private System.Windows.Forms.Label lblApuracao;
		private System.Windows.Forms.TextBox cpoNumero;
		private System.Windows.Forms.TextBox cpoSerie;
		private System.Windows.Forms.TextBox cpoTipoOperacaoNota;
		private System.Windows.Forms.TextBox cpoDataEmissao;
		private System.Windows.Forms.TextBox cpoDataSaida;
		private System.Windows.Forms.TextBox cpoClienteNota;
		private System.Windows.Forms.TextBox cpoChaveAcessoNFe;
		private System.Windows.Forms.TextBox cpoValorTotalNota;
		private System.Windows.Forms.TextBox cpoBaseCalculoICMS;
		private System.Windows.Forms.TextBox cpoValorTotalICMS;
		private System.Windows.Forms.TextBox cpoValorTotalIPI;
		private System.Windows.Forms.TextBox cpoValorTotalISS;
		private System.Windows.Forms.TextBox cpoValorTotalPIS;
		private System.Windows.Forms.TextBox cpoValorTotalCOFINS;
		private System.Windows.Forms.CheckBox cpoAlteracaoAfetaContasReceber;
		private System.Windows.Forms.Button btnTipoOperacaoNota;
		private System.Windows.Forms.Button btnClienteNota;
		private System.Windows.Forms.Button btnGerarPLAR;
		private System.Windows.Forms.Button btnValorTotalDocumento;
		private System.Windows.Forms.Button btnValorTotalPendente;
		private System.Windows.Forms.Button btnValorTotalLancado;
		private System.Windows.Forms.ListView dgProdutos;
		private System.Windows.Forms.ListView dgServicos;
		private System.Windows.Forms.ListView dgApuracao;

		#endregion

		#region Constructors

		/// <summary>
		/// Builds the controls, then binds the Telos components to them.
		/// </summary>
		public FrmEditarApuracaoNotaFiscalSaida()
		{
			InitializeComponent();
			ConfigureComponentHandler();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.resources = new System.Resources.ResourceManager(typeof(FrmEditarApuracaoNotaFiscalSaida));
			this.componTelosFrm = new Telos.Client.Component.Compounds.Forms.TelosEntryForm();
			this.cpoTabs = new System.Windows.Forms.TabControl();
			this.cpoTabDadosGerais = new System.Windows.Forms.TabPage();
			this.cpoTabApuracaoResultados = new System.Windows.Forms.TabPage();
			this.cpoTabDadosOcultos = new System.Windows.Forms.TabPage();
			this.lblNumero = new System.Windows.Forms.Label();
			this.lblSerie = new System.Windows.Forms.Label();
			this.lblTipoOperacaoNota = new System.Windows.Forms.Label();
			this.lblTipoOperacaoNotaPF = new System.Windows.Forms.Label();
			this.lblDataEmissao = new System.Windows.Forms.Label();
			this.lblDataSaida = new System.Windows.Forms.Label();
			this.lblClienteNota = new System.Windows.Forms.Label();
			this.lblClienteNotaPF = new System.Windows.Forms.Label();
			this.lblChaveAcessoNFe = new System.Windows.Forms.Label();
			this.lblValorTotalNota = new System.Windows.Forms.Label();
			this.lblBaseCalculoICMS = new System.Windows.Forms.Label();
			this.lblValorTotalICMS = new System.Windows.Forms.Label();
			this.lblValorTotalIPI = new System.Windows.Forms.Label();
			this.lblValorTotalISS = new System.Windows.Forms.Label();
			this.lblValorTotalPIS = new System.Windows.Forms.Label();
			this.lblValorTotalCOFINS = new System.Windows.Forms.Label();
			this.lblProdutos = new System.Windows.Forms.Label();
			this.lblServicos = new System.Windows.Forms.Label();
			this.lblApuracao = new System.Windows.Forms.Label();
			this.cpoNumero = new System.Windows.Forms.TextBox();
			this.cpoSerie = new System.Windows.Forms.TextBox();
			this.cpoTipoOperacaoNota = new System.Windows.Forms.TextBox();
			this.cpoDataEmissao = new System.Windows.Forms.TextBox();
			this.cpoDataSaida = new System.Windows.Forms.TextBox();
			this.cpoClienteNota = new System.Windows.Forms.TextBox();
			this.cpoChaveAcessoNFe = new System.Windows.Forms.TextBox();
			this.cpoValorTotalNota = new System.Windows.Forms.TextBox();
			this.cpoBaseCalculoICMS = new System.Windows.Forms.TextBox();
			this.cpoValorTotalICMS = new System.Windows.Forms.TextBox();
			this.cpoValorTotalIPI = new System.Windows.Forms.TextBox();
			this.cpoValorTotalISS = new System.Windows.Forms.TextBox();
			this.cpoValorTotalPIS = new System.Windows.Forms.TextBox();
			this.cpoValorTotalCOFINS = new System.Windows.Forms.TextBox();
			this.cpoAlteracaoAfetaContasReceber = new System.Windows.Forms.CheckBox();
			this.btnTipoOperacaoNota = new System.Windows.Forms.Button();
			this.btnClienteNota = new System.Windows.Forms.Button();
			this.btnGerarPLAR = new System.Windows.Forms.Button();
			this.btnValorTotalDocumento = new System.Windows.Forms.Button();
			this.btnValorTotalPendente = new System.Windows.Forms.Button();
			this.btnValorTotalLancado = new System.Windows.Forms.Button();
			this.dgProdutos = new System.Windows.Forms.ListView();
			this.dgServicos = new System.Windows.Forms.ListView();
			this.dgApuracao = new System.Windows.Forms.ListView();
			this.cpoTabs.SuspendLayout();
			this.cpoTabDadosGerais.SuspendLayout();
			this.cpoTabApuracaoResultados.SuspendLayout();
			this.cpoTabDadosOcultos.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpoTabs
			// 
			this.cpoTabs.Controls.Add(this.cpoTabDadosGerais);
			this.cpoTabs.Controls.Add(this.cpoTabApuracaoResultados);
			this.cpoTabs.Controls.Add(this.cpoTabDadosOcultos);
			this.cpoTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cpoTabs.Location = new System.Drawing.Point(0, 0);
			this.cpoTabs.Name = "cpoTabs";
			this.cpoTabs.SelectedIndex = 0;
			this.cpoTabs.Size = new System.Drawing.Size(900, 640);
			this.cpoTabs.TabIndex = 0;
			// 
			// cpoTabDadosGerais
			// 
			this.cpoTabDadosGerais.Controls.Add(this.dgServicos);
			this.cpoTabDadosGerais.Controls.Add(this.lblServicos);
			this.cpoTabDadosGerais.Controls.Add(this.dgProdutos);
			this.cpoTabDadosGerais.Controls.Add(this.lblProdutos);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalCOFINS);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalCOFINS);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalPIS);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalPIS);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalISS);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalISS);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalIPI);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalIPI);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalICMS);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalICMS);
			this.cpoTabDadosGerais.Controls.Add(this.cpoBaseCalculoICMS);
			this.cpoTabDadosGerais.Controls.Add(this.lblBaseCalculoICMS);
			this.cpoTabDadosGerais.Controls.Add(this.cpoValorTotalNota);
			this.cpoTabDadosGerais.Controls.Add(this.lblValorTotalNota);
			this.cpoTabDadosGerais.Controls.Add(this.cpoChaveAcessoNFe);
			this.cpoTabDadosGerais.Controls.Add(this.lblChaveAcessoNFe);
			this.cpoTabDadosGerais.Controls.Add(this.lblClienteNotaPF);
			this.cpoTabDadosGerais.Controls.Add(this.btnClienteNota);
			this.cpoTabDadosGerais.Controls.Add(this.cpoClienteNota);
			this.cpoTabDadosGerais.Controls.Add(this.lblClienteNota);
			this.cpoTabDadosGerais.Controls.Add(this.cpoDataSaida);
			this.cpoTabDadosGerais.Controls.Add(this.lblDataSaida);
			this.cpoTabDadosGerais.Controls.Add(this.cpoDataEmissao);
			this.cpoTabDadosGerais.Controls.Add(this.lblDataEmissao);
			this.cpoTabDadosGerais.Controls.Add(this.lblTipoOperacaoNotaPF);
			this.cpoTabDadosGerais.Controls.Add(this.btnTipoOperacaoNota);
			this.cpoTabDadosGerais.Controls.Add(this.cpoTipoOperacaoNota);
			this.cpoTabDadosGerais.Controls.Add(this.lblTipoOperacaoNota);
			this.cpoTabDadosGerais.Controls.Add(this.cpoSerie);
			this.cpoTabDadosGerais.Controls.Add(this.lblSerie);
			this.cpoTabDadosGerais.Controls.Add(this.cpoNumero);
			this.cpoTabDadosGerais.Controls.Add(this.lblNumero);
			this.cpoTabDadosGerais.Location = new System.Drawing.Point(4, 22);
			this.cpoTabDadosGerais.Name = "cpoTabDadosGerais";
			this.cpoTabDadosGerais.Padding = new System.Windows.Forms.Padding(3);
			this.cpoTabDadosGerais.Size = new System.Drawing.Size(892, 614);
			this.cpoTabDadosGerais.TabIndex = 0;
			this.cpoTabDadosGerais.Text = "Dados Gerais";
			this.cpoTabDadosGerais.UseVisualStyleBackColor = true;
			// 
			// cpoTabApuracaoResultados
			// 
			this.cpoTabApuracaoResultados.Controls.Add(this.btnValorTotalLancado);
			this.cpoTabApuracaoResultados.Controls.Add(this.btnValorTotalPendente);
			this.cpoTabApuracaoResultados.Controls.Add(this.btnValorTotalDocumento);
			this.cpoTabApuracaoResultados.Controls.Add(this.btnGerarPLAR);
			this.cpoTabApuracaoResultados.Controls.Add(this.dgApuracao);
			this.cpoTabApuracaoResultados.Controls.Add(this.lblApuracao);
			this.cpoTabApuracaoResultados.Location = new System.Drawing.Point(4, 22);
			this.cpoTabApuracaoResultados.Name = "cpoTabApuracaoResultados";
			this.cpoTabApuracaoResultados.Padding = new System.Windows.Forms.Padding(3);
			this.cpoTabApuracaoResultados.Size = new System.Drawing.Size(892, 614);
			this.cpoTabApuracaoResultados.TabIndex = 1;
			this.cpoTabApuracaoResultados.Text = "Apuração de Resultados";
			this.cpoTabApuracaoResultados.UseVisualStyleBackColor = true;
			// 
			// cpoTabDadosOcultos
			// 
			this.cpoTabDadosOcultos.Controls.Add(this.cpoAlteracaoAfetaContasReceber);
			this.cpoTabDadosOcultos.Location = new System.Drawing.Point(4, 22);
			this.cpoTabDadosOcultos.Name = "cpoTabDadosOcultos";
			this.cpoTabDadosOcultos.Padding = new System.Windows.Forms.Padding(3);
			this.cpoTabDadosOcultos.Size = new System.Drawing.Size(892, 614);
			this.cpoTabDadosOcultos.TabIndex = 2;
			this.cpoTabDadosOcultos.Text = "Dados Ocultos";
			this.cpoTabDadosOcultos.UseVisualStyleBackColor = true;
			// 
			// lblNumero
			// 
			this.lblNumero.Location = new System.Drawing.Point(8, 8);
			this.lblNumero.Name = "lblNumero";
			this.lblNumero.Size = new System.Drawing.Size(90, 16);
			this.lblNumero.TabIndex = 0;
			this.lblNumero.Text = "Número";
			// 
			// cpoNumero
			// 
			this.cpoNumero.Location = new System.Drawing.Point(8, 24);
			this.cpoNumero.Name = "cpoNumero";
			this.cpoNumero.Size = new System.Drawing.Size(90, 20);
			this.cpoNumero.TabIndex = 1;
			this.cpoNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSerie
			// 
			this.lblSerie.Location = new System.Drawing.Point(106, 8);
			this.lblSerie.Name = "lblSerie";
			this.lblSerie.Size = new System.Drawing.Size(60, 16);
			this.lblSerie.TabIndex = 2;
			this.lblSerie.Text = "Série";
			// 
			// cpoSerie
			// 
			this.cpoSerie.Location = new System.Drawing.Point(106, 24);
			this.cpoSerie.Name = "cpoSerie";
			this.cpoSerie.Size = new System.Drawing.Size(60, 20);
			this.cpoSerie.TabIndex = 3;
			// 
			// lblTipoOperacaoNota
			// 
			this.lblTipoOperacaoNota.Location = new System.Drawing.Point(174, 8);
			this.lblTipoOperacaoNota.Name = "lblTipoOperacaoNota";
			this.lblTipoOperacaoNota.Size = new System.Drawing.Size(330, 16);
			this.lblTipoOperacaoNota.TabIndex = 4;
			this.lblTipoOperacaoNota.Text = "Tipo de Operação";
			// 
			// cpoTipoOperacaoNota
			// 
			this.cpoTipoOperacaoNota.Location = new System.Drawing.Point(174, 24);
			this.cpoTipoOperacaoNota.Name = "cpoTipoOperacaoNota";
			this.cpoTipoOperacaoNota.Size = new System.Drawing.Size(80, 20);
			this.cpoTipoOperacaoNota.TabIndex = 5;
			// 
			// btnTipoOperacaoNota
			// 
			this.btnTipoOperacaoNota.Location = new System.Drawing.Point(256, 23);
			this.btnTipoOperacaoNota.Name = "btnTipoOperacaoNota";
			this.btnTipoOperacaoNota.Size = new System.Drawing.Size(24, 22);
			this.btnTipoOperacaoNota.TabIndex = 6;
			this.btnTipoOperacaoNota.TabStop = false;
			this.btnTipoOperacaoNota.Text = "...";
			this.btnTipoOperacaoNota.UseVisualStyleBackColor = true;
			// 
			// lblTipoOperacaoNotaPF
			// 
			this.lblTipoOperacaoNotaPF.AutoEllipsis = true;
			this.lblTipoOperacaoNotaPF.Location = new System.Drawing.Point(284, 27);
			this.lblTipoOperacaoNotaPF.Name = "lblTipoOperacaoNotaPF";
			this.lblTipoOperacaoNotaPF.Size = new System.Drawing.Size(220, 16);
			this.lblTipoOperacaoNotaPF.TabIndex = 7;
			this.lblTipoOperacaoNotaPF.Text = "";
			// 
			// lblDataEmissao
			// 
			this.lblDataEmissao.Location = new System.Drawing.Point(540, 8);
			this.lblDataEmissao.Name = "lblDataEmissao";
			this.lblDataEmissao.Size = new System.Drawing.Size(100, 16);
			this.lblDataEmissao.TabIndex = 8;
			this.lblDataEmissao.Text = "Data de Emissão";
			// 
			// cpoDataEmissao
			// 
			this.cpoDataEmissao.Location = new System.Drawing.Point(540, 24);
			this.cpoDataEmissao.Name = "cpoDataEmissao";
			this.cpoDataEmissao.Size = new System.Drawing.Size(100, 20);
			this.cpoDataEmissao.TabIndex = 9;
			// 
			// lblDataSaida
			// 
			this.lblDataSaida.Location = new System.Drawing.Point(648, 8);
			this.lblDataSaida.Name = "lblDataSaida";
			this.lblDataSaida.Size = new System.Drawing.Size(100, 16);
			this.lblDataSaida.TabIndex = 10;
			this.lblDataSaida.Text = "Data de Saída";
			// 
			// cpoDataSaida
			// 
			this.cpoDataSaida.Location = new System.Drawing.Point(648, 24);
			this.cpoDataSaida.Name = "cpoDataSaida";
			this.cpoDataSaida.Size = new System.Drawing.Size(100, 20);
			this.cpoDataSaida.TabIndex = 11;
			// 
			// lblClienteNota
			// 
			this.lblClienteNota.Location = new System.Drawing.Point(8, 52);
			this.lblClienteNota.Name = "lblClienteNota";
			this.lblClienteNota.Size = new System.Drawing.Size(490, 16);
			this.lblClienteNota.TabIndex = 12;
			this.lblClienteNota.Text = "Cliente";
			// 
			// cpoClienteNota
			// 
			this.cpoClienteNota.Location = new System.Drawing.Point(8, 68);
			this.cpoClienteNota.Name = "cpoClienteNota";
			this.cpoClienteNota.Size = new System.Drawing.Size(90, 20);
			this.cpoClienteNota.TabIndex = 13;
			// 
			// btnClienteNota
			// 
			this.btnClienteNota.Location = new System.Drawing.Point(100, 67);
			this.btnClienteNota.Name = "btnClienteNota";
			this.btnClienteNota.Size = new System.Drawing.Size(24, 22);
			this.btnClienteNota.TabIndex = 14;
			this.btnClienteNota.TabStop = false;
			this.btnClienteNota.Text = "...";
			this.btnClienteNota.UseVisualStyleBackColor = true;
			// 
			// lblClienteNotaPF
			// 
			this.lblClienteNotaPF.AutoEllipsis = true;
			this.lblClienteNotaPF.Location = new System.Drawing.Point(128, 71);
			this.lblClienteNotaPF.Name = "lblClienteNotaPF";
			this.lblClienteNotaPF.Size = new System.Drawing.Size(370, 16);
			this.lblClienteNotaPF.TabIndex = 15;
			this.lblClienteNotaPF.Text = "";
			// 
			// lblChaveAcessoNFe
			// 
			this.lblChaveAcessoNFe.Location = new System.Drawing.Point(540, 52);
			this.lblChaveAcessoNFe.Name = "lblChaveAcessoNFe";
			this.lblChaveAcessoNFe.Size = new System.Drawing.Size(330, 16);
			this.lblChaveAcessoNFe.TabIndex = 16;
			this.lblChaveAcessoNFe.Text = "Chave de Acesso NF-e";
			// 
			// cpoChaveAcessoNFe
			// 
			this.cpoChaveAcessoNFe.Location = new System.Drawing.Point(540, 68);
			this.cpoChaveAcessoNFe.MaxLength = 47;
			this.cpoChaveAcessoNFe.Name = "cpoChaveAcessoNFe";
			this.cpoChaveAcessoNFe.Size = new System.Drawing.Size(330, 20);
			this.cpoChaveAcessoNFe.TabIndex = 17;
			// 
			// lblValorTotalNota
			// 
			this.lblValorTotalNota.Location = new System.Drawing.Point(8, 96);
			this.lblValorTotalNota.Name = "lblValorTotalNota";
			this.lblValorTotalNota.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalNota.TabIndex = 18;
			this.lblValorTotalNota.Text = "Valor Total";
			// 
			// cpoValorTotalNota
			// 
			this.cpoValorTotalNota.Location = new System.Drawing.Point(8, 112);
			this.cpoValorTotalNota.Name = "cpoValorTotalNota";
			this.cpoValorTotalNota.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalNota.TabIndex = 19;
			this.cpoValorTotalNota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblBaseCalculoICMS
			// 
			this.lblBaseCalculoICMS.Location = new System.Drawing.Point(132, 96);
			this.lblBaseCalculoICMS.Name = "lblBaseCalculoICMS";
			this.lblBaseCalculoICMS.Size = new System.Drawing.Size(116, 16);
			this.lblBaseCalculoICMS.TabIndex = 20;
			this.lblBaseCalculoICMS.Text = "Base de Cálculo ICMS";
			// 
			// cpoBaseCalculoICMS
			// 
			this.cpoBaseCalculoICMS.Location = new System.Drawing.Point(132, 112);
			this.cpoBaseCalculoICMS.Name = "cpoBaseCalculoICMS";
			this.cpoBaseCalculoICMS.Size = new System.Drawing.Size(116, 20);
			this.cpoBaseCalculoICMS.TabIndex = 21;
			this.cpoBaseCalculoICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblValorTotalICMS
			// 
			this.lblValorTotalICMS.Location = new System.Drawing.Point(256, 96);
			this.lblValorTotalICMS.Name = "lblValorTotalICMS";
			this.lblValorTotalICMS.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalICMS.TabIndex = 22;
			this.lblValorTotalICMS.Text = "Valor ICMS";
			// 
			// cpoValorTotalICMS
			// 
			this.cpoValorTotalICMS.Location = new System.Drawing.Point(256, 112);
			this.cpoValorTotalICMS.Name = "cpoValorTotalICMS";
			this.cpoValorTotalICMS.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalICMS.TabIndex = 23;
			this.cpoValorTotalICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblValorTotalIPI
			// 
			this.lblValorTotalIPI.Location = new System.Drawing.Point(380, 96);
			this.lblValorTotalIPI.Name = "lblValorTotalIPI";
			this.lblValorTotalIPI.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalIPI.TabIndex = 24;
			this.lblValorTotalIPI.Text = "Valor IPI";
			// 
			// cpoValorTotalIPI
			// 
			this.cpoValorTotalIPI.Location = new System.Drawing.Point(380, 112);
			this.cpoValorTotalIPI.Name = "cpoValorTotalIPI";
			this.cpoValorTotalIPI.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalIPI.TabIndex = 25;
			this.cpoValorTotalIPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblValorTotalISS
			// 
			this.lblValorTotalISS.Location = new System.Drawing.Point(504, 96);
			this.lblValorTotalISS.Name = "lblValorTotalISS";
			this.lblValorTotalISS.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalISS.TabIndex = 26;
			this.lblValorTotalISS.Text = "Valor ISS";
			// 
			// cpoValorTotalISS
			// 
			this.cpoValorTotalISS.Location = new System.Drawing.Point(504, 112);
			this.cpoValorTotalISS.Name = "cpoValorTotalISS";
			this.cpoValorTotalISS.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalISS.TabIndex = 27;
			this.cpoValorTotalISS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblValorTotalPIS
			// 
			this.lblValorTotalPIS.Location = new System.Drawing.Point(628, 96);
			this.lblValorTotalPIS.Name = "lblValorTotalPIS";
			this.lblValorTotalPIS.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalPIS.TabIndex = 28;
			this.lblValorTotalPIS.Text = "Valor PIS";
			// 
			// cpoValorTotalPIS
			// 
			this.cpoValorTotalPIS.Location = new System.Drawing.Point(628, 112);
			this.cpoValorTotalPIS.Name = "cpoValorTotalPIS";
			this.cpoValorTotalPIS.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalPIS.TabIndex = 29;
			this.cpoValorTotalPIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblValorTotalCOFINS
			// 
			this.lblValorTotalCOFINS.Location = new System.Drawing.Point(752, 96);
			this.lblValorTotalCOFINS.Name = "lblValorTotalCOFINS";
			this.lblValorTotalCOFINS.Size = new System.Drawing.Size(116, 16);
			this.lblValorTotalCOFINS.TabIndex = 30;
			this.lblValorTotalCOFINS.Text = "Valor COFINS";
			// 
			// cpoValorTotalCOFINS
			// 
			this.cpoValorTotalCOFINS.Location = new System.Drawing.Point(752, 112);
			this.cpoValorTotalCOFINS.Name = "cpoValorTotalCOFINS";
			this.cpoValorTotalCOFINS.Size = new System.Drawing.Size(116, 20);
			this.cpoValorTotalCOFINS.TabIndex = 31;
			this.cpoValorTotalCOFINS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblProdutos
			// 
			this.lblProdutos.Location = new System.Drawing.Point(8, 144);
			this.lblProdutos.Name = "lblProdutos";
			this.lblProdutos.Size = new System.Drawing.Size(200, 16);
			this.lblProdutos.TabIndex = 32;
			this.lblProdutos.Text = "Produtos";
			// 
			// dgProdutos
			// 
			this.dgProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgProdutos.FullRowSelect = true;
			this.dgProdutos.GridLines = true;
			this.dgProdutos.HideSelection = false;
			this.dgProdutos.Location = new System.Drawing.Point(8, 162);
			this.dgProdutos.MultiSelect = false;
			this.dgProdutos.Name = "dgProdutos";
			this.dgProdutos.Size = new System.Drawing.Size(868, 210);
			this.dgProdutos.TabIndex = 33;
			this.dgProdutos.UseCompatibleStateImageBehavior = false;
			this.dgProdutos.View = System.Windows.Forms.View.Details;
			// 
			// lblServicos
			// 
			this.lblServicos.Location = new System.Drawing.Point(8, 382);
			this.lblServicos.Name = "lblServicos";
			this.lblServicos.Size = new System.Drawing.Size(200, 16);
			this.lblServicos.TabIndex = 34;
			this.lblServicos.Text = "Serviços";
			// 
			// dgServicos
			// 
			this.dgServicos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgServicos.FullRowSelect = true;
			this.dgServicos.GridLines = true;
			this.dgServicos.HideSelection = false;
			this.dgServicos.Location = new System.Drawing.Point(8, 400);
			this.dgServicos.MultiSelect = false;
			this.dgServicos.Name = "dgServicos";
			this.dgServicos.Size = new System.Drawing.Size(868, 182);
			this.dgServicos.TabIndex = 35;
			this.dgServicos.UseCompatibleStateImageBehavior = false;
			this.dgServicos.View = System.Windows.Forms.View.Details;
			// 
			// lblApuracao
			// 
			this.lblApuracao.Location = new System.Drawing.Point(8, 8);
			this.lblApuracao.Name = "lblApuracao";
			this.lblApuracao.Size = new System.Drawing.Size(300, 16);
			this.lblApuracao.TabIndex = 0;
			this.lblApuracao.Text = "Apuração de Resultados";
			// 
			// dgApuracao
			// 
			this.dgApuracao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgApuracao.FullRowSelect = true;
			this.dgApuracao.GridLines = true;
			this.dgApuracao.HideSelection = false;
			this.dgApuracao.Location = new System.Drawing.Point(8, 26);
			this.dgApuracao.MultiSelect = false;
			this.dgApuracao.Name = "dgApuracao";
			this.dgApuracao.Size = new System.Drawing.Size(868, 520);
			this.dgApuracao.TabIndex = 1;
			this.dgApuracao.UseCompatibleStateImageBehavior = false;
			this.dgApuracao.View = System.Windows.Forms.View.Details;
			// 
			// btnGerarPLAR
			// 
			this.btnGerarPLAR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnGerarPLAR.Location = new System.Drawing.Point(8, 556);
			this.btnGerarPLAR.Name = "btnGerarPLAR";
			this.btnGerarPLAR.Size = new System.Drawing.Size(90, 24);
			this.btnGerarPLAR.TabIndex = 2;
			this.btnGerarPLAR.Text = "Gerar";
			this.btnGerarPLAR.UseVisualStyleBackColor = true;
			// 
			// btnValorTotalDocumento
			// 
			this.btnValorTotalDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValorTotalDocumento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnValorTotalDocumento.Location = new System.Drawing.Point(320, 556);
			this.btnValorTotalDocumento.Name = "btnValorTotalDocumento";
			this.btnValorTotalDocumento.Size = new System.Drawing.Size(180, 24);
			this.btnValorTotalDocumento.TabIndex = 3;
			this.btnValorTotalDocumento.TabStop = false;
			this.btnValorTotalDocumento.Text = "";
			this.btnValorTotalDocumento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValorTotalDocumento.UseVisualStyleBackColor = true;
			// 
			// btnValorTotalPendente
			// 
			this.btnValorTotalPendente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValorTotalPendente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnValorTotalPendente.Location = new System.Drawing.Point(508, 556);
			this.btnValorTotalPendente.Name = "btnValorTotalPendente";
			this.btnValorTotalPendente.Size = new System.Drawing.Size(180, 24);
			this.btnValorTotalPendente.TabIndex = 4;
			this.btnValorTotalPendente.TabStop = false;
			this.btnValorTotalPendente.Text = "";
			this.btnValorTotalPendente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValorTotalPendente.UseVisualStyleBackColor = true;
			// 
			// btnValorTotalLancado
			// 
			this.btnValorTotalLancado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValorTotalLancado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnValorTotalLancado.Location = new System.Drawing.Point(696, 556);
			this.btnValorTotalLancado.Name = "btnValorTotalLancado";
			this.btnValorTotalLancado.Size = new System.Drawing.Size(180, 24);
			this.btnValorTotalLancado.TabIndex = 5;
			this.btnValorTotalLancado.TabStop = false;
			this.btnValorTotalLancado.Text = "";
			this.btnValorTotalLancado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValorTotalLancado.UseVisualStyleBackColor = true;
			// 
			// cpoAlteracaoAfetaContasReceber
			// 
			this.cpoAlteracaoAfetaContasReceber.Location = new System.Drawing.Point(8, 8);
			this.cpoAlteracaoAfetaContasReceber.Name = "cpoAlteracaoAfetaContasReceber";
			this.cpoAlteracaoAfetaContasReceber.Size = new System.Drawing.Size(260, 20);
			this.cpoAlteracaoAfetaContasReceber.TabIndex = 0;
			this.cpoAlteracaoAfetaContasReceber.Text = "Alteração afeta contas a receber";
			this.cpoAlteracaoAfetaContasReceber.UseVisualStyleBackColor = true;
			// 
			// FrmEditarApuracaoNotaFiscalSaida
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.Add(this.cpoTabs);
			this.Name = "FrmEditarApuracaoNotaFiscalSaida";
			this.Text = "Apuração de Resultados da Nota Fiscal de Saída";
			this.cpoTabs.ResumeLayout(false);
			this.cpoTabDadosGerais.ResumeLayout(false);
			this.cpoTabDadosGerais.PerformLayout();
			this.cpoTabApuracaoResultados.ResumeLayout(false);
			this.cpoTabApuracaoResultados.PerformLayout();
			this.cpoTabDadosOcultos.ResumeLayout(false);
			this.cpoTabDadosOcultos.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
