using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Every session runs the one program with its one store: the tests run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>
	/// Runs the program as its start does (main window, then the form of the ledger) on a UI
	/// thread of its own, with a fresh store, and lets a test act on it as a user would.
	/// </summary>
	public sealed class AppSession : IDisposable
	{
		private readonly Thread mThread;
		private Exception mError;
		private DialogResult mAnswer = DialogResult.No;

		public TVMainForm Main { get; private set; }
		public TVInvoiceOrCreditNoteTransactionForm Form => Main.Document;

		/// <summary>The texts of the message boxes answered so far.</summary>
		public readonly System.Collections.Generic.List<string> Questions = new System.Collections.Generic.List<string>();

		public AppSession(params string[] args)
		{
			Stubs.Store.Reset();
			ManualResetEvent ready = new ManualResetEvent(false);
			mThread = new Thread(() =>
			{
				try
				{
					Main = new TVMainForm(args);
					Main.Shown += (s, e) => ready.Set();
					Application.ThreadException += (s, e) => mError = e.Exception;
					Application.Run(Main);
				}
				catch (Exception e)
				{
					mError = e;
					ready.Set();
				}
			});
			mThread.SetApartmentState(ApartmentState.STA);
			mThread.IsBackground = true;
			mThread.Start();
			if (!ready.WaitOne(60000) || mError != null)
				throw new InvalidOperationException("The program did not start", mError);
			Run(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) => AnswerDialogs();
				timer.Start();
			});
			Idle();
		}

		/// <summary>How the next message boxes are answered (No unless a test says otherwise).</summary>
		public void AnswerWith(DialogResult answer)
		{
			mAnswer = answer;
		}

		private void AnswerDialogs()
		{
			foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != Main && !(f is TVInvoiceOrCreditNoteTransactionForm)).ToList())
			{
				// Mono's message box draws its text itself and keeps it in a field.
				System.Reflection.FieldInfo text = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				Questions.Add(text != null ? (string)text.GetValue(dialog) : string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
				dialog.DialogResult = mAnswer;
			}
		}

		public void Run(Action action)
		{
			Main.Invoke(action);
			if (mError != null)
				throw new InvalidOperationException("The program failed", mError);
		}

		public T Get<T>(Func<T> func)
		{
			T result = (T)Main.Invoke(func);
			if (mError != null)
				throw new InvalidOperationException("The program failed", mError);
			return result;
		}

		/// <summary>Lets the program handle what it has queued (BeginInvoke, timers of list fetches).</summary>
		public void Idle(int milliseconds = 300)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Run(() => Application.DoEvents());
				Thread.Sleep(20);
			}
		}

		/// <summary>Types text into a field as a user does (replacing its content), then leaves it (clicking into next, if given).</summary>
		public void Type(Control field, string text, Control next = null)
		{
			Run(() =>
			{
				TextBoxBase box = field as TextBoxBase ?? Find<TextBoxBase>(field);
				if (next != null)
					box.Focus();
				box.SelectAll();
				box.SelectedText = text;
				if (next != null)
					next.Focus();
				else
					Leave(field);
			});
		}

		/// <summary>A key pressed where the focus is, on the form or in target (key down, then the character if it has one).</summary>
		public void Press(Keys key, char? character = null, Control target = null)
		{
			Run(() =>
			{
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(target ?? Form, new object[] { new KeyEventArgs(key) });
				if (character != null)
					typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(target ?? Form, new object[] { new KeyPressEventArgs(character.Value) });
			});
			Idle();
		}

		/// <summary>Leaves a field as a user does by moving the focus on.</summary>
		public static void Leave(Control field)
		{
			typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field, new object[] { EventArgs.Empty });
		}

		public static T Find<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? Find<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Runs one of the main window's actions, as its toolbar button does.</summary>
		public void Execute(string actionName)
		{
			Run(() => VarCom10.NetHelpers.FindActionByName(Main, actionName).DoExecute());
			Idle();
		}

		public bool IsEnabled(string actionName)
		{
			return Get(() => VarCom10.NetHelpers.FindActionByName(Main, actionName).Enabled);
		}

		public void Dispose()
		{
			try
			{
				AnswerWith(DialogResult.No);
				Main.BeginInvoke(new Action(() => Main.Close()));
				mThread.Join(10000);
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
