/*
 * Supports an outgoing invoice screen. It builds allocation pre-entries from the product and
 * service data and loads them into the allocation grid. It also caches customer and operation-type
 * attributes in thread, session and activation custom-value dictionaries, and walks entry grids
 * row by row to collect tax ids, sum tax values and compute a calculation base. Each grid's rows
 * are read through its expanded entry form, which works as a cursor: MoveFirstHandler positions it
 * and MoveNextHandler advances it once per row, so every loop advances even on rows it skips.
 * Cached keys are removed before they are added again, so Add never meets an existing key.
 * ValidarTipoOperacao is the main sequence: it reloads the operation-type and permitted-CFOP
 * tables, clears a CFOP that no longer fits, republishes the flags and then runs the suggestion
 * methods in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Telos.Client;
using Telos.Client.Presentation.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using Telos.Collections;
using Telos.Context;

using PelsaZa.OfficeManager.ControleCl;
using PelsaZa.OfficeManager.ControleGn;

using PelsaZa.SGE;
using PelsaZa.SGE.ControleCl;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    public partial class FrmNotaFiscalSaidaPedido : FrmTelosDataEntry, IFrmTelosDataEntry, IFrmTelosData, IFrmTelos, IFrmTelosNet
    {
        #region Geração Automática de Apuração

        /// <summary>
        /// Returns null unless allocation generation applies and both the customer id and the
        /// invoice total are positive. For example, with customer 0 nothing is generated and
        /// PreencherGridApuracao only clears the grid. Otherwise the product and service data
        /// travel as XML, and the XML result is parsed back into a DataSet.
        /// </summary>
        private DataSet GerarPreLancamentosApuracao()
        {
            DataSet dsRetorno = null;

            if (PrecisaGerarApuracao())
            {
                // The product and service data is read before the customer and total checks, so it
                // is built even when those checks then skip generation.
                DataSet dadosProdutosServicos = ObterDadosProdutosServicos();

                int cliente     = Utilidades.ObterValorCampoInteiro(componClienteNota);
                decimal valorNF = Utilidades.ObterValorCampoDecimal(componValorTotalNota);

                if (cliente > 0 && valorNF > 0)
                {
                    string retornoLancamentosApuracao = GerarPreLancamentosApuracao(cliente,
                                                                                    valorNF,
                                                                                    dadosProdutosServicos.DataSetParaXML());

                    dsRetorno = retornoLancamentosApuracao.XMLParaDataSet();
                }
            }

            return dsRetorno;
        }

        /// <summary>
        /// The grid is always cleared first, so a null or table-less DataSet leaves it empty. Only
        /// the first table is loaded, one grid entry per row.
        /// </summary>
        private void PreencherGridApuracao(DataSet dadosApuracao)
        {
            Utilidades.LimparGrid(componDgApuracao);

            if ((dadosApuracao != null) && (dadosApuracao.Tables.Count > 0))
            {
                TelosEntryForm frmApuracao = componDgApuracao.GetExpandEntryForm().FormCompon;

                // Required-field checks on the allocation entry form are switched off while rows are loaded
                // programmatically. Without this, a row missing a required value would block the
                // load.
                Hashtable camposObrigatorios = Utilidades.RemoverObrigatoriedadeCampos(frmApuracao);
                try
                {
                    foreach (DataRow drLancamentoApuracao in dadosApuracao.Tables[0].Rows)
                    {
                        // Opens a fresh entry for each row so the values are not written over the
                        // previous row.
                        frmApuracao.NewHandler(null, null);

                        Utilidades.PreencherCamposFormulario(frmApuracao, drLancamentoApuracao, false, false, true);
                        // Historico is set after the bulk fill, so the generated text replaces any
                        // history value carried by the row.
                        Utilidades.PreencherCampoFormulario(frmApuracao, "Historico", this.GerarHistoricoApuracao());
                    }
                    
                    // Closing the entry form commits the entries before FillHandler refreshes the
                    // grid from them.
                    frmApuracao.CloseHandler(null, null);

                    bool possuiLinhasAlteradas = true;
                    // The flag is passed by reference starting as true; its value is not read
                    // after the call.
                    componDgApuracao.FillHandler(true, ref possuiLinhasAlteradas);
                }
                finally
                {
                    // Runs in finally so the required-field flags come back even if filling a row
                    // throws.
                    Utilidades.RedefinirObrigatoriedadeCampos(frmApuracao, camposObrigatorios);
                }
            }
        }

        /// <summary>
        /// {0:0} prints the number without decimals, the dates use day/month/year and {3:C} formats
        /// the total as currency in the current culture. For example, invoice 1520 with total 250.5
        /// gives "NF de Saída de 1520 , ..." ending in the culture's currency text for 250.50.
        /// </summary>
        private string GerarHistoricoApuracao()
        {
            return string.Format("NF de Saída de {0:0} , com emissão em {1:dd/MM/yyyy} saída em {2:dd/MM/yyyy} valor {3:C}",
                                 Utilidades.ObterValorCampoInteiro(this.componNumero),
                                 Utilidades.ObterValorCampoData(this.componDataEmissao),
                                 Utilidades.ObterValorCampoData(this.componDataSaida),
                                 Utilidades.ObterValorCampoDecimal(this.componValorTotalNota));
        }
        #endregion

        #region Métodos Utilitários

        private bool PrecisaGerarApuracao()
        {
            // Short-circuits, so the operation type is not read when the allocation interface is
            // inactive.
            return (InterfaceApuracaoAtiva() && TipoNotaGeraApuracao(Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota)));
        }

        /// <summary>
        /// Reads infCliente by position (indexes 1 through 8) after IniciarInformacoesCliente runs.
        /// Absent values are marked by the literal text "null", not by a C# null. Each cached key
        /// is cleared before it is set, so a value left from an earlier customer does not survive a
        /// customer without one.
        /// </summary>
        private void ObterMeioPagamentoCliente()
        {
            IniciarInformacoesCliente();

            //Preencher o meio de pagamento automaticamente , caso esteja em branco
            if (cpoMeioPagamentoNota.Text.Length == 0)
            {
                // The customer's payment method is applied only when the field is blank, so a
                // value the user entered is kept.
                componMeioPagamentoNota.Validate(infCliente[1]);
            }

            //Verificar se o cliente retém ISS
            if (infCliente[2] == true.ToString())
            {
                // The test compares with bool.ToString(), which is "True"; any other text,
                // including lower-case "true", yields false.
                clienteRetemISS = true;
            }
            else
            {
                clienteRetemISS = false;
            }

            //Armazenar o tipo de pessoa do cliente no custom value.
            if (Thread.CustomValue.ContainsKey("FrmNFS*PessoaTipo"))
            {
                Thread.CustomValue.Remove("FrmNFS*PessoaTipo");
            }

            Thread.CustomValue.Add("FrmNFS*PessoaTipo", infCliente[3]);

            //Caso exista alguma observação cadastrada para o cliente, inseri-la no campo de observação da nota fiscal
            if (infCliente[4] != "null")
            {
                string obsAntigas = string.Empty;

                if (cpoObservacoes.Text != string.Empty)
                {
                    obsAntigas = cpoObservacoes.Text + Environment.NewLine;
                }

                // Prevents duplicate appends on repeated calls. For example, with field "A" and
                // customer note "B" the field becomes "A", a newline and "B"; a second call finds
                // "B" inside that text and leaves it unchanged.
                if (obsAntigas.IndexOf(infCliente[4]) == -1)
                {
                    componObservacoes.Validate(obsAntigas + infCliente[4]);
                }
            }

            //Para Agente Recebedor
            if (Thread.CustomValue.ContainsKey("FrmNotaFiscalSaida*AgenteRecebedor"))
            {
                Thread.CustomValue.Remove("FrmNotaFiscalSaida*AgenteRecebedor");
            }

            if (infCliente[5] != "null")
            {
                Thread.CustomValue.Add("FrmNotaFiscalSaida*AgenteRecebedor", infCliente[5]);
            }

            if (Thread.CustomValue.ContainsKey("FrmNFS*Suframa"))
            {
                Thread.CustomValue.Remove("FrmNFS*Suframa");
            }

            if (infCliente[6] != "null")
            {
                string strSuframa = infCliente[6];

                // Suframa is cached only when the value is neither the "null" marker nor empty.
                if (strSuframa != string.Empty)
                {
                    Thread.CustomValue.Add("FrmNFS*Suframa", strSuframa);
                }
            }

            //Para Embarque UF/Local
            this.componEmbarqueLocal.Required = false;
            // Both fields are reset to optional first, so they become required only while the
            // current customer has index 7 set.
            this.componEmbarqueUF.Required    = false;

            if (infCliente[7] != "null")
            {
                this.componEmbarqueLocal.Required = true;
                this.componEmbarqueUF.Required    = true;
            }

            if (componClienteNota.Thread.CustomValue.ContainsKey("ClienteDestacaIPI"))
            {
                componClienteNota.Thread.CustomValue.Remove("ClienteDestacaIPI");
            }
            // Index 8 must hold text that Convert.ToBoolean accepts, such as "True" or "False".
            componClienteNota.Thread.CustomValue.Add("ClienteDestacaIPI", Convert.ToBoolean(infCliente[8]));

            // Runs last, after the customer flags above have been cached.
            this.SugerirNaturezaFinanceira();
        }

        /// <summary>
        /// A negative rate means no rate was found. In that case 0 is cached, the user is told to
        /// register the rate, and the method returns early. A rate of exactly 0 is not negative, so
        /// it is cached as found.
        /// </summary>
        private void ObterAliquotaCliente()
        {
            // Requires a selected customer, since the primary key is converted to an int.
            decimal aliquota = ObterICMSClienteEmpresa(Convert.ToInt32(componClienteNota.PKValue));

            if (aliquota < 0.0m)
            {
                if (Thread.CustomValue.ContainsKey("FrmNFS*AliquotaICMS"))
                {
                    Thread.CustomValue.Remove("FrmNFS*AliquotaICMS");
                }

                Thread.CustomValue.Add("FrmNFS*AliquotaICMS", 0);

                MessageBox.Show(string.Format("Não foi possível recuperar a alíquota de ICMS entre a empresa e o cliente. Você deverá cadastrá-la no sistema.{0}{0}Acesso ao cadastro de alíquotas de ICMS: [Tabelas Básicas] -> [ICMS por Estado]", Environment.NewLine));

                return;
            }

            if (Thread.CustomValue.ContainsKey("FrmNFS*AliquotaICMS"))
            {
                Thread.CustomValue.Remove("FrmNFS*AliquotaICMS");
            }

            Thread.CustomValue.Add("FrmNFS*AliquotaICMS", aliquota);
        }

        /// <summary>
        /// Returns the distinct tax ids of the tax grid, each stored as both key and value; ids 3,
        /// 5, 3 give {3, 5}. Rows in deletion mode are included.
        /// </summary>
        private TelosHashTable ColetarIdImpostosRetidos()
        {
            TelosHashTable idsImpostos = new TelosHashTable();

            if (componDgImpostos.Objects.Count > 0)
            {
                TelosEntryForm frmImpostos = componDgImpostos.GetExpandEntryForm().FormCompon;

                frmImpostos.MoveFirstHandler(null, null);
                for (int i = 0; i < componDgImpostos.Objects.Count; i++)
                {
                    int idImposto = Utilidades.ObterValorCampoInteiro(frmImpostos, "ImpostoNota");

                    if (!idsImpostos.ContainsKey(idImposto)) idsImpostos.Add(idImposto, idImposto);

                    frmImpostos.MoveNextHandler(null, null);
                }
            }

            return idsImpostos;
        }

        /// <summary>
        /// Returns the debit account of the first non-deleted pre-entry whose account is non-zero,
        /// or 0 when there are no rows or none qualify.
        /// </summary>
        private int ObterContaPreLancamentoContabil()
        {
            int idContaDebito = 0;

            if (componDgPreLancamentosContabeis.Objects.Count > 0)
            {
                TelosEntryForm frmPreLancContabil = componDgPreLancamentosContabeis.GetExpandEntryForm().FormCompon;

                frmPreLancContabil.MoveFirstHandler(null, null);
                // The scan stops at the first row with a non-zero debit account. Rows marked for
                // deletion are skipped, and the cursor is moved after each row so the loop does
                // not reread the same row.
                for (int i = 0; i < frmPreLancContabil.Objects.Count && idContaDebito == 0; i++)
                {
                    if (Utilidades.ModoDelecao(frmPreLancContabil))
                    {
                        frmPreLancContabil.MoveNextHandler(null, null);
                        continue;
                    }

                    idContaDebito = Utilidades.ObterValorCampoInteiro(frmPreLancContabil, "ContaDebito");
                    frmPreLancContabil.MoveNextHandler(null, null);
                }
            }

            return idContaDebito;
        }

        private void RemoverSugestaoNaturezaApuracao()
        {
            if (Thread.Session.CustomValue.Contains("PelsaZa.SGE.Financeiro.FiltroNatureza"))
            {
                Thread.Session.CustomValue.Remove("PelsaZa.SGE.Financeiro.FiltroNatureza");
            }
        }

        /// <summary>
        /// Replaces the session's nature filter only when a customer is set. With customer 0 any
        /// earlier filter stays in place. The account passed in is 0 when no pre-entry has a debit
        /// account.
        /// </summary>
        private void SugerirNaturezaApuracao()
        {
            int cliente = Utilidades.ObterValorCampoInteiro(componClienteNota);

            if (cliente > 0)
            {
                RemoverSugestaoNaturezaApuracao();

                Thread.Session.CustomValue.Add("PelsaZa.SGE.Financeiro.FiltroNatureza", RecuperarNaturezaParaApuracao(cliente,
                                                                                                                          ObterContaPreLancamentoContabil()));
            }
        }

        /// <summary>
        /// Método responsável por totalizar o valor dos impostos na nota fiscal.
        /// </summary>
        /// <returns></returns>
        private decimal TotalizaImpostosRetidos()
        {
            // Sums the Valor field of tax rows not in deletion mode. For example, rows 10, 5
            // (deleted) and 2.5 give 12.5. The row count comes from dgImpostos while values are
            // read through the componDgImpostos entry form.
            decimal vImposto = 0;

            int impostos = this.dgImpostos.Items.Count;
            if (impostos > 0)
            {
                TelosEntryForm frmImposto = componDgImpostos.GetExpandEntryForm().FormCompon;
                frmImposto.MoveFirstHandler(null, null);

                for (int idlinhaimposto = 0; idlinhaimposto < impostos; idlinhaimposto++)
                {
                    // Deleted rows are skipped for the sum, but the cursor still advances below so
                    // the next row is read.
                    if (!Utilidades.ModoDelecao(frmImposto))
                    {
                        vImposto += Utilidades.ObterValorCampoDecimal(frmImposto, "Valor");
                    }

                    frmImposto.MoveNextHandler(null, null);
                }
            }
            else
            {
                vImposto = 0;
            }

            return vImposto;
        }

        /// <summary>
        /// Sugere o valor da Base de Cálculo dos Impostos com base nos ítens Produto+Serviço ou somente Serviço do(s) grid(s) presente(s) na tela.
        /// </summary>
        /// <returns></returns>
        private decimal SugerirValorBaseCalculoImpostos() 
        {
            // Sums ValorTotal over every product row and then every service row; deletion mode is
            // not checked here. For example, products 100 and 50 plus a service of 30 give 180.
            // The total is cached in the activation custom values as well as returned.
            decimal vlBaseCalculo = 0.00m;

            int produtos = this.dgProdutos.Items.Count;
            if (produtos > 0)
            {
                TelosEntryForm frmProduto = componDgProdutos.GetExpandEntryForm().FormCompon;
                frmProduto.MoveFirstHandler(null, null);

                for (int idLinha = 0; idLinha < produtos; idLinha++)
                {
                    // ValorTotal is converted with Convert.ToDecimal, so each row's value must be
                    // convertible to decimal.
                    vlBaseCalculo += Convert.ToDecimal(frmProduto.GetFieldValue("ValorTotal"));
                    
                    frmProduto.MoveNextHandler(null, null);
                }
            }

            int servicos = this.dgServicos.Items.Count;
            if (servicos > 0)
            {
                TelosEntryForm frmServico = componDgServicos.GetExpandEntryForm().FormCompon;
                frmServico.MoveFirstHandler(null, null);

                for (int idLinha = 0; idLinha < servicos; idLinha++)
                {
                    vlBaseCalculo += Convert.ToDecimal(frmServico.GetFieldValue("ValorTotal"));

                    frmServico.MoveNextHandler(null, null);
                }
            }

            if (FormCompon.ActivationInfo.CustomValue.ContainsKey("FrmNotaFiscalSaida*ValorBaseCalculo"))
            {
                FormCompon.ActivationInfo.CustomValue.Remove("FrmNotaFiscalSaida*ValorBaseCalculo");
            }

            FormCompon.ActivationInfo.CustomValue.Add("FrmNotaFiscalSaida*ValorBaseCalculo", vlBaseCalculo);            

            return vlBaseCalculo;
        }

        /// <summary>
        /// Each value in cfosPossiveis is a serialized table. A match is found when any field of
        /// any entry equals the CFOP, not only its code field. A null table gives false.
        /// </summary>
        private bool ExisteCFOPDentroCFOPPossiveis(string cfop)
        {
            bool existe = false;

            if (cfosPossiveis != null)
            {
                foreach (Object chave in cfosPossiveis.Keys)
                {
                    TelosHashTable objHashCFO = cfosPossiveis[chave].ToString().Desserializar();

                    if (objHashCFO.ContainsValue(cfop))
                    {
                        existe = true;
                        break;
                    }
                }
            }

            return existe;
        }

        /// <summary>
        /// Republishes a yes/no flag from the operation-type table: "S" becomes true, and any other
        /// text, such as "N", becomes false.
        /// </summary>
        private void AdicionarChaveTipoOperacaoNotaTipoSimNao(string chave)
        {
            if (componTipoOperacaoNota.Thread.CustomValue.ContainsKey(chave))
            {
                componTipoOperacaoNota.Thread.CustomValue.Remove(chave);
            }

            if (infTipoOperacao[chave].ToString() == "S")
            {
                componTipoOperacaoNota.Thread.CustomValue.Add(chave, true);
            }
            else
            {
                componTipoOperacaoNota.Thread.CustomValue.Add(chave, false);
            }
        }
        #endregion

        #region Mapeamento da aba Contabilidade

        /// <summary>
        /// Does nothing while the operation type is blank. The accounting and allocation tabs are
        /// updated before the operation-type table is reloaded.
        /// </summary>
        private void ValidarTipoOperacao()
        {
            if (cpoTipoOperacaoNota.Text != String.Empty)
            {
                if (ControleContabil.FLAG_GERAR_EM_TEMPO_REAL) TratarInterfaceContabil();

                ctrlContabil.ControlarAbaContabilidade(ctrlContabil.InterfaceContabilAtiva, ctrlContabil.VerificarSeDocumentoContabiliza(Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota)));
                ctrlContabil.OcorreuAlteracaoQueAfetaContabilidade();

                this.ControlarAbaApuracao();

                infTipoOperacao = new TelosHashTable(10);
                string strInfTipoOperacao = this.ObterHashTableTipoOperacao(Convert.ToInt32(componTipoOperacaoNota.PKValue));
                // The lookup returns the text "Erro" on failure, which stops the sequence before
                // any flag is republished.
                if (strInfTipoOperacao == "Erro") throw new Exception("InfTipoOperacao");
                infTipoOperacao.LoadString(strInfTipoOperacao);

                // Runs after the operation-type table has been reloaded. If the check fails, an
                // error is raised and then thrown, so the CFOP list is not rebuilt.
                if (Suframa && TipoOperacaoDestacaICMS())
                {
                    Thread.Exception.Raise("OfficeManager", 6, "O cliente possui código SUFRAMA, portanto o tipo de operação não pode destacar ICMS. " +
                                                               "Selecione um tipo de operação apropriado ou verifique se o cliente informado é o correto.");

                    throw new Exception(Thread.Exception.FullDescription);
                }

                cfosPossiveis = new TelosHashTable(25);
                string strCFOsPossiveis = ObterCFOsPossiveisTipoOperacao(Convert.ToInt32(componTipoOperacaoNota.PKValue));
                if (strCFOsPossiveis == "Erro") throw new Exception("CFOs");
                cfosPossiveis.LoadString(strCFOsPossiveis);

                // A CFOP already entered is cleared when the new operation type does not permit
                // it.
                if (!cpoCfopNota.Text.Equals(""))
                {
                    if (!ExisteCFOPDentroCFOPPossiveis(componCfopNota.EKValue))
                    {
                        componCfopNota.Validate(string.Empty);
                    }
                }

                // Builds a quoted, comma-terminated list of the permitted codes. For example,
                // codes 5102 and 5405 give "'5102','5405',", trailing comma included.
                string CFOS = "";

                foreach (Object chave in cfosPossiveis.Keys)
                {
                    TelosHashTable objHashCFO = cfosPossiveis[chave].ToString().Desserializar();                    

                    CFOS += "'" + objHashCFO["Codigo"].ToString() + "',";
                }
                
                Thread.Session.CustomValue.Remove("FrmNFS*CFOS");
                Thread.Session.CustomValue.Add("FrmNFS*CFOS", CFOS);

                // Re-runs the CFOP validation with the new permitted list, passing "TipoOperacao"
                // as the sender.
                cpoCfopNota_Validating("TipoOperacao", null);

                // Warns only when the operation is a sale, no agent is chosen and at least one
                // product or service row exists. Focus moves to the agent field, but the sequence
                // continues.
                if (infTipoOperacao["CaracterizaVenda"].ToString() == "S")
                {
                    if (cpoAgenteComercialNota.Text.Length == 0)
                    {
                        if (dgProdutos.Items.Count > 0 || dgServicos.Items.Count > 0)
                        {
                            MessageBox.Show("O Tipo de Operação selecionado caracteriza venda. Favor selecionar o Agente Comercial.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cpoAgenteComercialNota.Focus();
                        }
                    }
                }

                //Verificar se tipo operação altera estoque.
                if (Thread.CustomValue.ContainsKey("FrmNFS*AlteraEstoque"))
                {
                    Thread.CustomValue.Remove("FrmNFS*AlteraEstoque");
                }

                // The raw table value is cached as stored, without conversion to bool.
                Thread.CustomValue.Add("FrmNFS*AlteraEstoque", infTipoOperacao["AlteraEstoque"]);

                //Verificar se tipo operação é de Transferência.
                if (Thread.CustomValue.ContainsKey("FrmNFS*Transferencia"))
                {
                    Thread.CustomValue.Remove("FrmNFS*Transferencia");
                }

                Thread.CustomValue.Add("FrmNFS*Transferencia", infTipoOperacao["Transferencia"]);

                //AliquotaPIS
                if (Thread.CustomValue.ContainsKey("FrmNFS*AliquotaPIS"))
                {
                    Thread.CustomValue.Remove("FrmNFS*AliquotaPIS");
                }

                Thread.CustomValue.Add("FrmNFS*AliquotaPIS", infTipoOperacao["AliquotaPIS"]);

                //AliquotaCOFINS
                if (Thread.CustomValue.ContainsKey("FrmNFS*AliquotaCOFINS"))
                {
                    Thread.CustomValue.Remove("FrmNFS*AliquotaCOFINS");
                }

                Thread.CustomValue.Add("FrmNFS*AliquotaCOFINS", infTipoOperacao["AliquotaCOFINS"]);

                //DestacaICMS
                AdicionarChaveTipoOperacaoNotaTipoSimNao("DestacaICMS");

                //DestacaIPI
                AdicionarChaveTipoOperacaoNotaTipoSimNao("DestacaIPI");

                //PercentualReducaoValorICMS
                if (componTipoOperacaoNota.Thread.CustomValue.ContainsKey("PercentualReducaoValorICMS"))
                {
                    componTipoOperacaoNota.Thread.CustomValue.Remove("PercentualReducaoValorICMS");
                }

                // The key is added back only when the new operation type defines it, so a value
                // left from a previous type does not linger.
                if (infTipoOperacao.Contains("PercentualReducaoValorICMS"))
                {
                    componTipoOperacaoNota.Thread.CustomValue.Add("PercentualReducaoValorICMS", infTipoOperacao["PercentualReducaoValorICMS"]);
                }

                // Unlike PercentualReducaoValorICMS, this key is removed only when the new type
                // defines it, so a type without it keeps the earlier value.
                if (infTipoOperacao.Contains("SimplesRemessaRetorno"))
                {
                    //Remessa de Vasilhames\SimplesRemessaRetorno
                    if (componTipoOperacaoNota.Thread.CustomValue.ContainsKey("SimplesRemessaRetorno"))
                    {
                        componTipoOperacaoNota.Thread.CustomValue.Remove("SimplesRemessaRetorno");
                    }
                    componTipoOperacaoNota.Thread.CustomValue.Add("SimplesRemessaRetorno", infTipoOperacao["SimplesRemessaRetorno"]);
                }

                if (infTipoOperacao.Contains("DiasRetornoRemessaSimples"))
                {
                    //Remessa de Vasilhames\DiasRetornoRemessaSimples
                    if (componTipoOperacaoNota.Thread.CustomValue.ContainsKey("DiasRetornoRemessaSimples"))
                    {
                        componTipoOperacaoNota.Thread.CustomValue.Remove("DiasRetornoRemessaSimples");
                    }
                    componTipoOperacaoNota.Thread.CustomValue.Add("DiasRetornoRemessaSimples", infTipoOperacao["DiasRetornoRemessaSimples"]);
                }

                //Read Substituição Tributária Processo 
                if (infTipoOperacao.Contains("NaturezaReceitaST"))
                {
                    if (componTipoOperacaoNota.Thread.CustomValue.ContainsKey("NaturezaReceitaST"))
                        componTipoOperacaoNota.Thread.CustomValue.Remove("NaturezaReceitaST");

                    componTipoOperacaoNota.Thread.CustomValue.Add("NaturezaReceitaST",
                                                                  infTipoOperacao["NaturezaReceitaST"]);
                }

                //Observação
                componTipoOperacaoNota.Thread.CustomValue["EnquadramentoLegalIPI"] = UtilidadesGn.LerString(infTipoOperacao, "EnquadramentoLegalIPI");
                // The operation type's observation is put in front of the existing text only while
                // a new invoice is being created. For example, observation "X" over "Y" gives "X",
                // a newline and "Y". Each change of type during creation puts its text in front
                // again.
                if (Utilidades.ModoCriacao(FormCompon))
                {
                    string obs = (string)infTipoOperacao["Observacao"];

                    if ((obs != null) && (obs != string.Empty))
                    {
                        componObservacoes.Validate(string.Format("{0}{1}{2}", obs, Environment.NewLine, componObservacoes.EKValue));
                    }
                }

                // The suggestion steps run only after every operation-type flag above has been
                // cached.
                ControlarHabilitacaoNotaMae();

                SugerirSerieTipoOperacao();

                SugerirFinalidadeEmissaoTipoOperacao();

                SugerirModeloTipoOperacao();

                SugerirNaturezaFinanceira();

                SugerirSituacaoFiscal();

                /* Validar o Modo como Cálculo da Base dos impostos PIS e COFINS se DESCONTO */
                ValidarCOFINS_PIS_DESCONTO(); 
            }
        }

        #endregion
    }
}
