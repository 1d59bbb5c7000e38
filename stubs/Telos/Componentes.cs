/*
 * Stand-in for the framework's atomic components (the real library is not in this repository).
 * A component holds one value of its form's object: PKValue is the value itself (for an object
 * reference, the AutoId of the row in the entity table its ServerProvider names), EKValue the text
 * the user sees (for a reference, the row's Codigo; its Descricao goes to PFControl). Validate
 * parses what the user typed by the component's type; bad input is raised on the thread's
 * Exception and thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Context;
using Telos.Server;

namespace Telos.Client.Component
{
	public class TelosFilterDef
	{
		public enum VALUE_TYPE { OBJECT }

		public string Field;
		public string Value;

		public TelosFilterDef(string campo, string rotulo, string operador, VALUE_TYPE tipo, string valor)
		{
			Field = campo;
			Value = valor;
		}
	}

	public class TelosProviderInfo
	{
		public string Namespace;
		public string ClassName;
		public string Id;
		public string Caption;

		public TelosProviderInfo(string servidor, string montagem, string espacoNomes, string classe, string formato, string id)
			: this(servidor, montagem, espacoNomes, classe, formato, id, "") { }

		public TelosProviderInfo(string servidor, string montagem, string espacoNomes, string classe, string formato, string id, string titulo)
		{
			Namespace = espacoNomes;
			ClassName = classe;
			Id = id;
			Caption = titulo;
		}
	}

	/// <summary>What holds components: the entry form or a grid.</summary>
	public interface ITelosFormComponent
	{
		TelosThreadContext Thread { get; }
		System.Collections.Generic.List<TelosEditableComponent> Componentes { get; }
	}
}

namespace Telos.Client.Component.Utilities
{
	public enum EDITABLE_COMPON_VALUE_TYPE { KEY, DESC }
}

namespace Telos.Client.Component.Atomics
{
	using Telos.Client.Component;

	public class TelosEditableComponent
	{
		public delegate object GetDValueHandler();

		public enum DATA_ALIGN { LEFT, RIGHT }

		private ITelosFormComponent container;
		private Control ekControl;
		private Label labelControl;
		private CancelEventHandler validatingHandler;
		private EventHandler gotFocusHandler;
		private bool visible = true;
		private bool enabled = true;
		private object valor;
		private bool editando;

		public string Name { get; set; }
		public string SourceName;
		public bool Required;
		public TelosProviderInfo[] ClientProviders = new TelosProviderInfo[3];
		public TelosProviderInfo ServerProvider;
		public GetDValueHandler DValueHandler;
		public string Label;
		public DATA_ALIGN DataAlign;
		public int DataLength;
		public int PfLength;
		public int PfType;

		protected virtual Type Tipo
		{
			get { return typeof(string); }
		}

		public ITelosFormComponent Container
		{
			get { return container; }
			set { container = value; container.Componentes.Add(this); }
		}

		public TelosThreadContext Thread
		{
			get { return container == null ? null : container.Thread; }
		}

		public Label LabelControl
		{
			get { return labelControl; }
			set { labelControl = value; Visible = visible; }
		}

		public Control EKControl
		{
			get { return ekControl; }
			set { ekControl = value; Ligar(); }
		}

		public CancelEventHandler ValidatingHandler
		{
			get { return validatingHandler; }
			set { validatingHandler = value; Ligar(); }
		}

		public EventHandler GotFocusHandler
		{
			get { return gotFocusHandler; }
			set { gotFocusHandler = value; Ligar(); }
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (ekControl != null) ekControl.Visible = value;
				if (labelControl != null) labelControl.Visible = value;
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Habilitar(editando); }
		}

		public object PKValue
		{
			get { return valor; }
		}

		public string EKValue
		{
			get { return Formatar(valor); }
		}

		public string Rotulo
		{
			get { return labelControl != null ? labelControl.Text : (Label ?? Name); }
		}

		private void Ligar()
		{
			if (ekControl == null) return;
			ekControl.Validating -= validatingHandler;
			ekControl.Validating += validatingHandler;
			ekControl.GotFocus -= gotFocusHandler;
			ekControl.GotFocus += gotFocusHandler;
			Visible = visible;
		}

		/// <summary>The control takes input only while its object is being edited and the component allows it.</summary>
		public virtual void Habilitar(bool editando)
		{
			this.editando = editando;
			if (ekControl != null) ekControl.Enabled = enabled && editando;
		}

		public void GotFocus(object sender, EventArgs e)
		{
			TextBox caixa = sender as TextBox;
			if (caixa != null) caixa.SelectAll();
		}

		public void Validate(object entrada)
		{
			try
			{
				DefinirValor(Interpretar(entrada));
			}
			catch (Exception erro)
			{
				Thread.Exception.Raise("TelosCl", 5, string.Format("Valor inválido para \"{0}\": {1}. {2}", Rotulo, entrada, erro.Message));
				throw new Exception(Thread.Exception.FullDescription, erro);
			}
		}

		/// <summary>Puts a stored value (for a reference, an AutoId) into the component and its controls.</summary>
		public void DefinirValor(object novo)
		{
			valor = novo is DBNull ? null : novo;
			if (ekControl is CheckBox) ((CheckBox)ekControl).Checked = valor != null && Convert.ToBoolean(valor);
			else if (ekControl != null) ekControl.Text = EKValue;
			MostrarDescricao(Descrever(valor));
		}

		protected virtual void MostrarDescricao(string descricao) { }

		protected virtual object Interpretar(object entrada)
		{
			string texto = Convert.ToString(entrada).Trim();
			if (texto.Length == 0) return null;
			if (ServerProvider != null)
			{
				DataRow linha = TelosServer.Procurar(ServerProvider.ClassName, "Codigo", texto);
				if (linha == null) throw new Exception(string.Format("{0} não cadastrado", ServerProvider.ClassName));
				return linha["AutoId"];
			}
			if (Tipo == typeof(bool)) return entrada is bool ? entrada : bool.Parse(texto);
			if (Tipo == typeof(DateTime)) return DateTime.Parse(texto, CultureInfo.CurrentCulture);
			if (Tipo == typeof(string)) return texto;
			return Convert.ChangeType(decimal.Parse(texto, NumberStyles.Number, CultureInfo.CurrentCulture), Tipo);
		}

		/// <summary>The text of a value: a reference's Codigo, a date as day/month/year, a number by its provider.</summary>
		public string Formatar(object valor)
		{
			if (valor == null || valor is DBNull) return "";
			if (ServerProvider != null)
			{
				DataRow linha = TelosServer.Procurar(ServerProvider.ClassName, "AutoId", valor);
				return linha == null ? Convert.ToString(valor) : Convert.ToString(linha.Table.Columns.Contains("Codigo") ? linha["Codigo"] : linha["AutoId"]);
			}
			if (valor is DateTime) return ((DateTime)valor).ToString("dd/MM/yyyy");
			if (valor is decimal || valor is double)
			{
				string provedor = ClientProviders[0] == null ? "" : ClientProviders[0].ClassName;
				return Convert.ToDecimal(valor).ToString(provedor == "TelosNatural" || provedor == "TelosInteger" ? "0" : "N2");
			}
			return Convert.ToString(valor);
		}

		public string Descrever(object valor)
		{
			if (ServerProvider == null || valor == null || valor is DBNull) return "";
			DataRow linha = TelosServer.Procurar(ServerProvider.ClassName, "AutoId", valor);
			return linha == null || !linha.Table.Columns.Contains("Descricao") ? "" : Convert.ToString(linha["Descricao"]);
		}
	}

	public class TelosAutoNum : TelosEditableComponent { protected override Type Tipo { get { return typeof(int); } } }
	public class TelosNum : TelosEditableComponent { protected override Type Tipo { get { return typeof(decimal); } } }
	public class TelosDate : TelosEditableComponent { protected override Type Tipo { get { return typeof(DateTime); } } }
	public class TelosText : TelosEditableComponent { }
	public class TelosBoolean : TelosEditableComponent { protected override Type Tipo { get { return typeof(bool); } } }
	public class TelosAutoNumColumn : TelosAutoNum { }
	public class TelosTextColumn : TelosText { }
	public class TelosNumColumn : TelosNum { }
	public class TelosPercentColumn : TelosNum { }
	public class TelosUserObjectColumn : TelosEditableComponent { }
	public class TelosAppObject : TelosUserObject { }

	public class TelosUserObject : TelosEditableComponent
	{
		public Button SearchControl;
		public Label PFControl;
		public TelosProviderInfo SearchProvider;
		public TelosProviderInfo ExpandProvider;

		protected override void MostrarDescricao(string descricao)
		{
			if (PFControl != null) PFControl.Text = descricao;
		}

		public override void Habilitar(bool editando)
		{
			base.Habilitar(editando);
			if (SearchControl != null) SearchControl.Enabled = Enabled && editando;
		}
	}
}
