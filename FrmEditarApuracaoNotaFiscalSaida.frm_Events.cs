/*
 * Routes the screen's field and toolbar events to the form's components. Each field hands focus to
 * its compon* partner, and on Validating passes the control's Text, or Checked state for the
 * checkbox, to that partner's Validate. Any exception from Validate becomes a cancelled
 * validation. Toolbar actions call componTelosFrm in Pre, main, Pos order inside one try block, so
 * a step that throws skips the steps after it. Every failure takes the same path: a generic error
 * is registered on the thread context only if none is set, and then it is shown. Saving runs
 * CrivoApuracao between the pre step and the server save.
 */
using System;
using System.Threading;
using System.Resources;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telos.Exceptions;
using Telos.Telos;
using Telos.Event;
using Telos.Client.Context;
using Telos.Collections;
using Telos.Context;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds.Lists;
using Telos.Client.Component;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Views;
using Telos.Data;
using Telos.Sql;
using Telos.Utilities;
using Telos.ResourceManager;
using Telos.Client.Presentation.Forms;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
	public partial class FrmEditarApuracaoNotaFiscalSaida : FrmTelosDataEntry, IFrmTelosNet, IFrmTelosDataEntry
	{		
		#region Events

		/// <summary>
		/// Focus handling belongs to componSerie; every *_GotFocus handler below forwards to its
		/// own component in the same way.
		/// </summary>
		public void cpoSerie_GotFocus(object sender, EventArgs e)
		{
			componSerie.GotFocus(sender,  e);
		}

		public void cpoSerie_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// The raw control text goes to the component, which decides whether it is
				// acceptable by throwing or not.
				componSerie.Validate(cpoSerie.Text);
			}
			catch
			{
				// Any exception from Validate is caught without being inspected; under Windows
				// Forms rules, setting Cancel keeps focus in cpoSerie and Validated is not raised.
				// The same holds for each *_Validating handler below.
				e.Cancel = true;
				return;
			}
		}

		public void cpoNumero_GotFocus(object sender, EventArgs e)
		{
			componNumero.GotFocus(sender,  e);
		}

		public void cpoNumero_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componNumero.Validate(cpoNumero.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoDataEmissao_GotFocus(object sender, EventArgs e)
		{
			componDataEmissao.GotFocus(sender,  e);
		}

		public void cpoDataEmissao_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componDataEmissao.Validate(cpoDataEmissao.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoDataSaida_GotFocus(object sender, EventArgs e)
		{
			componDataSaida.GotFocus(sender,  e);
		}

		public void cpoDataSaida_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componDataSaida.Validate(cpoDataSaida.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Returns the text "true", not a bool; the other *_GetDValue methods below likewise return
		/// the text "0" rather than a number.
		/// </summary>
		private object cpoAlteracaoAfetaContasReceber_GetDValue()
		{
			return "true";
		}

		public void cpoAlteracaoAfetaContasReceber_GotFocus(object sender, EventArgs e)
		{
			componAlteracaoAfetaContasReceber.GotFocus(sender,  e);
		}

		public void cpoAlteracaoAfetaContasReceber_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// The only field validated by its Checked state instead of its Text.
				componAlteracaoAfetaContasReceber.Validate(cpoAlteracaoAfetaContasReceber.Checked);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoChaveAcessoNFe_GotFocus(object sender, EventArgs e)
		{
			componChaveAcessoNFe.GotFocus(sender,  e);
		}

		public void cpoChaveAcessoNFe_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componChaveAcessoNFe.Validate(cpoChaveAcessoNFe.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		
		}

		public void cpoClienteNota_GotFocus(object sender, EventArgs e)
		{
			componClienteNota.GotFocus(sender,  e);
		}

		public void cpoClienteNota_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componClienteNota.Validate(cpoClienteNota.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoTipoOperacaoNota_GotFocus(object sender, EventArgs e)
		{
			componTipoOperacaoNota.GotFocus(sender,  e);
		}

		public void cpoTipoOperacaoNota_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componTipoOperacaoNota.Validate(cpoTipoOperacaoNota.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoBaseCalculoICMS_GotFocus(object sender, EventArgs e)
		{
			componBaseCalculoICMS.GotFocus(sender,  e);
		}

		public void cpoBaseCalculoICMS_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componBaseCalculoICMS.Validate(cpoBaseCalculoICMS.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalIPI_GetDValue()
		{
			return "0";
		}

		public void cpoValorTotalIPI_GotFocus(object sender, EventArgs e)
		{
			componValorTotalIPI.GotFocus(sender,  e);
		}

		public void cpoValorTotalIPI_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalIPI.Validate(cpoValorTotalIPI.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalICMS_GetDValue()
		{
			return "0";
		}

		public void cpoValorTotalICMS_GotFocus(object sender, EventArgs e)
		{
			componValorTotalICMS.GotFocus(sender,  e);
		}

		public void cpoValorTotalICMS_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalICMS.Validate(cpoValorTotalICMS.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalPIS_GetDValue()
		{
			return "0";
		}

		public void cpoValorTotalPIS_GotFocus(object sender, EventArgs e)
		{
			componValorTotalPIS.GotFocus(sender,  e);
		}

		public void cpoValorTotalPIS_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalPIS.Validate(cpoValorTotalPIS.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalCOFINS_GetDValue()
		{
			return "0";
		}

		public void cpoValorTotalCOFINS_GotFocus(object sender, EventArgs e)
		{
			componValorTotalCOFINS.GotFocus(sender,  e);
		}

		public void cpoValorTotalCOFINS_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalCOFINS.Validate(cpoValorTotalCOFINS.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalISS_GetDValue()
		{
			return "0";
		}

		public void cpoValorTotalISS_GotFocus(object sender, EventArgs e)
		{
			componValorTotalISS.GotFocus(sender,  e);
		}

		public void cpoValorTotalISS_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalISS.Validate(cpoValorTotalISS.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		public void cpoValorTotalNota_GotFocus(object sender, EventArgs e)
		{
			componValorTotalNota.GotFocus(sender,  e);
		}

		public void cpoValorTotalNota_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				componValorTotalNota.Validate(cpoValorTotalNota.Text);
			}
			catch
			{
				e.Cancel = true;
				return;
			}
		}

		private object cpoValorTotalProdutos_GetDValue()
		{
			return "0";
		}

		private object cpoValorTotalServicos_GetDValue()
		{
			return "0";
		}

		#region Buttons

		public void btnAlterarDataSaida_Click(object sender, EventArgs e)
		{
    }

    public void btnChaveAcessoNotaFiscal_Click(object sender, EventArgs e)
    {
    }

		public void btnClienteNota_Click(object sender, EventArgs e)
		{
    }

    public void btnDocsReceberNFS_Click(object sender, EventArgs e)
    {
    }

    public void btnFichaEmergencia_Click(object sender, EventArgs e)
    {
    }

    public void btnGerarArquivoEletronicoNFS_Click(object sender, EventArgs e)
    {
    }

    public void btnGerarPLAR_Click(object sender, EventArgs e)
    {
      try
      {
        GerarPreLancamentosApuracaoSeNaoGerouAinda();
      }
      catch (Exception exc)
      {
        // A generic code 36 under "TelosCl" is raised only when the thread context has no error
        // number yet, so an error already registered by the called code keeps its own number and
        // text.
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message);
        // WasShowed is cleared before ShowException only in this handler; the others leave it as
        // the thread context has it.
        Thread.Exception.WasShowed = false;
        Thread.Presentation.ShowException();
      }
    }

    public void btnImpressaoTicket_Click(object sender, EventArgs e)
    {
    }

    public void btnImprimeNFS_Click(object sender, EventArgs e)
    {
    }

    public void btnImprimirDocumentoDevolucao_Click(object sender, EventArgs e)
    {
    }

    public void btnManifestoTransporteResiduoPerigoso_Click(object sender, EventArgs e)
    {
    }

    public void btnPreVisualizaNFS_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosAdSearch_Click(object sender, EventArgs e)
    {
      try
      {
        // Anything but OBJ_RECOVERED as the current event starts an advanced filter; with objects
        // recovered, the same button calls AdRecoverObjects instead.
        if (componTelosFrm.Objects.CurrentEvent != TELOSOBJECT_EVENT_TYPE.OBJ_RECOVERED)
        {
          this.componTelosFrm.AdPrepareFiltering();
        }
        else
        {
          this.componTelosFrm.AdRecoverObjects();
        }
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosClose_Click(object sender, EventArgs e)
    {
      try
      {
        DialogResult res;
        bool isInEdit;
        // ClosePre yields the dialog result and whether an edit is pending; both go unchanged to
        // Close, and ClosePos runs only if Close returns normally.
        this.componTelosFrm.ClosePre(out res, out isInEdit);
        this.componTelosFrm.Close(res, isInEdit);
        this.componTelosFrm.ClosePos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }

    }

    public void btnTelosDelete_Click(object sender, EventArgs e)
    {
      try
      {
        // If DeleteObjectPre throws, neither the delete nor its post step runs.
        this.componTelosFrm.DeleteObjectPre();
        this.componTelosFrm.DeleteObject();
        this.componTelosFrm.DeleteObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosEdit_Click(object sender, EventArgs e)
    {
      try
      {
        this.componTelosFrm.EditObjectPre();
        this.componTelosFrm.EditObject();
        this.componTelosFrm.EditObjectPos();

        // Runs only after all three edit steps have returned; a failure in any of them skips it.
        PrepararFormulario();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosFirst_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosHelp_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosLast_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosNew_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Same three-step order as the other actions; a throw from the pre step prevents creation.
        this.componTelosFrm.CreateNewObjectPre();
        this.componTelosFrm.CreateNewObject();
        this.componTelosFrm.CreateNewObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosNext_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosPrevious_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosSave_Click(object sender, System.EventArgs e)
    {
      try
      {
        TELOSOBJECT_EVENT_TYPE eventWas;
        // eventWas captures the object event as SaveObjectPre finds it and is handed to
        // SaveObjectPos after the save.
        this.componTelosFrm.SaveObjectPre(out eventWas);
        // Sits between the pre step and SaveObjectOnServer, so an exception from CrivoApuracao
        // stops the server save and is shown through the common error path.
        CrivoApuracao();
        this.componTelosFrm.SaveObjectOnServer();
        // Runs only when the server save returned without an exception.
        this.componTelosFrm.SaveObjectPos(eventWas);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosSearch_Click(object sender, EventArgs e)
    {
      try
      {
        // A single call, with no pre or post step around it.
        this.componTelosFrm.SearchObject();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTelosState_Click(object sender, EventArgs e)
    {
    }

    public void btnTelosUndo_Click(object sender, EventArgs e)
    {
      try
      {
        TELOSOBJECT_EVENT_TYPE eventWas;
        // UndoObjectEvent takes eventWas by ref and may change it; the post step receives the
        // value as UndoObjectEvent left it.
        this.componTelosFrm.UndoObjectEventPre(out eventWas);
        this.componTelosFrm.UndoObjectEvent(ref eventWas);
        this.componTelosFrm.UndoObjectEventPos(eventWas);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void btnTipoOperacaoNota_Click(object sender, EventArgs e)
    {
    }

    public void btnVerInfoCancelamento_Click(object sender, EventArgs e)
    {
    }

		#endregion
		#endregion

	}
}
