using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

// Plays the user for the program's windows in tests: answers each modal box that opens, on
// whatever thread shows it, and reaches the windows' own handlers by name.
sealed class Ui : IDisposable
{
	// The text of every modal box answered, its title and contents joined.
	public readonly List<string> Seen = new List<string>();
	// The answer given to the boxes that open from now on.
	public DialogResult Answer = DialogResult.OK;
	// The modal windows left to the test to answer.
	public Predicate<Form> Leave = f => false;
	// When set, a file dialog that opens gets this path typed as its file name and confirmed, as
	// a user does (under Mono a file dialog closed by its DialogResult returns Cancel).
	public string FileName;
	readonly HashSet<Form> answered = new HashSet<Form>();
	readonly System.Threading.Timer timer;

	public Ui() { timer = new System.Threading.Timer(Poll, null, 100, 100); }

	public void Dispose() { timer.Dispose(); }

	void Poll(object state)
	{
		Form[] forms;
		try
		{
			forms = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
		}
		catch (Exception) { return; }
		foreach (Form form in forms)
		{
			if (form == null || !form.Modal || !form.IsHandleCreated || Leave(form)) continue;
			lock (answered) { if (!answered.Add(form)) continue; }
			Form box = form;
			box.BeginInvoke((MethodInvoker)delegate
			{
				lock (Seen) Seen.Add(Texts(box));
				Button confirm = null;
				foreach (Control c in box.Controls)
					if (c is Button && (c.Text == "Save" || c.Text == "Open")) confirm = (Button)c;
				if (FileName == null || confirm == null)
				{
					box.DialogResult = Answer;
					return;
				}
				foreach (Control c in box.Controls)
					if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = FileName;
				confirm.PerformClick();
			});
		}
	}

	static string Texts(Control c)
	{
		string s = c.Text;
		foreach (Control child in c.Controls) s += " " + Texts(child);
		return s;
	}

	// Runs the action, choosing path in the file dialog that it opens.
	public void ChooseFile(string path, Action action)
	{
		FileName = path;
		try { action(); }
		finally { FileName = null; }
	}

	// Whether a box answered so far holds the text.
	public bool Saw(string text)
	{
		lock (Seen) return Seen.Exists(s => s.Contains(text));
	}

	// Calls a window's method (a handler, most often) by name, as its control would.
	public static object Call(object target, string name, params object[] args)
	{
		try
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(target, args);
		}
		catch (TargetInvocationException e) { throw e.InnerException; }
	}

	// A window's field by name.
	public static T Field<T>(object target, string name)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) return (T)f.GetValue(target);
		}
		throw new MissingFieldException(target.GetType().Name, name);
	}

	// Runs the message loop until the condition holds or the seconds pass.
	public static bool WaitFor(Func<bool> condition, int seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition())
		{
			if (DateTime.Now > end) return false;
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
		return true;
	}
}
