/*
 * Configures the Telos component layer of a data-entry form over the NotaFiscalSaida entity. It
 * creates one component per header field and per grid column. It then binds each component to its
 * Windows Forms label and edit control, its validation, focus and value handlers, and the client
 * and server providers that type its data. Columns belong to one of three edit grids (Produtos,
 * Servicos, Apuracao) through their Container, and the grids and header fields belong to
 * componTelosFrm. The closing block gives componTelosFrm this form, its description-line and key
 * components, its command handlers and eleven actions that open other forms or reports.
 */
namespace PelsaZa.SGE.NotasFiscais.Fronteira
{ 
  using System;
  using System.Windows.Forms;
  using Telos.Client.Component;
  using Telos.Client.Component.Atomics;
  using Telos.Client.Component.Compounds;
  using Telos.Client.Component.Compounds.Forms;
  using Telos.Client.Presentation.Forms;
  using Telos.Framework;
  using Telos.Reflection;
  
  public partial class FrmEditarApuracaoNotaFiscalSaida : FrmTelosDataEntry
  {

#region <designer>
    
    /// <summary>
    /// Apart from one Click subscription made with +=, every step is a plain assignment. A second
    /// call would therefore replace settings but attach that handler again, so the method should
    /// run once per form instance. It reads componTelosFrm, the lbl, cpo, btn and dg controls,
    /// resources and telosAction without creating any of them, so all of these must already be
    /// assigned when it runs.
    /// </summary>
    private void ConfigureComponentHandler()
    {
      // All components are created before any is configured because the configuration blocks refer
      // to one another. The Produtos columns are given componDgProdutos as their Container before
      // that grid's own block runs. If the grid were only created in its own block, those columns
      // would receive null.
      this.componAutoId = new Telos.Client.Component.Atomics.TelosAutoNum();
      this.componNumero = new Telos.Client.Component.Atomics.TelosNum();
      this.componEmpresaNota = new Telos.Client.Component.Atomics.TelosUserObject();
      this.componSerie = new Telos.Client.Component.Atomics.TelosAppObject();
      this.componTipoOperacaoNota = new Telos.Client.Component.Atomics.TelosUserObject();
      // The concrete type chosen here fixes the kind of value each field carries: TelosNum for
      // amounts, TelosDate for dates, TelosUserObject and TelosAppObject for references to other
      // records, TelosText and TelosBoolean for the rest.
      this.componDataEmissao = new Telos.Client.Component.Atomics.TelosDate();
      this.componDataSaida = new Telos.Client.Component.Atomics.TelosDate();
      this.componClienteNota = new Telos.Client.Component.Atomics.TelosUserObject();
      this.componValorTotalNota = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalICMS = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalIPI = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalISS = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalPIS = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalCOFINS = new Telos.Client.Component.Atomics.TelosNum();
      // Grid cells use the Column variants of the atomic types. Each one is later attached to its
      // grid through Container, not to componTelosFrm.
      this.componDgProdutosAutoID = new Telos.Client.Component.Atomics.TelosAutoNumColumn();
      this.componDgProdutosDescricaoMaterial = new Telos.Client.Component.Atomics.TelosTextColumn();
      this.componDgProdutosCFOPItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgProdutosQuantidade = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosUnidadeItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgProdutosValorUnitario = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosValorTotal = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosBaseCalculoICMS = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosAliquotaICMS = new Telos.Client.Component.Atomics.TelosPercentColumn();
      this.componDgProdutosValorICMS = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosAliquotaIPI = new Telos.Client.Component.Atomics.TelosPercentColumn();
      this.componDgProdutosValorIPI = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgProdutosNFSItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      // A grid can be created after its columns because only object references are stored at this
      // stage, and nothing reads them until configuration begins.
      this.componDgProdutos = new Telos.Client.Component.Compounds.TelosGrid();
      this.componDgServicosAutoID = new Telos.Client.Component.Atomics.TelosAutoNumColumn();
      this.componDgServicosServicoItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgServicosQuantidade = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgServicosUnidadeItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgServicosValorUnitario = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgServicosValorTotal = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgServicosNFSItem = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgServicos = new Telos.Client.Component.Compounds.TelosGrid();
      this.componDgApuracaoContaApuracao = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgApuracaoCentroApuracao = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgApuracaoDocumentoApuracao = new Telos.Client.Component.Atomics.TelosUserObjectColumn();
      this.componDgApuracaoValor = new Telos.Client.Component.Atomics.TelosNumColumn();
      this.componDgApuracaoHistorico = new Telos.Client.Component.Atomics.TelosTextColumn();
      this.componDgApuracaoAutoId = new Telos.Client.Component.Atomics.TelosAutoNumColumn();
      this.componDgApuracao = new Telos.Client.Component.Compounds.TelosGrid();
      this.componValorTotalProdutos = new Telos.Client.Component.Atomics.TelosNum();
      this.componValorTotalServicos = new Telos.Client.Component.Atomics.TelosNum();
      this.componChaveAcessoNFe = new Telos.Client.Component.Atomics.TelosText();
      this.componMotivoCancelamento = new Telos.Client.Component.Atomics.TelosText();
      this.componResponsavelCancelamento = new Telos.Client.Component.Atomics.TelosUserObject();
      this.componAlteracaoAfetaContasReceber = new Telos.Client.Component.Atomics.TelosBoolean();
      this.componBaseCalculoCOFINS = new Telos.Client.Component.Atomics.TelosNum();
      this.componBaseCalculoPIS = new Telos.Client.Component.Atomics.TelosNum();
      // BaseCalculoICMS is created here as a header field and also exists as a Produtos column
      // with the same Name. The two are kept apart only by their Container.
      this.componBaseCalculoICMS = new Telos.Client.Component.Atomics.TelosNum();

			// componAutoId
			this.componAutoId.Name = "AutoId";
			// Name and SourceName are the same for every field and column in this method. They
			// differ only on the three grids, whose SourceName names the collection the rows are
			// read from.
			this.componAutoId.SourceName = "AutoId";
			// Header fields hang off componTelosFrm. Grid columns name their grid here instead.
			this.componAutoId.Container = this.componTelosFrm;
			this.componAutoId.Required = true;
			// AutoId is required, hidden and has no edit control. The closing block registers it
			// as key 0 of PKCompons, so it identifies the record rather than being entered by the
			// user.
			this.componAutoId.Visible = false;

			// componNumero
			this.componNumero.Name = "Numero";
			this.componNumero.SourceName = "Numero";
			this.componNumero.Container = this.componTelosFrm;
			// LabelControl and EKControl bind the component to a label and an edit control on the
			// form. Fields set up without them (AutoId, EmpresaNota, the hidden totals and
			// cancellation data) exist only as data.
			this.componNumero.LabelControl = lblNumero;
			this.componNumero.EKControl = cpoNumero;
			// Validating and GotFocus are wired to cpo<Name>_ methods of this class. Each visible
			// header field has its own pair, so a renamed control needs both its handlers renamed
			// with it.
			this.componNumero.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoNumero_Validating);
			this.componNumero.GotFocusHandler = new System.EventHandler(this.cpoNumero_GotFocus);
			this.componNumero.Required = false;
			// Numero is neither required nor enabled, yet the closing block puts it at key 0 of
			// the description line. It therefore labels the record without being editable here.
			this.componNumero.Enabled = false;
			// In each TelosProviderInfo, the third argument is a namespace and the fourth a class
			// or primitive name. The fifth is a format string that this method passes on unchanged
			// and never parses.
			this.componNumero.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNatural", "v,9", "");

			// componEmpresaNota
			this.componEmpresaNota.Name = "EmpresaNota";
			this.componEmpresaNota.SourceName = "EmpresaNota";
			this.componEmpresaNota.Container = this.componTelosFrm;
			// EmpresaNota is hidden but required and sits at key 1 of the description line. A
			// record therefore needs this value even though the form shows no control for it.
			this.componEmpresaNota.Required = true;
			this.componEmpresaNota.Visible = false;
			// Server providers name "e-SGE" as source, the PelsaZa.SGE.Entidade namespace and an
			// entity class. Here the value resolves to Empresa.
			this.componEmpresaNota.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "Empresa", "", "");

