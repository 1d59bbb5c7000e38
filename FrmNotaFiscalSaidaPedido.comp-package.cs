/*
 * Exposes the form's entry component and its thread context as the client-side type, and sets the
 * form up for use. Prepare hands the activation data to componTelosFrm first and only then builds
 * the accounting control, which reads the settings through the prepared component. RefreshObjects
 * delegates straight to the same component.
 */
using Telos.Client.Component;
using Telos.Client.Component.Compounds.Forms;
using PelsaZa.SGE.ControleCl;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    partial class FrmNotaFiscalSaidaPedido
    {
        #region Properties

        public TelosEntryForm FormCompon
        {
            get
            {
                return this.componTelosFrm;
            }
        }

        /// <summary>
        /// Hides the base Thread with the client context type; the "as" cast yields null instead of
        /// throwing when the base context is of another type.
        /// </summary>
        public new Telos.Client.Context.TelosThreadContext Thread
        {
            get
            {
                return base.Thread as Telos.Client.Context.TelosThreadContext;
            }
        }

        /// <summary>
        /// Whether the chosen client has a SUFRAMA code, as ObterMeioPagamentoCliente published it.
        /// </summary>
        private bool Suframa
        {
            get
            {
                return Thread.CustomValue.ContainsKey("FrmNFS*Suframa");
            }
        }

        #endregion

        #region Methods

        public virtual void Prepare(TelosActivationInfo activationInfo, ITelosFormComponent container, TelosReturnedInfo returnedInfo)
        {
            this.componTelosFrm.Prepare(activationInfo, container, returnedInfo);

            ctrlContabil = new ControleContabil(componTelosFrm, cpoTabs, cpoTabContabilidade, componAlteracaoAfetaContabilidade);
        }

        public virtual void RefreshObjects()
        {
            this.componTelosFrm.RefreshObjects();
        }

        #endregion
    }
}
