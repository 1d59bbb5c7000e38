/*
 * The accounting (contabilidade) side of an invoice's entry form: whether the accounting interface
 * is on, whether an operation type's documents are posted, the accounting tab shown and locked
 * accordingly, and the invoice's flag that its accounting must be posted again.
 */
using System;
using System.Windows.Forms;
using PelsaZa.OfficeManager.ControleCl;
using PelsaZa.OfficeManager.ControleGn;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds.Forms;
using Telos.Collections;

namespace PelsaZa.SGE.ControleCl
{
	public class ControleContabil
	{
		/// <summary>The pre-entries are regenerated as the user works, not only at save.</summary>
		public const bool FLAG_GERAR_EM_TEMPO_REAL = true;

		private readonly TelosEntryForm formulario;
		private readonly TabControl abas;
		private readonly TabPage abaContabilidade;
		private readonly TelosEditableComponent alteracaoAfetaContabilidade;

		public bool InterfaceContabilAtiva { get; private set; }

		/// <summary>Reads the settings through the form, which must already be prepared.</summary>
		public ControleContabil(TelosEntryForm formulario, TabControl abas, TabPage abaContabilidade, TelosEditableComponent alteracaoAfetaContabilidade)
		{
			this.formulario = formulario;
			this.abas = abas;
			this.abaContabilidade = abaContabilidade;
			this.alteracaoAfetaContabilidade = alteracaoAfetaContabilidade;
			TelosHashTable info = Convert.ToString(Utilidades.ExecutarOperacao(formulario, "ObterInfoInicial3072", new TelosHashTable())).Desserializar();
			InterfaceContabilAtiva = UtilidadesGn.LerBoolean(info, "InterfaceContabilAtiva");
		}

		public bool VerificarSeDocumentoContabiliza(int idTipoOperacao)
		{
			return Convert.ToBoolean(Utilidades.ExecutarOperacao(formulario, "DocumentoContabiliza", new TelosHashTable { { "idTipoOperacao", idTipoOperacao } }));
		}

		/// <summary>The tab is shown only while the interface is on, and locked when the document is not posted.</summary>
		public void ControlarAbaContabilidade(bool interfaceAtiva, bool documentoContabiliza)
		{
			Utilidades.ControlarAba(abas, abaContabilidade, interfaceAtiva, !documentoContabiliza);
		}

		/// <summary>Marks the invoice, saved with it, as needing its accounting posted again.</summary>
		public void OcorreuAlteracaoQueAfetaContabilidade()
		{
			alteracaoAfetaContabilidade.Validate(true);
		}
	}
}
