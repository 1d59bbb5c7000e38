/*
 * The invoice-entry form's events and the members its code calls: the joins that run the form's own
 * methods (after the operation type or the client validates, at save, around the withheld-taxes
 * grid), the server calls behind them and the suggestions. Every handler takes the same error path:
 * a generic error 36 is raised only when none is pending, then it is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telos.Client.Context;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using Telos.Collections;
using Telos.Event;
using PelsaZa.OfficeManager.ControleCl;
using PelsaZa.OfficeManager.ControleGn;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    public partial class FrmNotaFiscalSaidaPedido
    {
        #region Eventos

        private void MostrarErro(Exception exc)
        {
            if (Thread.Exception.Number == 0)
            {
                Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
            }
            Thread.Presentation.ShowException();
        }

        /// <summary>
        /// ValidarTipoOperacao calls this with a null e once the CFOP list is narrowed; a refused
        /// value then stays as the error the component raised.
        /// </summary>
        public void cpoCfopNota_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                componCfopNota.Validate(cpoCfopNota.Text);
            }
            catch
            {
                if (e != null) e.Cancel = true;
            }
        }

        public void cpoTipoOperacaoNota_Validated(object sender, EventArgs e)
        {
            try
            {
                ValidarTipoOperacao();
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        // An emptied field has no client to read.
        public void cpoClienteNota_Validated(object sender, EventArgs e)
        {
            try
            {
                if (componClienteNota.PKValue != null)
                {
                    ObterMeioPagamentoCliente();
                    ObterAliquotaCliente();
                }
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        /// <summary>
        /// Between the pre step and the server save, the items whose CFOP differs from the invoice's
        /// are listed and the user may stop; the object then stays in edition.
        /// </summary>
        public void btnTelosSave_Click(object sender, EventArgs e)
        {
            try
            {
                TELOSOBJECT_EVENT_TYPE eventWas;
                this.componTelosFrm.SaveObjectPre(out eventWas);

                ArrayList itens = VerificarCFOpItens();
                if (itens.Count > 0 && TelosPresentation.Perguntar(string.Format("Os itens abaixo têm CFOP diferente do CFOP da nota fiscal:{0}{1}{0}{0}Deseja salvar assim mesmo?", Environment.NewLine, string.Join(Environment.NewLine, itens.ToArray()))) != DialogResult.Yes)
                {
                    return;
                }

                this.componTelosFrm.SaveObjectOnServer();
                this.componTelosFrm.SaveObjectPos(eventWas);
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        #endregion

        #region Grids

        private static void PreencherGrade(TelosGrid grade, bool refreshing, ref bool hasModifiedRows)
        {
            Color backColor;
            grade.FillPre(refreshing, out backColor);
            grade.Fill(refreshing, backColor, ref hasModifiedRows);
            grade.FillPos(refreshing);
        }

        public void dgApuracao_Fill(bool refreshing, ref bool hasModifiedRows)
        {
            try
            {
                PreencherGrade(componDgApuracao, refreshing, ref hasModifiedRows);
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        public void dgImpostos_Fill(bool refreshing, ref bool hasModifiedRows)
        {
            try
            {
                PreencherGrade(componDgImpostos, refreshing, ref hasModifiedRows);
                Utilidades.PreencherCampoFormulario(componTelosFrm, "ValorTotalImpostosRetidos", TotalizaImpostosRetidos());
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        // The tax entry form opened from here reads the suggested base and the ids already listed.
        private void PublicarDadosImpostos()
        {
            SugerirValorBaseCalculoImpostos();
            FormCompon.ActivationInfo.CustomValue["FrmNotaFiscalSaida*IdImpostosRetidos"] = ColetarIdImpostosRetidos();
        }

        public void dgImpostos_New_Click(object sender, EventArgs e)
        {
            try
            {
                PublicarDadosImpostos();
                componDgImpostos.CreateNewObjectPre();
                componDgImpostos.CreateNewObject();
                componDgImpostos.CreateNewObjectPos();
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        public void dgImpostos_Expand_Click(object sender, EventArgs e)
        {
            try
            {
                PublicarDadosImpostos();
                componDgImpostos.ExpandObjectPre();
                componDgImpostos.ExpandObject();
                componDgImpostos.ExpandObjectPos();
            }
            catch (Exception exc)
            {
                MostrarErro(exc);
            }
        }

        #endregion

        #region Chamadas ao servidor

        private bool InterfaceApuracaoAtiva()
        {
            TelosHashTable info = Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "ObterInfoInicial3072", new TelosHashTable())).Desserializar();
            return UtilidadesGn.LerBoolean(info, "InterfaceApuracaoAtiva");
        }

        public bool TipoNotaGeraApuracao(int idTipoOperacao)
        {
            return Convert.ToBoolean(Utilidades.ExecutarOperacao(componTelosFrm, "TipoNotaGeraApuracao3077", new TelosHashTable { { "idTipoOperacao", idTipoOperacao } }));
        }

        private string GerarPreLancamentosApuracao(int idCliente, decimal valorTotalNota, string dadosProdutosServicos)
        {
            TelosHashTable argumentos = new TelosHashTable { { "dadosProdutosServicos", dadosProdutosServicos }, { "idCliente", idCliente }, { "valorTotalNota", valorTotalNota } };
            return Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "GerarPreLancamentosApuracao3096", argumentos));
        }

        /// <summary>
        /// One entry per client field, by index: 0 code, 1 payment method code, 2 retains ISS
        /// ("True"/"False"), 3 person type, 4 observation, 5 receiving agent, 6 SUFRAMA code, 7
        /// shipping requirement, 8 shows IPI, 9 financial nature code; "null" where the client has none.
        /// </summary>
        private void IniciarInformacoesCliente()
        {
            TelosHashTable info = Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "ObterInformacoesCliente", new TelosHashTable { { "idCliente", Utilidades.ObterValorCampoInteiro(componClienteNota) } })).Desserializar();

            infCliente = new string[info.Count];
            foreach (DictionaryEntry campo in info)
            {
                infCliente[Convert.ToInt32(campo.Key)] = (string)campo.Value;
            }
        }

        /// <summary>
        /// The ICMS rate between the company's state and the client's; negative when none is registered.
        /// </summary>
        private decimal ObterICMSClienteEmpresa(int idCliente)
        {
            return Convert.ToDecimal(Utilidades.ExecutarOperacao(componTelosFrm, "ObterICMSClienteEmpresa", new TelosHashTable { { "idCliente", idCliente } }));
        }

        private object RecuperarNaturezaParaApuracao(int idCliente, int idContaDebito)
        {
            return Utilidades.ExecutarOperacao(componTelosFrm, "RecuperarNaturezaParaApuracao", new TelosHashTable { { "idCliente", idCliente }, { "idContaDebito", idContaDebito } });
        }

        /// <summary>
        /// The operation type, and below the CFOPs it allows, each serialized as a TelosHashTable;
        /// "Erro" when the server cannot read them.
        /// </summary>
        private string ObterHashTableTipoOperacao(int idTipoOperacao)
        {
            return Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "ObterHashTableTipoOperacao", new TelosHashTable { { "idTipoOperacao", idTipoOperacao } }));
        }

        private string ObterCFOsPossiveisTipoOperacao(int idTipoOperacao)
        {
            return Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "ObterCFOsPossiveisTipoOperacao", new TelosHashTable { { "idTipoOperacao", idTipoOperacao } }));
        }

        #endregion

        #region Apuração e Contabilidade

        /// <summary>
        /// The two tables the allocation drafts are computed from, in the order the server reads
        /// them: products (IdMaterial, Valor), then services (IdServico, Valor).
        /// </summary>
        private DataSet ObterDadosProdutosServicos()
        {
            DataSet dadosProdutosServicos = new DataSet();
            dadosProdutosServicos.Tables.Add(ObterDadosItens(componDgProdutos, "IdMaterial", "MaterialItem"));
            dadosProdutosServicos.Tables.Add(ObterDadosItens(componDgServicos, "IdServico", "ServicoItem"));

            return dadosProdutosServicos;
        }

        private DataTable ObterDadosItens(TelosGrid grade, string colunaId, string campoId)
        {
            DataTable itens = new DataTable();
            itens.Columns.Add(colunaId, typeof(int));
            itens.Columns.Add("Valor", typeof(decimal));

            TelosEntryForm frmItens = grade.GetExpandEntryForm().FormCompon;
            frmItens.MoveFirstHandler(null, null);
            for (int idx = 0; idx < frmItens.Objects.Count; idx++)
            {
                // Items being removed add nothing to the drafts.
                if (!Utilidades.ModoDelecao(frmItens))
                {
                    itens.Rows.Add(Utilidades.ObterValorCampoInteiro(frmItens, campoId), Utilidades.ObterValorCampoDecimal(frmItens, "ValorTotal"));
                }

                frmItens.MoveNextHandler(null, null);
            }

            return itens;
        }

        /// <summary>
        /// As in the allocation form, the tab is shown only while the interface is on, and locked
        /// when the operation type generates no allocation; the grid is then refilled, so no stale
        /// entries from an earlier operation type remain.
        /// </summary>
        private void ControlarAbaApuracao()
        {
            Utilidades.ControlarAba(cpoTabs, cpoTabApuracaoResultados, InterfaceApuracaoAtiva(),
                !TipoNotaGeraApuracao(Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota)));

            PreencherGridApuracao(GerarPreLancamentosApuracao());
        }

        /// <summary>
        /// Regenerates the accounting pre-entries (ContaDebito, ContaCredito, Valor) from the
        /// operation type and the total, then suggests the financial nature for the new debit account.
        /// </summary>
        private void TratarInterfaceContabil()
        {
            TelosHashTable argumentos = new TelosHashTable { { "idTipoOperacao", Utilidades.ObterValorCampoInteiro(componTipoOperacaoNota) }, { "valorTotalNota", Utilidades.ObterValorCampoDecimal(componValorTotalNota) } };
            DataSet lancamentos = Convert.ToString(Utilidades.ExecutarOperacao(componTelosFrm, "GerarPreLancamentosContabeis", argumentos)).XMLParaDataSet();

            Utilidades.LimparGrid(componDgPreLancamentosContabeis);
            TelosEntryForm frmLancamentos = componDgPreLancamentosContabeis.GetExpandEntryForm().FormCompon;
            foreach (DataRow lancamento in lancamentos.Tables[0].Rows)
            {
                frmLancamentos.NewHandler(null, null);
                Utilidades.PreencherCamposFormulario(frmLancamentos, lancamento, false, false, true);
            }
            frmLancamentos.CloseHandler(null, null);

            bool modificadas = false;
            PreencherGrade(componDgPreLancamentosContabeis, true, ref modificadas);

            SugerirNaturezaApuracao();
        }

        #endregion

        #region Tipo de operação e sugestões

        private bool TipoOperacaoDestacaICMS()
        {
            return UtilidadesGn.LerString(infTipoOperacao, "DestacaICMS") == "S";
        }

        private void ControlarHabilitacaoNotaMae()
        {
            bool devolucao = EhDevolucao();

            componNotaMae.Enabled = devolucao;
            componNotaMae.Required = devolucao;
        }

        // A value already in the field is kept; an empty field takes the suggestion.
        private static void SugerirCampo(TelosEditableComponent componente, string sugestao)
        {
            if (componente.EKValue.Length == 0)
            {
                componente.Validate(sugestao);
            }
        }

        private void SugerirSerieTipoOperacao()
        {
            SugerirCampo(componSerie, UtilidadesGn.LerString(infTipoOperacao, "SerieNota"));
        }

        private void SugerirFinalidadeEmissaoTipoOperacao()
        {
            SugerirCampo(componFinalidadeEmissao, UtilidadesGn.LerString(infTipoOperacao, "FinalidadeEmissao"));
        }

        private void SugerirModeloTipoOperacao()
        {
            SugerirCampo(componModelo, UtilidadesGn.LerString(infTipoOperacao, "Modelo"));
        }

        private void SugerirSituacaoFiscal()
        {
            SugerirCampo(componSituacaoFiscal, UtilidadesGn.LerString(infTipoOperacao, "SituacaoFiscal"));
        }

        // The client's own nature comes first, the operation type's after it; either may not be chosen yet.
        private void SugerirNaturezaFinanceira()
        {
            if (infCliente != null && infCliente[9] != "null")
            {
                SugerirCampo(componNaturezaFinanceira, infCliente[9]);
            }
            else if (infTipoOperacao != null)
            {
                SugerirCampo(componNaturezaFinanceira, UtilidadesGn.LerString(infTipoOperacao, "NaturezaFinanceira"));
            }
        }

        // Publishes how the operation type computes PIS and COFINS on a discount, like its other flags.
        private void ValidarCOFINS_PIS_DESCONTO()
        {
            Thread.CustomValue["FrmNFS*CalculoPISCOFINSDesconto"] = UtilidadesGn.LerString(infTipoOperacao, "CalculoPISCOFINSDesconto");
        }

        #endregion
    }
}
