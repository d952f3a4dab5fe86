using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user would: reads their parts, runs their handlers, and answers
/// the modal dialogs and message boxes they open.
/// </summary>
internal static class FormDriver
{
	public static void ClearSettings()
	{
		string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings");
		if (Directory.Exists(folder))
			Directory.Delete(folder, true);
	}

	public static T Get<T>(object owner, string field)
	{
		return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
	}

	public static object Call(object owner, string method, params object[] args)
	{
		MethodInfo info = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
			.First(m => m.Name == method && m.GetParameters().Length == args.Length);
		return info.Invoke(owner, args);
	}

	public static void Click(object owner, string menuItem)
	{
		Get<MenuItem>(owner, menuItem).PerformClick();
	}

	public static void Type(Control box, string text)
	{
		box.Text = text;
		Call(box, "OnKeyPress", new KeyPressEventArgs((char)13));
	}

	/// <summary>
	/// Taps the grid's row at the index, counted from the top of the grid.
	/// </summary>
	public static void Tap(ShoppingItemGrid grid, int index)
	{
		Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, grid.Templates[0].Height * index + 2, 0));
	}

	/// <summary>
	/// Makes a list on MainForm3 as a user does and saves it.
	/// </summary>
	public static void StoreList(string name, params string[] items)
	{
		using (MainForm3 form = new MainForm3())
		{
			form.Show();
			Type(Get<TextBox>(form, "iptName"), name);
			foreach (string item in items)
				Type(Get<TextBox>(form, "txtName"), item);
			Click(form, "menuItem_Exit");
		}
	}

	/// <summary>
	/// Runs the action; each form that opens modally meanwhile is handed to answer (or closed), and
	/// its kind and caption are returned in order, with a message box's text. A failure in answer
	/// closes that form and is thrown again once the action returns.
	/// </summary>
	public static List<string> WithDialogs(Action action, Action<Form> answer = null)
	{
		List<string> seen = new List<string>();
		Exception failure = null;
		HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (known.Contains(form) || !form.Visible || !form.Modal)
					continue;
				known.Add(form);
				FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				seen.Add(message != null ? "MessageBox:" + message.GetValue(form) : form.GetType().Name);
				try
				{
					if (answer != null && message == null)
						answer(form);
				}
				catch (Exception error)
				{
					failure = failure ?? error;
				}
				if (answer == null || message != null || failure != null)
					form.Close();
			}
		};
		timer.Start();
		try
		{
			action();
		}
		finally
		{
			timer.Dispose();
		}
		if (failure != null)
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		return seen;
	}
}
