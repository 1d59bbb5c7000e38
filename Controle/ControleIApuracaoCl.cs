/*
 * The allocation (apuração de resultados) rules of an invoice's entry grid: entries are refused for
 * a document issued on or before the block date, and the posted total must match the expected one.
 */
using System;
using System.Windows.Forms;
using PelsaZa.OfficeManager.ControleCl;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Context;

namespace PelsaZa.SGE.ControleCl
{
	public class ControleIApuracaoCl
	{
		public void barrarLancamento(DateTime dataBloqueio, DateTime dataDocumento, TelosThreadContext thread)
		{
			if (dataDocumento <= dataBloqueio)
			{
				thread.Exception.Raise("ControleCl", 1, string.Format("A apuração está bloqueada até {0:dd/MM/yyyy}: o documento emitido em {1:dd/MM/yyyy} não pode ter lançamentos de apuração.", dataBloqueio, dataDocumento));
				throw new Exception(thread.Exception.FullDescription);
			}
		}

		/// <summary>The sum of Valor over the grid's rows, leaving out the rows marked for deletion.</summary>
		public decimal totalLancadoGridApuracao(TelosGrid gridApuracao)
		{
			decimal total = 0;
			TelosEntryForm frmApuracao = gridApuracao.GetExpandEntryForm().FormCompon;
			frmApuracao.MoveFirstHandler(null, null);
			for (int i = 0; i < frmApuracao.Objects.Count; i++)
			{
				if (!Utilidades.ModoDelecao(frmApuracao))
				{
					total += Utilidades.ObterValorCampoDecimal(frmApuracao, "Valor");
				}
				frmApuracao.MoveNextHandler(null, null);
			}
			return total;
		}

		public void verificarTotalLancado(TelosThreadContext thread, decimal totalEsperado, decimal totalLancado)
		{
			if (totalEsperado != totalLancado)
			{
				thread.Exception.Raise("ControleCl", 2, string.Format("O total lançado na apuração ({0:N2}) difere do total esperado ({1:N2}).", totalLancado, totalEsperado));
				throw new Exception(thread.Exception.FullDescription);
			}
		}

		public void AtualizarTotais(TelosGrid gridApuracao, decimal totalEsperado, Control documento, Control pendente, Control lancado)
		{
			decimal totalLancado = totalLancadoGridApuracao(gridApuracao);
			documento.Text = string.Format("Documento: {0:N2}", totalEsperado);
			pendente.Text = string.Format("Pendente: {0:N2}", totalEsperado - totalLancado);
			lancado.Text = string.Format("Lançado: {0:N2}", totalLancado);
		}
	}
}
