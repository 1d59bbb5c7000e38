/*
 * Exposes the form's entry component, its thread context as the client-side type and the resource
 * manager, and sets the form up for use. Prepare hands the activation data to componTelosFrm first
 * and only then runs TratarInfoInicialApuracao and PrepararFormulario, so both work on a component
 * that is already prepared. Prepare catches nothing, so an exception from any of the three steps
 * reaches the caller. RefreshObjects delegates straight to the same component.
 */
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Component.Compounds.Lists;
using Telos.Client.Component;
using Telos.Client.Component.Views;
using Telos.Client.Component.Atomics;
using Telos.Collections;
using Telos.Context;
using Telos.Data;
using Telos.Exceptions;
using Telos.Sql;
using Telos.Telos;
using Telos.Utilities;
using Telos.Client.Context;
using Telos.Event;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
	partial class FrmEditarApuracaoNotaFiscalSaida 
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

		public System.Resources.ResourceManager Resources
		{
			get
			{
				return resources;
			}
		}

		#endregion

		#region Constructors/Destructors

		#endregion
		
		#region Methods

		/// <summary>
		/// The order matters: the two local steps run only after componTelosFrm.Prepare has
		/// returned, and PrepararFormulario runs last.
		/// </summary>
		public virtual void Prepare(TelosActivationInfo activationInfo, ITelosFormComponent container, TelosReturnedInfo returnedInfo)
		{
			this.componTelosFrm.Prepare(activationInfo, container, returnedInfo);

			TratarInfoInicialApuracao();
			
			PrepararFormulario();
		}

		public virtual void RefreshObjects()
		{
			this.componTelosFrm.RefreshObjects();
		}

		#endregion

	}
}
