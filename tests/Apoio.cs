/*
 * Sets up each test: reloads the server data, lets the test change it, then sends the presentation
 * hooks to static fields the test sets or reads, and opens the form through Lancador. The hooks
 * cover messages, yes/no questions, choice lists and edit dialogs. Reflection helpers reach the
 * form's private controls and handlers, and imitate typing and row selection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Telos;
using Telos.Client.Context;
using Telos.Server;

namespace Testes
{
	/// <summary>Opens a form as the launcher does, on fresh data, and records what the stand-in shows.</summary>
	public static class Apoio
	{
		/// <summary>
		/// Every text shown or asked is appended here. Abrir clears it for each new form.
		/// </summary>
		public static List<string> Mensagens = new List<string>();
		/// <summary>
		/// Each edit dialog takes the next queued answer. With the queue empty it gets null.
		/// </summary>
		public static Queue<IList<string>> Entradas = new Queue<IList<string>>();
		public static DialogResult Resposta = DialogResult.Yes;
		/// <summary>
		/// The index every choice dialog returns. Abrir does not reset it, so a value set by one
		/// test stays until another sets it.
		/// </summary>
		public static int Escolha = -1;

		public static Form Abrir(string classe, string filtro, Action<System.Data.DataSet> ajustarDados = null)
		{
			TelosServer.Carregar();
			if (ajustarDados != null) ajustarDados(TelosServer.Banco);
			Mensagens.Clear();
			Entradas.Clear();
			Resposta = DialogResult.Yes;
			TelosPresentation.Mostrar = Mensagens.Add;
			TelosPresentation.Perguntar = texto => { Mensagens.Add(texto); return Resposta; };
			TelosPresentation.Escolher = (titulo, tabela) => Escolha;
			TelosPresentation.Editar = (titulo, campos, valores) => Entradas.Count > 0 ? Entradas.Dequeue() : null;
			return Lancador.Abrir(classe, filtro);
		}

		public static T Campo<T>(object objeto, string nome)
		{
			return (T)objeto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
		}

		public static object Chamar(object objeto, string metodo, params object[] argumentos)
		{
			// The method is matched by the runtime types of the arguments. A null argument
			// therefore throws, and the types must equal the declared parameter types.
			return objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll(argumentos, a => a.GetType()), null).Invoke(objeto, argumentos);
		}

		public static void Digitar(object form, string controle, string texto)
		{
			Campo<Control>(form, controle).Text = texto;
			// Calls the handler named after the control plus _Validating directly, with the form
			// as sender, rather than raising the control's event.
			Chamar(form, controle + "_Validating", form, new System.ComponentModel.CancelEventArgs());
		}

		public static string Texto(object form, string controle)
		{
			return Campo<Control>(form, controle).Text;
		}

		public static void Selecionar(object form, string lista, int linha)
		{
			ListView grade = Campo<ListView>(form, lista);
			// Reading Handle makes the native list exist before its selection is changed.
			IntPtr janela = grade.Handle;
			grade.SelectedItems.Clear();
			grade.Items[linha].Selected = true;
		}
	}
}