			// componSerie
			this.componSerie.Name = "Serie";
			// Serie is the only TelosAppObject in the form; the other reference fields are
			// TelosUserObject.
			this.componSerie.SourceName = "Serie";
			this.componSerie.Container = this.componTelosFrm;
			this.componSerie.LabelControl = lblSerie;
			this.componSerie.EKControl = cpoSerie;
			this.componSerie.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoSerie_Validating);
			this.componSerie.GotFocusHandler = new System.EventHandler(this.cpoSerie_GotFocus);
			this.componSerie.Required = true;
			this.componSerie.Enabled = false;
			// Serie fills ClientProviders slots 0, 1 and 2 in order, all with the TelosWord
			// primitive but with different format strings. An added definition would take slot 3.
			this.componSerie.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,10", "");
			this.componSerie.ClientProviders[1] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,3", "");
			this.componSerie.ClientProviders[2] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "f,1", "");
			// ServerProvider names the entity class the value resolves to. Its string must match
			// an existing entity type in PelsaZa.SGE.Entidade.
			this.componSerie.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "SerieNotaFiscal", "", "");

			// componTipoOperacaoNota
			this.componTipoOperacaoNota.Name = "TipoOperacaoNota";
			this.componTipoOperacaoNota.SourceName = "TipoOperacaoNota";
			this.componTipoOperacaoNota.Container = this.componTelosFrm;
			this.componTipoOperacaoNota.LabelControl = lblTipoOperacaoNota;
			this.componTipoOperacaoNota.EKControl = cpoTipoOperacaoNota;
			this.componTipoOperacaoNota.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoTipoOperacaoNota_Validating);
			this.componTipoOperacaoNota.GotFocusHandler = new System.EventHandler(this.cpoTipoOperacaoNota_GotFocus);
			// TipoOperacaoNota and ClienteNota are the only header fields given a SearchControl
			// button and a PFControl label on top of the edit control.
			this.componTipoOperacaoNota.SearchControl = btnTipoOperacaoNota;
			this.componTipoOperacaoNota.PFControl = lblTipoOperacaoNotaPF;
			this.componTipoOperacaoNota.Required = true;
			this.componTipoOperacaoNota.Enabled = false;
			// TipoOperacaoNota follows the same three-slot pattern as Serie, with TelosAlphaNum in
			// slot 1 instead of TelosWord.
			this.componTipoOperacaoNota.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,10", "");
			this.componTipoOperacaoNota.ClientProviders[1] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosAlphaNum", "v,5", "");
			this.componTipoOperacaoNota.ClientProviders[2] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "f,1", "");
			this.componTipoOperacaoNota.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "TipoOperacaoNF", "", "");
			// SearchProvider loads the SelTipoOperacaoNF selection class, while the ExpandProvider
			// below loads FrmTipoOperacaoNF. Both carry frm:1559 and the same caption, so they
			// differ only in the class they open.
			this.componTipoOperacaoNota.SearchProvider = new TelosProviderInfo("", "FrmTipoOperacaoNF", "PelsaZa.SGE.NotasFiscais.Fronteira", "SelTipoOperacaoNF", "", "frm:1559", "Tipo de Operação");
			this.componTipoOperacaoNota.ExpandProvider = new TelosProviderInfo("", "FrmTipoOperacaoNF", "PelsaZa.SGE.NotasFiscais.Fronteira", "FrmTipoOperacaoNF", "", "frm:1559", "Tipo de Operação");

			// componDataEmissao
			this.componDataEmissao.Name = "DataEmissao";
			this.componDataEmissao.SourceName = "DataEmissao";
			this.componDataEmissao.Container = this.componTelosFrm;
			this.componDataEmissao.LabelControl = lblDataEmissao;
			this.componDataEmissao.EKControl = cpoDataEmissao;
			this.componDataEmissao.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoDataEmissao_Validating);
			this.componDataEmissao.GotFocusHandler = new System.EventHandler(this.cpoDataEmissao_GotFocus);
			// DataEmissao is required while DataSaida is optional. Both are disabled and typed by
			// TelosDate with an empty format string.
			this.componDataEmissao.Required = true;
			this.componDataEmissao.Enabled = false;
			this.componDataEmissao.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosDate", "", "");

			// componDataSaida
			this.componDataSaida.Name = "DataSaida";
			this.componDataSaida.SourceName = "DataSaida";
			this.componDataSaida.Container = this.componTelosFrm;
			this.componDataSaida.LabelControl = lblDataSaida;
			this.componDataSaida.EKControl = cpoDataSaida;
			this.componDataSaida.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoDataSaida_Validating);
			this.componDataSaida.GotFocusHandler = new System.EventHandler(this.cpoDataSaida_GotFocus);
			this.componDataSaida.Required = false;
			// DataSaida is disabled here. The AlterarDataSaida action registered at the end opens
			// a separate class, ActAlteracaoNotaFiscalSaida.
			this.componDataSaida.Enabled = false;
			this.componDataSaida.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosDate", "", "");

			// componClienteNota
			this.componClienteNota.Name = "ClienteNota";
			this.componClienteNota.SourceName = "ClienteNota";
			this.componClienteNota.Container = this.componTelosFrm;
			this.componClienteNota.LabelControl = lblClienteNota;
			this.componClienteNota.EKControl = cpoClienteNota;
			this.componClienteNota.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoClienteNota_Validating);
			this.componClienteNota.GotFocusHandler = new System.EventHandler(this.cpoClienteNota_GotFocus);
			this.componClienteNota.SearchControl = btnClienteNota;
			this.componClienteNota.PFControl = lblClienteNotaPF;
			// ClienteNota is optional, unlike TipoOperacaoNota, so the Required setting does not
			// demand a client on the record.
			this.componClienteNota.Required = false;
			this.componClienteNota.Enabled = false;
			// ClienteNota has two client definitions, TelosWord in slot 0 and TelosInteger in slot
			// 1.
			this.componClienteNota.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,10", "");
			this.componClienteNota.ClientProviders[1] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosInteger", "v,6", "");
			this.componClienteNota.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "Cliente", "", "");
			// Client search and expansion load classes from the Financeiro.ContasReceber.Fronteira
			// namespace, identified as frm:479, rather than from this form's own namespace.
			this.componClienteNota.SearchProvider = new TelosProviderInfo("", "FrmCliente", "PelsaZa.SGE.Financeiro.ContasReceber.Fronteira", "SelCliente", "", "frm:479", "Cliente");
			this.componClienteNota.ExpandProvider = new TelosProviderInfo("", "FrmCliente", "PelsaZa.SGE.Financeiro.ContasReceber.Fronteira", "FrmCliente", "", "frm:479", "Cliente");

			// componValorTotalNota
			this.componValorTotalNota.Name = "ValorTotalNota";
			this.componValorTotalNota.SourceName = "ValorTotalNota";
			this.componValorTotalNota.Container = this.componTelosFrm;
			this.componValorTotalNota.LabelControl = lblValorTotalNota;
			this.componValorTotalNota.EKControl = cpoValorTotalNota;
			this.componValorTotalNota.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalNota_Validating);
			this.componValorTotalNota.GotFocusHandler = new System.EventHandler(this.cpoValorTotalNota_GotFocus);
			// ValorTotalNota is the only required amount among the header fields. The five tax
			// totals below and BaseCalculoICMS are optional.
			this.componValorTotalNota.Required = true;
			this.componValorTotalNota.Enabled = false;
			this.componValorTotalNota.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componValorTotalICMS
			this.componValorTotalICMS.Name = "ValorTotalICMS";
			this.componValorTotalICMS.SourceName = "ValorTotalICMS";
			this.componValorTotalICMS.Container = this.componTelosFrm;
			this.componValorTotalICMS.LabelControl = lblValorTotalICMS;
			this.componValorTotalICMS.EKControl = cpoValorTotalICMS;
			this.componValorTotalICMS.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalICMS_Validating);
			this.componValorTotalICMS.GotFocusHandler = new System.EventHandler(this.cpoValorTotalICMS_GotFocus);
			this.componValorTotalICMS.Required = false;
			this.componValorTotalICMS.Enabled = false;
			// Each of the five tax totals (ICMS, IPI, ISS, PIS, COFINS) gets a DValueHandler bound
			// to a cpo<Name>_GetDValue method of this class. They keep their Validating and
			// GotFocus handlers as well.
			this.componValorTotalICMS.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalICMS_GetDValue);
			this.componValorTotalICMS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componValorTotalIPI
			this.componValorTotalIPI.Name = "ValorTotalIPI";
			this.componValorTotalIPI.SourceName = "ValorTotalIPI";
			this.componValorTotalIPI.Container = this.componTelosFrm;
			this.componValorTotalIPI.LabelControl = lblValorTotalIPI;
			this.componValorTotalIPI.EKControl = cpoValorTotalIPI;
			this.componValorTotalIPI.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalIPI_Validating);
			this.componValorTotalIPI.GotFocusHandler = new System.EventHandler(this.cpoValorTotalIPI_GotFocus);
			this.componValorTotalIPI.Required = false;
			this.componValorTotalIPI.Enabled = false;
			this.componValorTotalIPI.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalIPI_GetDValue);
			this.componValorTotalIPI.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componValorTotalISS
			this.componValorTotalISS.Name = "ValorTotalISS";
			this.componValorTotalISS.SourceName = "ValorTotalISS";
			this.componValorTotalISS.Container = this.componTelosFrm;
			this.componValorTotalISS.LabelControl = lblValorTotalISS;
			this.componValorTotalISS.EKControl = cpoValorTotalISS;
			this.componValorTotalISS.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalISS_Validating);
			this.componValorTotalISS.GotFocusHandler = new System.EventHandler(this.cpoValorTotalISS_GotFocus);
			this.componValorTotalISS.Required = false;
			this.componValorTotalISS.Enabled = false;
			this.componValorTotalISS.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalISS_GetDValue);
			this.componValorTotalISS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componValorTotalPIS
			this.componValorTotalPIS.Name = "ValorTotalPIS";
			this.componValorTotalPIS.SourceName = "ValorTotalPIS";
			this.componValorTotalPIS.Container = this.componTelosFrm;
			this.componValorTotalPIS.LabelControl = lblValorTotalPIS;
			this.componValorTotalPIS.EKControl = cpoValorTotalPIS;
			this.componValorTotalPIS.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalPIS_Validating);
			this.componValorTotalPIS.GotFocusHandler = new System.EventHandler(this.cpoValorTotalPIS_GotFocus);
			this.componValorTotalPIS.Required = false;
			this.componValorTotalPIS.Enabled = false;
			this.componValorTotalPIS.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalPIS_GetDValue);
			this.componValorTotalPIS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componValorTotalCOFINS
			this.componValorTotalCOFINS.Name = "ValorTotalCOFINS";
			this.componValorTotalCOFINS.SourceName = "ValorTotalCOFINS";
			this.componValorTotalCOFINS.Container = this.componTelosFrm;
			this.componValorTotalCOFINS.LabelControl = lblValorTotalCOFINS;
			this.componValorTotalCOFINS.EKControl = cpoValorTotalCOFINS;
			this.componValorTotalCOFINS.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoValorTotalCOFINS_Validating);
			this.componValorTotalCOFINS.GotFocusHandler = new System.EventHandler(this.cpoValorTotalCOFINS_GotFocus);
			this.componValorTotalCOFINS.Required = false;
			this.componValorTotalCOFINS.Enabled = false;
			this.componValorTotalCOFINS.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalCOFINS_GetDValue);
			this.componValorTotalCOFINS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosAutoID
			this.componDgProdutosAutoID.Name = "AutoID";
			this.componDgProdutosAutoID.SourceName = "AutoID";
			// Columns carry their caption as a Label string rather than a LabelControl. DataAlign
			// puts text columns on the left and numeric columns on the right.
			this.componDgProdutosAutoID.Container = this.componDgProdutos;
			this.componDgProdutosAutoID.Label = "Identificador Automático";
			this.componDgProdutosAutoID.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosAutoID.DataLength = 9;
			this.componDgProdutosAutoID.PfLength = 0;
			this.componDgProdutosAutoID.PfType = 0;
			this.componDgProdutosAutoID.Required = true;
			// Every grid has a hidden, required TelosAutoNumColumn like this one: AutoID in
			// Produtos and Servicos, AutoId in Apuracao.
			this.componDgProdutosAutoID.Visible = false;

			// componDgProdutosDescricaoMaterial
			this.componDgProdutosDescricaoMaterial.Name = "DescricaoMaterial";
			this.componDgProdutosDescricaoMaterial.SourceName = "DescricaoMaterial";
			this.componDgProdutosDescricaoMaterial.Container = this.componDgProdutos;
			this.componDgProdutosDescricaoMaterial.Label = "Descrição";
			this.componDgProdutosDescricaoMaterial.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgProdutosDescricaoMaterial.DataLength = 120;
			this.componDgProdutosDescricaoMaterial.PfLength = 120;
			this.componDgProdutosDescricaoMaterial.PfType = 0;
			this.componDgProdutosDescricaoMaterial.Required = true;
			// DescricaoMaterial is the only Produtos column disabled here. The other visible
			// Produtos columns set no Enabled value.
			this.componDgProdutosDescricaoMaterial.Enabled = false;
			this.componDgProdutosDescricaoMaterial.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosString", "v,120", "");

			// componDgProdutosCFOPItem
			this.componDgProdutosCFOPItem.Name = "CFOPItem";
			this.componDgProdutosCFOPItem.SourceName = "CFOPItem";
			this.componDgProdutosCFOPItem.Container = this.componDgProdutos;
			this.componDgProdutosCFOPItem.Label = "CFOP";
			this.componDgProdutosCFOPItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgProdutosCFOPItem.DataLength = 9;
			this.componDgProdutosCFOPItem.PfLength = 30;
			// Only CFOPItem, ServicoItem and CentroApuracao set PfType to 1; every other column in
			// the three grids sets 0.
			this.componDgProdutosCFOPItem.PfType = 1;
			this.componDgProdutosCFOPItem.Required = true;
			this.componDgProdutosCFOPItem.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,5", "");
			// CFOPItem is typed on the client by a TelosWord definition and resolved on the server
			// to the CFOp entity. UnidadeItem follows the same pattern with Unidade.
			this.componDgProdutosCFOPItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "CFOp", "", "");

			// componDgProdutosQuantidade
			this.componDgProdutosQuantidade.Name = "Quantidade";
			this.componDgProdutosQuantidade.SourceName = "Quantidade";
			this.componDgProdutosQuantidade.Container = this.componDgProdutos;
			this.componDgProdutosQuantidade.Label = "Quantidade";
			this.componDgProdutosQuantidade.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosQuantidade.DataLength = 14;
			this.componDgProdutosQuantidade.PfLength = 15;
			this.componDgProdutosQuantidade.PfType = 0;
			this.componDgProdutosQuantidade.Required = true;
			// Quantidade uses TelosNumber with format "v,14,3" and DataLength 14 in both item
			// grids. The amount columns use TelosCurrency with an empty format string instead.
			this.componDgProdutosQuantidade.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNumber", "v,14,3", "");

			// componDgProdutosUnidadeItem
			this.componDgProdutosUnidadeItem.Name = "UnidadeItem";
			this.componDgProdutosUnidadeItem.SourceName = "UnidadeItem";
			this.componDgProdutosUnidadeItem.Container = this.componDgProdutos;
			this.componDgProdutosUnidadeItem.Label = "Unidade";
			this.componDgProdutosUnidadeItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgProdutosUnidadeItem.DataLength = 9;
			this.componDgProdutosUnidadeItem.PfLength = 38;
			this.componDgProdutosUnidadeItem.PfType = 0;
			this.componDgProdutosUnidadeItem.Required = true;
			// Both item grids define UnidadeItem the same way: the same lengths, the same
			// TelosWord definition and the same Unidade entity.
			this.componDgProdutosUnidadeItem.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,6", "");
			this.componDgProdutosUnidadeItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "Unidade", "", "");

			// componDgProdutosValorUnitario
			this.componDgProdutosValorUnitario.Name = "ValorUnitario";
			this.componDgProdutosValorUnitario.SourceName = "ValorUnitario";
			this.componDgProdutosValorUnitario.Container = this.componDgProdutos;
			this.componDgProdutosValorUnitario.Label = "Valor Unitário";
			this.componDgProdutosValorUnitario.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosValorUnitario.DataLength = 12;
			this.componDgProdutosValorUnitario.PfLength = 14;
			this.componDgProdutosValorUnitario.PfType = 0;
			this.componDgProdutosValorUnitario.Required = true;
			this.componDgProdutosValorUnitario.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosValorTotal
			this.componDgProdutosValorTotal.Name = "ValorTotal";
			this.componDgProdutosValorTotal.SourceName = "ValorTotal";
			this.componDgProdutosValorTotal.Container = this.componDgProdutos;
			this.componDgProdutosValorTotal.Label = "Valor Total";
			this.componDgProdutosValorTotal.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosValorTotal.DataLength = 12;
			this.componDgProdutosValorTotal.PfLength = 13;
			this.componDgProdutosValorTotal.PfType = 0;
			this.componDgProdutosValorTotal.Required = true;
			this.componDgProdutosValorTotal.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosBaseCalculoICMS
			this.componDgProdutosBaseCalculoICMS.Name = "BaseCalculoICMS";
			this.componDgProdutosBaseCalculoICMS.SourceName = "BaseCalculoICMS";
			this.componDgProdutosBaseCalculoICMS.Container = this.componDgProdutos;
			this.componDgProdutosBaseCalculoICMS.Label = "Base de Cálculo ICMS";
			this.componDgProdutosBaseCalculoICMS.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosBaseCalculoICMS.DataLength = 12;
			this.componDgProdutosBaseCalculoICMS.PfLength = 20;
			this.componDgProdutosBaseCalculoICMS.PfType = 0;
			this.componDgProdutosBaseCalculoICMS.Required = true;
			// This column shares the Name BaseCalculoICMS with the header field of that name. Code
			// that looks a component up by Name alone cannot tell them apart.
			this.componDgProdutosBaseCalculoICMS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosAliquotaICMS
			this.componDgProdutosAliquotaICMS.Name = "AliquotaICMS";
			this.componDgProdutosAliquotaICMS.SourceName = "AliquotaICMS";
			this.componDgProdutosAliquotaICMS.Container = this.componDgProdutos;
			this.componDgProdutosAliquotaICMS.Label = "Alíquota ICMS";
			this.componDgProdutosAliquotaICMS.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosAliquotaICMS.DataLength = 10;
			this.componDgProdutosAliquotaICMS.PfLength = 13;
			this.componDgProdutosAliquotaICMS.PfType = 0;
			this.componDgProdutosAliquotaICMS.Required = true;
			// The two tax-rate columns, AliquotaICMS and AliquotaIPI, are TelosPercentColumn cells
			// typed by TelosPercent. This distinguishes them from the currency amounts beside
			// them.
			this.componDgProdutosAliquotaICMS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosPercent", "", "");

			// componDgProdutosValorICMS
			this.componDgProdutosValorICMS.Name = "ValorICMS";
			this.componDgProdutosValorICMS.SourceName = "ValorICMS";
			this.componDgProdutosValorICMS.Container = this.componDgProdutos;
			this.componDgProdutosValorICMS.Label = "Valor ICMS";
			this.componDgProdutosValorICMS.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosValorICMS.DataLength = 12;
			this.componDgProdutosValorICMS.PfLength = 13;
			this.componDgProdutosValorICMS.PfType = 0;
			this.componDgProdutosValorICMS.Required = true;
			this.componDgProdutosValorICMS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosAliquotaIPI
			this.componDgProdutosAliquotaIPI.Name = "AliquotaIPI";
			this.componDgProdutosAliquotaIPI.SourceName = "AliquotaIPI";
			this.componDgProdutosAliquotaIPI.Container = this.componDgProdutos;
			this.componDgProdutosAliquotaIPI.Label = "Alíquota IPI";
			this.componDgProdutosAliquotaIPI.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosAliquotaIPI.DataLength = 10;
			this.componDgProdutosAliquotaIPI.PfLength = 12;
			this.componDgProdutosAliquotaIPI.PfType = 0;
			this.componDgProdutosAliquotaIPI.Required = true;
			this.componDgProdutosAliquotaIPI.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosPercent", "", "");

			// componDgProdutosValorIPI
			this.componDgProdutosValorIPI.Name = "ValorIPI";
			this.componDgProdutosValorIPI.SourceName = "ValorIPI";
			this.componDgProdutosValorIPI.Container = this.componDgProdutos;
			this.componDgProdutosValorIPI.Label = "Valor IPI";
			this.componDgProdutosValorIPI.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgProdutosValorIPI.DataLength = 12;
			this.componDgProdutosValorIPI.PfLength = 13;
			this.componDgProdutosValorIPI.PfType = 0;
			this.componDgProdutosValorIPI.Required = true;
			this.componDgProdutosValorIPI.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgProdutosNFSItem
			this.componDgProdutosNFSItem.Name = "NFSItem";
			this.componDgProdutosNFSItem.SourceName = "NFSItem";
			this.componDgProdutosNFSItem.Container = this.componDgProdutos;
			this.componDgProdutosNFSItem.Label = "Nota Fiscal de Saída";
			this.componDgProdutosNFSItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgProdutosNFSItem.DataLength = 9;
			this.componDgProdutosNFSItem.PfLength = 20;
			this.componDgProdutosNFSItem.PfType = 0;
			this.componDgProdutosNFSItem.Required = true;
			// NFSItem is a hidden, required column that ties each item row to a NotaFiscalSaida
			// through its server provider.
			this.componDgProdutosNFSItem.Visible = false;
			// The grid's ExpandFiltersDef below names this same NFSItem field with operator "=",
			// so renaming the column means renaming the filter too.
			this.componDgProdutosNFSItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "NotaFiscalSaida", "", "");

			// componDgProdutos
			this.componDgProdutos.Name = "Produtos";
			this.componDgProdutos.ObjectName = "Produtos";
			// Name and ObjectName stay Produtos while SourceName points to NotaFiscalDoItem, the
			// collection the rows are read from.
			this.componDgProdutos.SourceName = "NotaFiscalDoItem";
			this.componDgProdutos.Container = this.componTelosFrm;
			this.componDgProdutos.LabelControl = lblProdutos;
			this.componDgProdutos.GridControl = dgProdutos;
			// All three grids are EDIT_GRID types with the same set of command handlers.
			this.componDgProdutos.GridType = Telos.Client.Component.Compounds.TelosGrid.GRID_TYPE.EDIT_GRID;
			// Expanding a row in this grid opens FrmItemNFSProduto, identified as frm:1606 with
			// the caption Produtos.
			this.componDgProdutos.ExpandProvider = new TelosProviderInfo("", "FrmItemNFSProduto", "PelsaZa.SGE.NotasFiscais.Fronteira", "FrmItemNFSProduto", "", "frm:1606", "Produtos");
			// The filter compares the NFSItem field with "=" on an object value. Its value is left
			// null in this configuration.
			this.componDgProdutos.ExpandFiltersDef[0] = new TelosFilterDef("NFSItem", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, (string)null);
			// Each grid wires five commands (New, Edit, Delete, Expand, Undo) to dg<Grid>_ methods
			// of this class. The Servicos and Apuracao grids repeat the pattern with their own
			// prefixes.
			this.componDgProdutos.NewHandler = new System.EventHandler(this.dgProdutos_New_Click);
			this.componDgProdutos.EditHandler = new System.EventHandler(this.dgProdutos_Edit_Click);
			this.componDgProdutos.DeleteHandler = new System.EventHandler(this.dgProdutos_Delete_Click);
			this.componDgProdutos.ExpandHandler = new System.EventHandler(this.dgProdutos_Expand_Click);
			this.componDgProdutos.UndoHandler = new System.EventHandler(this.dgProdutos_Undo_Click);
			this.componDgProdutos.MountColumnsHandler = new Telos.Client.Component.Compounds.TelosGridMountColumnsHandler(this.dgProdutos_MountColumns);
			// MountColumns, Fill and MountRow use the grid-specific delegate types
			// TelosGridMountColumnsHandler, TelosGridFillHandler and TelosGridMountRowHandler.
			// Their target methods must match those signatures rather than the plain EventHandler
			// used for commands.
			this.componDgProdutos.FillHandler = new Telos.Client.Component.Compounds.TelosGridFillHandler(this.dgProdutos_Fill);
			this.componDgProdutos.MountRowHandler = new Telos.Client.Component.Compounds.TelosGridMountRowHandler(this.dgProdutos_MountRow);

			// componDgServicosAutoID
			this.componDgServicosAutoID.Name = "AutoID";
			this.componDgServicosAutoID.SourceName = "AutoID";
			// Servicos reuses the column names AutoID, Quantidade, UnidadeItem, ValorUnitario,
			// ValorTotal and NFSItem from Produtos. Only Container separates them.
			this.componDgServicosAutoID.Container = this.componDgServicos;
			this.componDgServicosAutoID.Label = "Identificador Automático";
			this.componDgServicosAutoID.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgServicosAutoID.DataLength = 9;
			this.componDgServicosAutoID.PfLength = 0;
			this.componDgServicosAutoID.PfType = 0;
			this.componDgServicosAutoID.Required = true;
			this.componDgServicosAutoID.Visible = false;

			// componDgServicosServicoItem
			this.componDgServicosServicoItem.Name = "ServicoItem";
			this.componDgServicosServicoItem.SourceName = "ServicoItem";
			this.componDgServicosServicoItem.Container = this.componDgServicos;
			this.componDgServicosServicoItem.Label = "Serviço";
			this.componDgServicosServicoItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgServicosServicoItem.DataLength = 9;
			this.componDgServicosServicoItem.PfLength = 50;
			this.componDgServicosServicoItem.PfType = 1;
			this.componDgServicosServicoItem.Required = true;
			// ServicoItem identifies the service through a TelosAlphaNum definition and the
			// ServicoPadronizado entity. This grid has no description, CFOP or tax columns.
			this.componDgServicosServicoItem.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosAlphaNum", "v,6", "");
			this.componDgServicosServicoItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "ServicoPadronizado", "", "");

			// componDgServicosQuantidade
			this.componDgServicosQuantidade.Name = "Quantidade";
			this.componDgServicosQuantidade.SourceName = "Quantidade";
			this.componDgServicosQuantidade.Container = this.componDgServicos;
			this.componDgServicosQuantidade.Label = "Quantidade";
			this.componDgServicosQuantidade.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgServicosQuantidade.DataLength = 14;
			this.componDgServicosQuantidade.PfLength = 15;
			this.componDgServicosQuantidade.PfType = 0;
			this.componDgServicosQuantidade.Required = true;
			// Quantidade matches the Produtos column in type, lengths and format string.
			this.componDgServicosQuantidade.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNumber", "v,14,3", "");

			// componDgServicosUnidadeItem
			this.componDgServicosUnidadeItem.Name = "UnidadeItem";
			this.componDgServicosUnidadeItem.SourceName = "UnidadeItem";
			this.componDgServicosUnidadeItem.Container = this.componDgServicos;
			this.componDgServicosUnidadeItem.Label = "Unidade";
			this.componDgServicosUnidadeItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgServicosUnidadeItem.DataLength = 9;
			this.componDgServicosUnidadeItem.PfLength = 38;
			this.componDgServicosUnidadeItem.PfType = 0;
			this.componDgServicosUnidadeItem.Required = true;
			this.componDgServicosUnidadeItem.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosWord", "v,6", "");
			this.componDgServicosUnidadeItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "Unidade", "", "");

			// componDgServicosValorUnitario
			this.componDgServicosValorUnitario.Name = "ValorUnitario";
			this.componDgServicosValorUnitario.SourceName = "ValorUnitario";
			this.componDgServicosValorUnitario.Container = this.componDgServicos;
			this.componDgServicosValorUnitario.Label = "Valor Unitário";
			this.componDgServicosValorUnitario.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgServicosValorUnitario.DataLength = 12;
			this.componDgServicosValorUnitario.PfLength = 14;
			this.componDgServicosValorUnitario.PfType = 0;
			this.componDgServicosValorUnitario.Required = true;
			this.componDgServicosValorUnitario.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgServicosValorTotal
			this.componDgServicosValorTotal.Name = "ValorTotal";
			this.componDgServicosValorTotal.SourceName = "ValorTotal";
			this.componDgServicosValorTotal.Container = this.componDgServicos;
			this.componDgServicosValorTotal.Label = "Valor Total";
			this.componDgServicosValorTotal.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgServicosValorTotal.DataLength = 12;
			this.componDgServicosValorTotal.PfLength = 13;
			this.componDgServicosValorTotal.PfType = 0;
			this.componDgServicosValorTotal.Required = true;
			// ValorTotal is disabled in Servicos, while the Produtos ValorTotal column sets no
			// Enabled value.
			this.componDgServicosValorTotal.Enabled = false;
			this.componDgServicosValorTotal.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgServicosNFSItem
			this.componDgServicosNFSItem.Name = "NFSItem";
			this.componDgServicosNFSItem.SourceName = "NFSItem";
			this.componDgServicosNFSItem.Container = this.componDgServicos;
			this.componDgServicosNFSItem.Label = "Nota Fiscal de Saída";
			this.componDgServicosNFSItem.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgServicosNFSItem.DataLength = 9;
			this.componDgServicosNFSItem.PfLength = 20;
			this.componDgServicosNFSItem.PfType = 0;
			this.componDgServicosNFSItem.Required = true;
			// This is the same hidden, required NFSItem link as in Produtos, and this grid's
			// expand filter names it in the same way.
			this.componDgServicosNFSItem.Visible = false;
			this.componDgServicosNFSItem.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "NotaFiscalSaida", "", "");

			// componDgServicos
			this.componDgServicos.Name = "Servicos";
			this.componDgServicos.ObjectName = "Servicos";
			// Service rows are read from NotaFiscalDoItemServico, a source separate from the
			// product rows.
			this.componDgServicos.SourceName = "NotaFiscalDoItemServico";
			this.componDgServicos.Container = this.componTelosFrm;
			this.componDgServicos.LabelControl = lblServicos;
			this.componDgServicos.GridControl = dgServicos;
			this.componDgServicos.GridType = Telos.Client.Component.Compounds.TelosGrid.GRID_TYPE.EDIT_GRID;
			// Expanding a service row opens FrmItemNFSServico, identified as frm:1609 with the
			// caption Serviços.
			this.componDgServicos.ExpandProvider = new TelosProviderInfo("", "FrmItemNFSServico", "PelsaZa.SGE.NotasFiscais.Fronteira", "FrmItemNFSServico", "", "frm:1609", "Serviços");
			this.componDgServicos.ExpandFiltersDef[0] = new TelosFilterDef("NFSItem", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, (string)null);
			this.componDgServicos.NewHandler = new System.EventHandler(this.dgServicos_New_Click);
			this.componDgServicos.EditHandler = new System.EventHandler(this.dgServicos_Edit_Click);
			this.componDgServicos.DeleteHandler = new System.EventHandler(this.dgServicos_Delete_Click);
			this.componDgServicos.ExpandHandler = new System.EventHandler(this.dgServicos_Expand_Click);
			this.componDgServicos.UndoHandler = new System.EventHandler(this.dgServicos_Undo_Click);
			this.componDgServicos.MountColumnsHandler = new Telos.Client.Component.Compounds.TelosGridMountColumnsHandler(this.dgServicos_MountColumns);
			this.componDgServicos.FillHandler = new Telos.Client.Component.Compounds.TelosGridFillHandler(this.dgServicos_Fill);
			this.componDgServicos.MountRowHandler = new Telos.Client.Component.Compounds.TelosGridMountRowHandler(this.dgServicos_MountRow);
			// This is the only event subscription in the method, and it uses +=, so a repeat run
			// would make one click call btnGerarPLAR_Click twice. The grid handlers around it are
			// assignments and would simply be replaced.
			this.btnGerarPLAR.Click += new System.EventHandler(this.btnGerarPLAR_Click);

			// componDgApuracaoContaApuracao
			this.componDgApuracaoContaApuracao.Name = "ContaApuracao";
			this.componDgApuracaoContaApuracao.SourceName = "ContaApuracao";
			this.componDgApuracaoContaApuracao.Container = this.componDgApuracao;
			this.componDgApuracaoContaApuracao.Label = "Conta de Apuracao";
			this.componDgApuracaoContaApuracao.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgApuracaoContaApuracao.DataLength = 9;
			this.componDgApuracaoContaApuracao.PfLength = 30;
			this.componDgApuracaoContaApuracao.PfType = 0;
			this.componDgApuracaoContaApuracao.Required = true;
			// ContaApuracao and CentroApuracao each take two client definitions, TelosString in
			// slot 0 and TelosNatural in slot 1, with the same format strings.
			this.componDgApuracaoContaApuracao.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosString", "V,32", "");
			this.componDgApuracaoContaApuracao.ClientProviders[1] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNatural", "V,6", "");
			this.componDgApuracaoContaApuracao.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "ContaDeApuracao", "", "");

			// componDgApuracaoCentroApuracao
			this.componDgApuracaoCentroApuracao.Name = "CentroApuracao";
			this.componDgApuracaoCentroApuracao.SourceName = "CentroApuracao";
			this.componDgApuracaoCentroApuracao.Container = this.componDgApuracao;
			// The caption reads Centro de Resultados, and the server provider resolves to
			// CentroResultado, although the column's Name is CentroApuracao.
			this.componDgApuracaoCentroApuracao.Label = "Centro de Resultados";
			this.componDgApuracaoCentroApuracao.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgApuracaoCentroApuracao.DataLength = 9;
			this.componDgApuracaoCentroApuracao.PfLength = 96;
			this.componDgApuracaoCentroApuracao.PfType = 1;
			this.componDgApuracaoCentroApuracao.Required = true;
			this.componDgApuracaoCentroApuracao.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosString", "V,32", "");
			this.componDgApuracaoCentroApuracao.ClientProviders[1] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosNatural", "V,6", "");
			this.componDgApuracaoCentroApuracao.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "CentroResultado", "", "");

			// componDgApuracaoDocumentoApuracao
			this.componDgApuracaoDocumentoApuracao.Name = "DocumentoApuracao";
			this.componDgApuracaoDocumentoApuracao.SourceName = "DocumentoApuracao";
			this.componDgApuracaoDocumentoApuracao.Container = this.componDgApuracao;
			this.componDgApuracaoDocumentoApuracao.Label = "Documento";
			this.componDgApuracaoDocumentoApuracao.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			this.componDgApuracaoDocumentoApuracao.DataLength = 9;
			this.componDgApuracaoDocumentoApuracao.PfLength = 9;
			this.componDgApuracaoDocumentoApuracao.PfType = 0;
			this.componDgApuracaoDocumentoApuracao.Required = true;
			this.componDgApuracaoDocumentoApuracao.Visible = false;
			// DocumentoApuracao is the hidden, required link from each apuração row to a
			// NotaFiscalSaida. The grid's expand filter names it, as NFSItem is named in the two
			// item grids.
			this.componDgApuracaoDocumentoApuracao.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "NotaFiscalSaida", "", "");

			// componDgApuracaoValor
			this.componDgApuracaoValor.Name = "Valor";
			this.componDgApuracaoValor.SourceName = "Valor";
			this.componDgApuracaoValor.Container = this.componDgApuracao;
			this.componDgApuracaoValor.Label = "Valor";
			this.componDgApuracaoValor.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgApuracaoValor.DataLength = 12;
			this.componDgApuracaoValor.PfLength = 13;
			this.componDgApuracaoValor.PfType = 0;
			this.componDgApuracaoValor.Required = true;
			this.componDgApuracaoValor.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componDgApuracaoHistorico
			this.componDgApuracaoHistorico.Name = "Historico";
			this.componDgApuracaoHistorico.SourceName = "Historico";
			this.componDgApuracaoHistorico.Container = this.componDgApuracao;
			this.componDgApuracaoHistorico.Label = "Histórico";
			this.componDgApuracaoHistorico.DataAlign = TelosEditableComponent.DATA_ALIGN.LEFT;
			// Historico is the longest column, with a DataLength of 250 and a TelosString format
			// of "v,250".
			this.componDgApuracaoHistorico.DataLength = 250;
			this.componDgApuracaoHistorico.PfLength = 250;
			this.componDgApuracaoHistorico.PfType = 0;
			// Historico is the only optional column in all three grids; every other column sets
			// Required to true.
			this.componDgApuracaoHistorico.Required = false;
			this.componDgApuracaoHistorico.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosString", "v,250", "");

			// componDgApuracaoAutoId
			this.componDgApuracaoAutoId.Name = "AutoId";
			this.componDgApuracaoAutoId.SourceName = "AutoId";
			this.componDgApuracaoAutoId.Container = this.componDgApuracao;
			// The hidden AutoId column keeps its Label even though Visible is false and PfLength
			// is 0.
			this.componDgApuracaoAutoId.Label = "NumeradorAutomático";
			this.componDgApuracaoAutoId.DataAlign = TelosEditableComponent.DATA_ALIGN.RIGHT;
			this.componDgApuracaoAutoId.DataLength = 9;
			this.componDgApuracaoAutoId.PfLength = 0;
			this.componDgApuracaoAutoId.PfType = 0;
			this.componDgApuracaoAutoId.Required = true;
			this.componDgApuracaoAutoId.Visible = false;

			// componDgApuracao
			this.componDgApuracao.Name = "Apuracao";
			this.componDgApuracao.ObjectName = "Apuracao";
			// Apuração rows are read from ListaLancamentosNFSApuracao, while Name and ObjectName
			// stay Apuracao.
			this.componDgApuracao.SourceName = "ListaLancamentosNFSApuracao";
			this.componDgApuracao.Container = this.componTelosFrm;
			this.componDgApuracao.LabelControl = lblApuracao;
			this.componDgApuracao.GridControl = dgApuracao;
			this.componDgApuracao.GridType = Telos.Client.Component.Compounds.TelosGrid.GRID_TYPE.EDIT_GRID;
			// Expanding an apuração row opens FrmPreLancNFSApuracao, identified as frm:2435 with
			// the caption Apuração de Resultados.
			this.componDgApuracao.ExpandProvider = new TelosProviderInfo("", "FrmPreLancNFSApuracao", "PelsaZa.SGE.NotasFiscais.Fronteira", "FrmPreLancNFSApuracao", "", "frm:2435", "Apuração de Resultados");
			// This filter is on DocumentoApuracao rather than NFSItem, matching the link column
			// this grid defines. Its value is left null as in the other grids.
			this.componDgApuracao.ExpandFiltersDef[0] = new TelosFilterDef("DocumentoApuracao", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, (string)null);
			this.componDgApuracao.NewHandler = new System.EventHandler(this.dgApuracao_New_Click);
			this.componDgApuracao.EditHandler = new System.EventHandler(this.dgApuracao_Edit_Click);
			this.componDgApuracao.DeleteHandler = new System.EventHandler(this.dgApuracao_Delete_Click);
			this.componDgApuracao.ExpandHandler = new System.EventHandler(this.dgApuracao_Expand_Click);
			this.componDgApuracao.UndoHandler = new System.EventHandler(this.dgApuracao_Undo_Click);
			this.componDgApuracao.MountColumnsHandler = new Telos.Client.Component.Compounds.TelosGridMountColumnsHandler(this.dgApuracao_MountColumns);
			this.componDgApuracao.FillHandler = new Telos.Client.Component.Compounds.TelosGridFillHandler(this.dgApuracao_Fill);
			this.componDgApuracao.MountRowHandler = new Telos.Client.Component.Compounds.TelosGridMountRowHandler(this.dgApuracao_MountRow);

			// componValorTotalProdutos
			this.componValorTotalProdutos.Name = "ValorTotalProdutos";
			this.componValorTotalProdutos.SourceName = "ValorTotalProdutos";
			this.componValorTotalProdutos.Container = this.componTelosFrm;
			this.componValorTotalProdutos.Required = false;
			this.componValorTotalProdutos.Visible = false;
			// ValorTotalProdutos and ValorTotalServicos are hidden and optional, with no controls
			// or providers. Their value is supplied through a GetDValue method of this class.
			this.componValorTotalProdutos.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalProdutos_GetDValue);

			// componValorTotalServicos
			this.componValorTotalServicos.Name = "ValorTotalServicos";
			this.componValorTotalServicos.SourceName = "ValorTotalServicos";
			this.componValorTotalServicos.Container = this.componTelosFrm;
			this.componValorTotalServicos.Required = false;
			this.componValorTotalServicos.Visible = false;
			this.componValorTotalServicos.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoValorTotalServicos_GetDValue);

			// componChaveAcessoNFe
			this.componChaveAcessoNFe.Name = "ChaveAcessoNFe";
			this.componChaveAcessoNFe.SourceName = "ChaveAcessoNFe";
			this.componChaveAcessoNFe.Container = this.componTelosFrm;
			this.componChaveAcessoNFe.LabelControl = lblChaveAcessoNFe;
			this.componChaveAcessoNFe.EKControl = cpoChaveAcessoNFe;
			this.componChaveAcessoNFe.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoChaveAcessoNFe_Validating);
			this.componChaveAcessoNFe.GotFocusHandler = new System.EventHandler(this.cpoChaveAcessoNFe_GotFocus);
			this.componChaveAcessoNFe.Required = false;
			this.componChaveAcessoNFe.Enabled = false;
			// ChaveAcessoNFe is a disabled text field typed by TelosString with format "v,47".
			this.componChaveAcessoNFe.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosString", "v,47", "");

			// componMotivoCancelamento
			this.componMotivoCancelamento.Name = "MotivoCancelamento";
			this.componMotivoCancelamento.SourceName = "MotivoCancelamento";
			this.componMotivoCancelamento.Container = this.componTelosFrm;
			this.componMotivoCancelamento.Required = false;
			// MotivoCancelamento and ResponsavelCancelamento are hidden and optional, and carry no
			// handlers. Only ResponsavelCancelamento has a server provider, which resolves to
			// Responsavel.
			this.componMotivoCancelamento.Visible = false;

			// componResponsavelCancelamento
			this.componResponsavelCancelamento.Name = "ResponsavelCancelamento";
			this.componResponsavelCancelamento.SourceName = "ResponsavelCancelamento";
			this.componResponsavelCancelamento.Container = this.componTelosFrm;
			this.componResponsavelCancelamento.Required = false;
			this.componResponsavelCancelamento.Visible = false;
			this.componResponsavelCancelamento.ServerProvider = new TelosProviderInfo("", "e-SGE", "PelsaZa.SGE.Entidade", "Responsavel", "", "");

			// componAlteracaoAfetaContasReceber
			this.componAlteracaoAfetaContasReceber.Name = "AlteracaoAfetaContasReceber";
			this.componAlteracaoAfetaContasReceber.SourceName = "AlteracaoAfetaContasReceber";
			this.componAlteracaoAfetaContasReceber.Container = this.componTelosFrm;
			this.componAlteracaoAfetaContasReceber.EKControl = cpoAlteracaoAfetaContasReceber;
			this.componAlteracaoAfetaContasReceber.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoAlteracaoAfetaContasReceber_Validating);
			this.componAlteracaoAfetaContasReceber.GotFocusHandler = new System.EventHandler(this.cpoAlteracaoAfetaContasReceber_GotFocus);
			this.componAlteracaoAfetaContasReceber.Required = false;
			this.componAlteracaoAfetaContasReceber.Enabled = false;
			// AlteracaoAfetaContasReceber is a disabled TelosBoolean with an edit control but no
			// LabelControl. Besides Validating and GotFocus, it takes a DValueHandler.
			this.componAlteracaoAfetaContasReceber.DValueHandler = new TelosEditableComponent.GetDValueHandler(this.cpoAlteracaoAfetaContasReceber_GetDValue);

			// componBaseCalculoCOFINS
			this.componBaseCalculoCOFINS.Name = "BaseCalculoCOFINS";
			this.componBaseCalculoCOFINS.SourceName = "BaseCalculoCOFINS";
			this.componBaseCalculoCOFINS.Container = this.componTelosFrm;
			this.componBaseCalculoCOFINS.Required = false;
			// BaseCalculoCOFINS and BaseCalculoPIS are hidden and have neither controls nor a
			// DValueHandler, unlike BaseCalculoICMS below.
			this.componBaseCalculoCOFINS.Visible = false;

			// componBaseCalculoPIS
			this.componBaseCalculoPIS.Name = "BaseCalculoPIS";
			this.componBaseCalculoPIS.SourceName = "BaseCalculoPIS";
			this.componBaseCalculoPIS.Container = this.componTelosFrm;
			this.componBaseCalculoPIS.Required = false;
			this.componBaseCalculoPIS.Visible = false;

			// componBaseCalculoICMS
			this.componBaseCalculoICMS.Name = "BaseCalculoICMS";
			this.componBaseCalculoICMS.SourceName = "BaseCalculoICMS";
			this.componBaseCalculoICMS.Container = this.componTelosFrm;
			this.componBaseCalculoICMS.LabelControl = lblBaseCalculoICMS;
			this.componBaseCalculoICMS.EKControl = cpoBaseCalculoICMS;
			this.componBaseCalculoICMS.ValidatingHandler = new System.ComponentModel.CancelEventHandler(this.cpoBaseCalculoICMS_Validating);
			this.componBaseCalculoICMS.GotFocusHandler = new System.EventHandler(this.cpoBaseCalculoICMS_GotFocus);
			// BaseCalculoICMS is the only visible header field not given Enabled = false, so its
			// editable state comes from the component default and its handlers.
			this.componBaseCalculoICMS.Required = false;
			// Its only client definition is TelosCurrency, as for the other header amounts.
			this.componBaseCalculoICMS.ClientProviders[0] = new TelosProviderInfo("", "Telos", "Telos.Primitive", "TelosCurrency", "", "");

			// componTelosFrm
			this.componTelosFrm.Form = this;
			((System.Collections.Hashtable)(((TelosDataForm) (this.componTelosFrm)).DescLineCompons))[((object)(0))] = this.componNumero;
			((System.Collections.Hashtable)(((TelosDataForm) (this.componTelosFrm)).DescLineCompons))[((object)(1))] = this.componEmpresaNota;
			((System.Collections.Hashtable)(((TelosDataForm) (this.componTelosFrm)).PKCompons))[((object)(0))] = this.componAutoId;
			// The lines above give componTelosFrm this form, put Numero at key 0 and EmpresaNota
			// at key 1 of DescLineCompons, and put AutoId at key 0 of PKCompons. The keys are
			// boxed ints, so a Hashtable lookup with a string "0" would not find them. The casts
			// throw InvalidCastException unless componTelosFrm is a TelosDataForm holding
			// Hashtable tables. The frm:5121 here matches the "5121" passed to SetComplInfo next,
			// together with FORM_VERSION and the NotaFiscalSaida entity names.
			this.componTelosFrm.SearchProvider = new TelosProviderInfo("", "", "PelsaZa.SGE.NotasFiscais.Fronteira", "SelNotaFiscalSaida", "", "frm:5121", "");
			((TelosForm) (this.componTelosFrm)).SetComplInfo("5121", FORM_VERSION, "NotaFiscalSaida", "PelsaZa.SGE.Entidade.NotaFiscalSaida", false);
			((TelosForm) (this.componTelosFrm)).NewHandler = new System.EventHandler(this.btnTelosNew_Click);
			((TelosDataForm) (this.componTelosFrm)).UndoHandler = new System.EventHandler(this.btnTelosUndo_Click);
			// Edit, Delete, Save, Search and AdSearch are set on componTelosFrm directly. New,
			// Undo, UpdateTree, LeaveExpansion, RefreshDescLine, Fill and Close go through
			// TelosForm or TelosDataForm casts. All of them point at btnTelos, telosObject or
			// telosDescLine methods of this class.
			this.componTelosFrm.EditHandler = new System.EventHandler(this.btnTelosEdit_Click);
			this.componTelosFrm.DeleteHandler = new System.EventHandler(this.btnTelosDelete_Click);
			this.componTelosFrm.SaveHandler = new System.EventHandler(this.btnTelosSave_Click);
			this.componTelosFrm.SearchHandler = new System.EventHandler(this.btnTelosSearch_Click);
			this.componTelosFrm.AdSearchHandler = new System.EventHandler(this.btnTelosAdSearch_Click);
			((TelosForm) (this.componTelosFrm)).UpdateTreeHandler = new Telos.Client.Component.Compounds.Forms.TelosUpdateTreeHandler(this.telosObject_UpdateTree);
			((TelosForm) (this.componTelosFrm)).LeaveExpansionHandler = new Telos.Client.Component.Compounds.Forms.TelosLeaveExpansionHandler(this.telosObject_LeaveExpansion);
			((TelosDataForm) (this.componTelosFrm)).RefreshDescLineHandler = new Telos.Client.Component.Compounds.Forms.TelosRefreshDescLineHandler(this.telosDescLine_Refresh);
			((TelosForm) (this.componTelosFrm)).FillHandler = new Telos.Client.Component.Compounds.Forms.TelosFillHandler(this.telosObject_Fill);
			((TelosForm) (this.componTelosFrm)).CloseHandler = new System.EventHandler(this.btnTelosClose_Click);
			((TelosForm) (this.componTelosFrm)).Actions = new Telos.Client.Component.Compounds.Forms.TelosActionCollection(11);
			// The TelosActionCollection built just above with 11 is filled at indices 0 to 10, one
			// action each. telosAction is declared outside this method and reused for every
			// action, so each action must be stored in its slot before the next new TelosAction
			// overwrites the variable.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("ImprimeNFS", new TelosProviderInfo("", "ActImprimirNFS", "PelsaZa.SGE.NotasFiscais.Fronteira", "ActImprimirNFS", "3", "frm:2278", "Imprimir Nota Fiscal de Saída"));
			// Actions that take a filter use FiltersDef[0] with operator "=" and an object value.
			// The field name differs by target: NFS here, NotaFiscalSaida, NFSOrigem or NotaFiscal
			// elsewhere.
			telosAction.FiltersDef[0] = new TelosFilterDef("NFS", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			// Each action image is read from resources with an en-US CultureInfo, under the key
			// "btn" plus the action name plus ".Image". A new action needs a resource entry with
			// the matching key.
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimeNFS.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[0] = telosAction;
			// This action and ChaveAcessoNotaFiscal at index 6 open the same class
			// ActGerarArquivoEletronicoNFS with frm:3247 under different captions. Only this one
			// sets a filter, on NotaFiscalSaida.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("GerarArquivoEletronicoNFS", new TelosProviderInfo("", "ActGerarArquivoEletronicoNFS", "PelsaZa.SGE.NotasFiscais.Fronteira", "ActGerarArquivoEletronicoNFS", "3", "frm:3247", "Gerar Arquivo Eletrônico"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NotaFiscalSaida", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnGerarArquivoEletronicoNFS.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[1] = telosAction;
			// ImpressaoTicket loads a report class from the NotasFiscais.Relatorio namespace with
			// no filter. Every Rpt action passes "4" in the provider where the Act actions pass
			// "3".
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("ImpressaoTicket", new TelosProviderInfo("", "RptImpressaoTicket", "PelsaZa.SGE.NotasFiscais.Relatorio", "RptImpressaoTicket", "4", "frm:3129", "Impressão Ticket"));
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnImpressaoTicket.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[2] = telosAction;
			// DocsReceberNFS opens ActGerarCompromissosReceberNFS, identified as frm:1770, and is
			// the only action whose filter field is NFSOrigem.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("DocsReceberNFS", new TelosProviderInfo("", "ActGerarCompromissosReceberNFS", "PelsaZa.SGE.NotasFiscais.Fronteira", "ActGerarCompromissosReceberNFS", "3", "frm:1770", "Documentos a receber da Nota Fiscal"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NFSOrigem", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnDocsReceberNFS.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[3] = telosAction;
			// PreVisualizaNFS opens the RptVisualizacaoNFSEmissao report, identified as frm:1678,
			// without a filter.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("PreVisualizaNFS", new TelosProviderInfo("", "RptVisualizacaoNFSEmissao", "PelsaZa.SGE.NotasFiscais.Relatorio", "RptVisualizacaoNFSEmissao", "4", "frm:1678", "Pré-visualização da Nota Fiscal de Saída"));
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnPreVisualizaNFS.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[4] = telosAction;
			// AlterarDataSaida opens ActAlteracaoNotaFiscalSaida, identified as frm:3233, filtered
			// on NotaFiscalSaida.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("AlterarDataSaida", new TelosProviderInfo("", "ActAlteracaoNotaFiscalSaida", "PelsaZa.SGE.NotasFiscais.Fronteira", "ActAlteracaoNotaFiscalSaida", "3", "frm:3233", "Alterar a Data de Saída de Nota Fiscal de Saída"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NotaFiscalSaida", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarDataSaida.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[5] = telosAction;
			// This entry reuses the provider of index 1 under its own name and caption and sets no
			// filter.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("ChaveAcessoNotaFiscal", new TelosProviderInfo("", "ActGerarArquivoEletronicoNFS", "PelsaZa.SGE.NotasFiscais.Fronteira", "ActGerarArquivoEletronicoNFS", "3", "frm:3247", "Chave de Acesso da Nota Fiscal"));
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnChaveAcessoNotaFiscal.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[6] = telosAction;
			// The two reports at indices 7 and 8, identified as frm:4054 and frm:4055, both filter
			// on a field named NotaFiscal.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("ManifestoTransporteResiduoPerigoso", new TelosProviderInfo("", "RptManifestoTransporteResiduoPerigoso", "PelsaZa.SGE.NotasFiscais.Relatorio", "RptManifestoTransporteResiduoPerigoso", "4", "frm:4054", "Manifesto para Transporte de Resíduo Perigoso"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NotaFiscal", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnManifestoTransporteResiduoPerigoso.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[7] = telosAction;
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("FichaEmergencia", new TelosProviderInfo("", "RptFichaEmergenciaProdutoPerigoso", "PelsaZa.SGE.NotasFiscais.Relatorio", "RptFichaEmergenciaProdutoPerigoso", "4", "frm:4055", "Ficha de Emergência"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NotaFiscal", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnFichaEmergencia.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[8] = telosAction;
			// VerInfoCancelamento opens FrmNotaFiscalSaida, identified as frm:1603, passing "1" in
			// the provider and no filter.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("VerInfoCancelamento", new TelosProviderInfo("", "FrmNotaFiscalSaida", "PelsaZa.SGE.NotasFiscais.Fronteira", "FrmNotaFiscalSaida", "1", "frm:1603", "Ver Informação de Cancelamento"));
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnVerInfoCancelamento.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[9] = telosAction;
			// This entry fills index 10, the last of the eleven slots given to the collection
			// constructor. An action added after it takes index 11, and the constructor argument
			// would then no longer match the number of slots used.
			telosAction = new Telos.Client.Component.Compounds.Forms.TelosAction("ImprimirDocumentoDevolucao", new TelosProviderInfo("", "RptImprimirDocumentoDevolucao", "PelsaZa.SGE.NotasFiscais.Relatorio", "RptImprimirDocumentoDevolucao", "4", "frm:5020", "Imprimir Documento de Devolução"));
			telosAction.FiltersDef[0] = new TelosFilterDef("NotaFiscalSaida", "", "=", Telos.Client.Component.TelosFilterDef.VALUE_TYPE.OBJECT, "");
			telosAction.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirDocumentoDevolucao.Image", new System.Globalization.CultureInfo("en-US"))));
			((TelosForm) (this.componTelosFrm)).Actions[10] = telosAction;
		}
#endregion

	}
}
