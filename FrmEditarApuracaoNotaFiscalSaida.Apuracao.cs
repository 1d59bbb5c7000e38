/*
 * Drives the accounting allocation tab of an outgoing invoice form. After the object is filled, it
 * removes a hidden-data tab, shows or removes the allocation tab according to the
 * interfaceApuracaoAtiva flag, and locks that tab's controls when the server says the operation
 * type yields no allocation. Draft entries are built by walking the product and service entry
 * forms into two DataTables, serialising them to XML and sending them with the client id and
 * invoice total to a server operation, whose XML reply becomes a DataSet. That DataSet fills the
 * entry grid and, summed on its Valor column, gives the expected total shown beside the posted and
 * pending totals. The interfaceApuracaoAtiva and dataBloqueioApuracao fields are set by
 * TratarInfoInicialApuracao and must be loaded before the other allocation routines read them.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Telos.Collections;
using Telos.Client.Component.Atomics;
using Telos.Exceptions;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using PelsaZa.OfficeManager.ControleGn;
using PelsaZa.OfficeManager.ControleCl;
using System.Collections.Generic;
using PelsaZa.SGE.ControleCl;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    public partial class FrmEditarApuracaoNotaFiscalSaida : Telos.Client.Presentation.Forms.FrmTelosDataEntry
    {
        public void telosDescLine_Refresh()
        {
            try
            {
                // Reads the current description line and writes it straight back, so the component
                // applies its own value again.
                componTelosFrm.SetDescLine(componTelosFrm.GetDescLine());
            }
            catch (Exception e)
            {
                // Only wraps the exception when no framework error is pending yet, so an error
                // already raised deeper down keeps its own number. In both cases the error is
                // shown here and not rethrown.
                if (Thread.Exception.Number == 0)
                {
                    Thread.Exception.Raise(
                     "TelosCl",
                     36,
                     e.Message,
                     e);
                }
                Thread.Presentation.ShowException();
            }
        }

        public void telosObject_Fill(bool refreshing)
        {
            try
            {
                // The pre, main and post fill steps run in this order before the form is adjusted.
                // The tab and total updates below rely on fields already loaded by these steps.
                componTelosFrm.FillObjectPre(refreshing);
                componTelosFrm.FillObject(refreshing);
                componTelosFrm.FillObjectPos(refreshing);

                PrepararFormulario();
                // Costs a server round trip: the expected total is recalculated by regenerating
                // the draft entries rather than read from the grid.
                AtualizarRotulosTotaisApuracao();
            }
            catch (Exception e)
            {
                if (Thread.Exception.Number == 0)
                {
                    Thread.Exception.Raise(
                     "TelosCl",
                     36,
                     e.Message,
                     e);
                }
                Thread.Presentation.ShowException();
            }
        }

        public void telosObject_LeaveExpansion() { }

        public void telosObject_UpdateTree() { }

        private string GerarPreLancamentosApuracao(int idCliente, decimal valorTotalNota, string dadosProdutosServicos)
        {
            // Packs the three named arguments into a parameter set for the server operation. The
            // reply's single returned value is an XML string of draft entries, or an empty string
            // when that value is null.
            Telos.Collections.TelosHashTable argsTable = new Telos.Collections.TelosHashTable(3);
            argsTable["dadosProdutosServicos"] = dadosProdutosServicos;
            argsTable["idCliente"] = idCliente;
            argsTable["valorTotalNota"] = valorTotalNota;

            DataSet set_parameters = componTelosFrm.Thread.RMDataBroker.MountParametersSet(argsTable);
            DataSet datasetObjectReturned = componTelosFrm.ProcessOperation("GerarPreLancamentosApuracao3096", set_parameters);

            string retorno = Convert.ToString(componTelosFrm.Thread.RMDataBroker.GetReturnedValue(datasetObjectReturned));
            // Only the argument table and parameter set are disposed here; the returned DataSet is
            // kept until the value has been read.
            argsTable.Dispose();
            argsTable = null;
            set_parameters.Dispose();
            set_parameters = null;
            return retorno;
        }

        private string ObterInfoInicial()
        {
            // Sends an empty argument table. The reply is a serialised key/value string that
            // TratarInfoInicialApuracao parses.
            Telos.Collections.TelosHashTable argsTable = new Telos.Collections.TelosHashTable(1);

            DataSet set_parameters = componTelosFrm.Thread.RMDataBroker.MountParametersSet(argsTable);
            DataSet datasetObjectReturned = componTelosFrm.ProcessOperation("ObterInfoInicial3072", set_parameters);
            string retorno = Convert.ToString(componTelosFrm.Thread.RMDataBroker.GetReturnedValue(datasetObjectReturned));
            argsTable.Dispose();
            argsTable = null;
            set_parameters.Dispose();
            set_parameters = null;
            return retorno;
        }

        /// <summary>
        /// Asks the server whether the given operation type produces an allocation. A null reply
        /// converts to false.
        /// </summary>
        public bool TipoNotaGeraApuracao(int idTipoOperacao)
        {
            Telos.Collections.TelosHashTable argsTable = new Telos.Collections.TelosHashTable(1);
            argsTable["idTipoOperacao"] = idTipoOperacao;

            DataSet set_parameters = componTelosFrm.Thread.RMDataBroker.MountParametersSet(argsTable);
            DataSet datasetObjectReturned = componTelosFrm.ProcessOperation("TipoNotaGeraApuracao3077", set_parameters);
            bool retorno = Convert.ToBoolean(componTelosFrm.Thread.RMDataBroker.GetReturnedValue(datasetObjectReturned));
            argsTable.Dispose();
            argsTable = null;
            set_parameters.Dispose();
            set_parameters = null;
            return retorno;
        }

        /// <summary>
        /// Runs after every fill. The Contains check lets the hidden-data tab be removed only once,
        /// so repeated fills do not fail.
        /// </summary>
        private void PrepararFormulario()
        {
            btnTipoOperacaoNota.Enabled = false;
            btnClienteNota.Enabled = false;

            if (cpoTabs.TabPages.Contains(cpoTabDadosOcultos))
            {
                cpoTabs.TabPages.Remove(cpoTabDadosOcultos);
            }

            ControlarAbaApuracao();
        }

        #region Rotinas da Aba Apuração
        /// <summary>
        /// Loads the two settings that every later allocation routine reads. For example, a false
        /// InterfaceApuracaoAtiva makes PrecisaGerarApuracao return false even for an operation
        /// type that generates entries.
        /// </summary>
        private void TratarInfoInicialApuracao()
        {
            TelosHashTable infoInicial = new TelosHashTable();
            infoInicial.LoadString(ObterInfoInicial());
            interfaceApuracaoAtiva = UtilidadesGn.LerBoolean(infoInicial, "InterfaceApuracaoAtiva");
            dataBloqueioApuracao = UtilidadesGn.LerDateTime(infoInicial, "DataBloqueioApuracao");
        }

        private void ControlarAbaApuracao()
        {
            // Tab visibility depends only on the global flag, while locking depends on the
            // operation type. A visible tab can therefore still be read-only.
            ExibirAbaApuracao(interfaceApuracaoAtiva);

            Utilidades.BloquearComponentes(cpoTabApuracaoResultados.Controls,
                !TipoNotaGeraApuracao(Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota)));
        }

        private void ExibirAbaApuracao(bool exibir)
        {
            // Adding or removing a tab page can move the selection, so the tab the user was on is
            // remembered and restored afterwards.
            TabPage tabAtual = cpoTabs.SelectedTab;

            if (cpoTabs.TabPages.Contains(cpoTabApuracaoResultados))
            {
                if (!exibir)
                {
                    cpoTabs.TabPages.Remove(cpoTabApuracaoResultados);
                }
            }
            else if (exibir)
            {
                cpoTabs.TabPages.Add(cpoTabApuracaoResultados);
            }

            cpoTabs.SelectedTab = tabAtual;
        }

        /// <summary>
        /// Runs its checks only when an allocation is required. It passes the block date and the
        /// issue date to barrarLancamento, then compares the expected total with the sum of the
        /// grid's entries.
        /// </summary>
        private void CrivoApuracao()
        {
            if (PrecisaGerarApuracao())
            {
                ControleIApuracaoCl controleInterfaceApuracao = new ControleIApuracaoCl();

                controleInterfaceApuracao.barrarLancamento(dataBloqueioApuracao,
                    Utilidades.ObterValorCampoData(componDataEmissao), Thread);
                decimal totalLancado = controleInterfaceApuracao.totalLancadoGridApuracao(componDgApuracao);

                // The expected total comes from freshly regenerated drafts, so it reflects the
                // current products and services rather than any edits made in the grid.
                controleInterfaceApuracao.verificarTotalLancado(Thread,
                    CalcularTotalEsperadoApuracao(), totalLancado);
            }
        }

        private void AtualizarRotulosTotaisApuracao()
        {
            AtualizarRotulosTotaisApuracao(CalcularTotalEsperadoApuracao());
        }

        /// <summary>
        /// This overload lets a caller that already holds the draft DataSet pass its total,
        /// avoiding a second server call.
        /// </summary>
        private void AtualizarRotulosTotaisApuracao(decimal totalEsperado)
        {
            ControleIApuracaoCl controleInterfaceApuracao = new ControleIApuracaoCl();

            controleInterfaceApuracao.AtualizarTotais(componDgApuracao, totalEsperado,
                btnValorTotalDocumento, btnValorTotalPendente, btnValorTotalLancado);
        }

        /// <summary>
        /// Publishes the history text and expected total under fixed keys in the activation's
        /// CustomValue. The cast assumes that value is a Hashtable.
        /// </summary>
        private void AdicionarValoresApuracao()
        {
            ((Hashtable)FormCompon.ActivationInfo.CustomValue)["HistoricoPadronizado"] = GerarHistoricoApuracao();
            ((Hashtable)FormCompon.ActivationInfo.CustomValue)["TotalEsperadoApuracao"] = CalcularTotalEsperadoApuracao();
        }

        private void GerarPreLancamentosApuracaoSeNaoGerouAinda()
        {
            // When no allocation is required, stale entries are cleared so they cannot be saved
            // with the invoice.
            if (!PrecisaGerarApuracao())
            {
                Utilidades.LimparGrid(componDgApuracao);
                return;
            }

            // Drafts are generated only into an empty grid, so entries the user has already loaded
            // or edited are kept.
            if (dgApuracao.Items.Count < 1)
            {
                GerarPreLancamentosApuracaoNaGrid();
            }
        }

        private void GerarPreLancamentosApuracaoNaGrid()
        {
            // Generates once and reuses the same DataSet for both the grid and the totals, instead
            // of calling the server twice.
            DataSet dadosApuracao = GerarPreLancamentosApuracao();
            PreencherGridApuracao(dadosApuracao);
            AtualizarRotulosTotaisApuracao(CalcularTotalEsperadoApuracao(dadosApuracao));
        }

        private decimal CalcularTotalEsperadoApuracao()
        {
            return CalcularTotalEsperadoApuracao(GerarPreLancamentosApuracao());
        }

        private decimal CalcularTotalEsperadoApuracao(DataSet dadosApuracao)
        {
            decimal totalEsperado = 0;
            // Returns 0 when no drafts exist or the reply has no table. Otherwise it sums Valor over
            // the first table; for example, rows of 100.00 and 50.50 give 150.50.
            if (dadosApuracao != null && dadosApuracao.Tables.Count > 0)
            {
                foreach (DataRow dr in dadosApuracao.Tables[0].Rows)
                {
                    totalEsperado += Convert.ToDecimal(dr["Valor"]);
                }
            }

            return totalEsperado;
        }

        private DataSet GerarPreLancamentosApuracao()
        {
            DataSet dadosApuracao = null;

            if (PrecisaGerarApuracao())
            {
                DataSet dadosProdutosServicos = ObterDadosProdutosServicos();
                int idCliente = Utilidades.ObterValorCampoInteiro(componClienteNota);
                decimal valorTotalNota = Utilidades.ObterValorCampoDecimal(componValorTotalNota);

                // Without a client or with a zero or negative invoice total, no server call is
                // made and null is returned. Callers then show an expected total of 0 and an empty
                // grid.
                if (idCliente > 0 && valorTotalNota > 0)
                {
                    string dadosProdutosServicosXml = UtilidadesGn.DataSetParaXML(dadosProdutosServicos);
                    string retornoLancamentosApuracao = GerarPreLancamentosApuracao(idCliente, valorTotalNota, dadosProdutosServicosXml);

                    dadosApuracao = UtilidadesGn.XMLParaDataSet(retornoLancamentosApuracao);
                }
            }

            return dadosApuracao;
        }

        private void PreencherGridApuracao(DataSet dadosApuracao)
        {
            // The grid is always cleared first, so a null or tableless DataSet leaves it empty.
            Utilidades.LimparGrid(componDgApuracao);

            if (dadosApuracao != null && dadosApuracao.Tables.Count > 0)
            {
                TelosEntryForm componEntForm = componDgApuracao.GetExpandEntryForm().FormCompon;

                // Required-field flags are lifted so each row can be added before every field is
                // set. The finally block puts the original flags back even if filling throws.
                Hashtable camposObrigatorios = Utilidades.RemoverObrigatoriedadeCampos(componEntForm);

                try
                {
                    foreach (DataRow dr in dadosApuracao.Tables[0].Rows)
                    {
                        // Each draft row opens a new record in the expanded entry form. It is
                        // filled from the row's columns, then given the standard history text.
                        componEntForm.NewHandler(null, null);

                        Utilidades.PreencherCamposFormulario(componEntForm, dr, false, false, true);
                        Utilidades.PreencherCampoFormulario(componEntForm, "Historico", GerarHistoricoApuracao());
                    }

                    // Closes the entry form and refreshes the grid so the rows added above become
                    // visible.
                    componEntForm.CloseHandler(null, null);

                    bool possuiLinhasAlteradas = true;
                    componDgApuracao.FillHandler(true, ref possuiLinhasAlteradas);
                }
                finally
                {
                    Utilidades.RedefinirObrigatoriedadeCampos(componEntForm, camposObrigatorios);
                }
            }
        }
        #endregion

        private string GerarHistoricoApuracao()
        {
            object[] parametros = new object[] {
                    Utilidades.ObterValorCampoInteiro(componNumero),
                    Utilidades.ObterValorCampoData(componDataEmissao),
                    Utilidades.ObterValorCampoData(componDataSaida),
                    Utilidades.ObterValorCampoDecimal(componValorTotalNota)
                };

            // Formats the number with no decimals, both dates as day/month/year, and the value as
            // currency in the current culture. For example, number 1234 appears as "NF de Saída de
            // 1234 ,".
            return string.Format("NF de Saída de {0:0} , com emissão em {1:dd/MM/yyyy} saída em {2:dd/MM/yyyy} valor {3:C}", parametros);
        }

        private bool PrecisaGerarApuracao()
        {
            // Short-circuits: when the interface flag is off, the operation type is not sent to
            // the server.
            return
                interfaceApuracaoAtiva &&
                TipoNotaGeraApuracao(Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota));
        }

        private DataSet ObterDadosProdutosServicos()
        {
            #region Dados dos Produtos

            DataTable dadosProdutos = new DataTable();
            dadosProdutos.Columns.Add("IdMaterial", typeof(int));
            dadosProdutos.Columns.Add("Valor", typeof(decimal));
            dadosProdutos.Columns.Add("ValorICMS", typeof(decimal));
            dadosProdutos.Columns.Add("ValorICMSSubstituicao", typeof(decimal));
            dadosProdutos.Columns.Add("ValorIPI", typeof(decimal));
            dadosProdutos.Columns.Add("ValorPIS", typeof(decimal));
            dadosProdutos.Columns.Add("ValorCofins", typeof(decimal));
            dadosProdutos.Columns.Add("IdAlmoxarifado", typeof(int));

            TelosEntryForm frmProdutos = componDgProdutos.GetExpandEntryForm().FormCompon;

            if (frmProdutos.Objects.Count > 0)
            {
                // Walks the products entry form by moving its current record. After the loop the
                // cursor has been advanced once per object.
                frmProdutos.MoveFirstHandler(null, null);
            }

            for (int idx = 0; idx < frmProdutos.Objects.Count; idx++)
            {
                // Records in delete mode are skipped, so items being removed add nothing to the
                // draft entries.
                if (!Utilidades.ModoDelecao(frmProdutos))
                {
                    // The substitution tax is sent as 0 when the SituacaoTributariaItemB access
                    // key is "60", and otherwise taken from the form. The COFINS form field feeds
                    // the ValorCofins column.
                    dadosProdutos.Rows.Add(
                        Utilidades.ObterValorCampoInteiro(frmProdutos, "MaterialItem"),
                        Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorTotal"),
                        Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorICMS"),
                        Utilidades.ObterChaveAcessoCampoFormulario(frmProdutos, "SituacaoTributariaItemB").ToString() != "60" ? Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorSubstituicaoTributaria") : 0.00M,
                        Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorIPI"),
                        Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorPIS"),
                        Utilidades.ObterValorCampoDecimal(frmProdutos, "ValorCOFINS"),
                        Utilidades.ObterValorCampoInteiro(frmProdutos, "AlmoxarifadoMovimentacao"));
                }

                frmProdutos.MoveNextHandler(null, null);
            }

            #endregion

            #region Dados dos Serviços

            DataTable dadosServicos = new DataTable();
            dadosServicos.Columns.Add("IdServico", typeof(int));
            dadosServicos.Columns.Add("Valor", typeof(decimal));
            dadosServicos.Columns.Add("ValorICMS", typeof(decimal));
            dadosServicos.Columns.Add("ValorISS", typeof(decimal));
            dadosServicos.Columns.Add("ValorPIS", typeof(decimal));
            dadosServicos.Columns.Add("ValorCofins", typeof(decimal));
            dadosServicos.Columns.Add("IdAlmoxarifado", typeof(int));


            TelosEntryForm frmServicos = componDgServicos.GetExpandEntryForm().FormCompon;

            if (frmServicos.Objects.Count > 0)
            {
                frmServicos.MoveFirstHandler(null, null);
            }

            for (int idx = 0; idx < frmServicos.Objects.Count; idx++)
            {
                if (!Utilidades.ModoDelecao(frmServicos))
                {
                    // Services have no ISS-free ICMS substitution column, and their warehouse id
                    // is always sent as 0.
                    dadosServicos.Rows.Add(
                        Utilidades.ObterValorCampoInteiro(frmServicos, "ServicoItem"),
                        Utilidades.ObterValorCampoDecimal(frmServicos, "ValorTotal"),
                        Utilidades.ObterValorCampoDecimal(frmServicos, "ValorICMS"),
                        Utilidades.ObterValorCampoDecimal(frmServicos, "ValorISS"),
                        Utilidades.ObterValorCampoDecimal(frmServicos, "ValorPIS"),
                        Utilidades.ObterValorCampoDecimal(frmServicos, "ValorCOFINS"),
                        0);
                }

                frmServicos.MoveNextHandler(null, null);
            }
            #endregion

            // The products table comes first and the services table second, in the order the
            // server operation reads them after XML serialisation.
            DataSet dadosProdutosServicos = new DataSet();
            dadosProdutosServicos.Tables.Add(dadosProdutos);
            dadosProdutosServicos.Tables.Add(dadosServicos);

            return dadosProdutosServicos;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose, not during finalisation.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
