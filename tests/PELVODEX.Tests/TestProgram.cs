using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in static fields (Hajime.List, the localized dictionaries), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELVODEX.Tests
{
	/// <summary>
	/// Starts the program once for the whole test run through its own start path (Program.Main), on a UI
	/// thread of its own, with its ini under a temporary XDG_CONFIG_HOME and a data folder holding two
	/// records written by Hajime's writer and one damaged file. Main localizes the definition
	/// dictionaries, which can be done only once per process, so every test shares this running program.
	/// </summary>
	internal static class TestProgram
	{
		internal static readonly string Root = Path.Combine(Path.GetTempPath(), "PELVODEX.Tests." + Guid.NewGuid().ToString("N"));
		internal static readonly string DataFolder = Path.Combine(Root, "data");
		internal static MainWindow Window;
		/// <summary>The grid's inspection numbers and judgments right after the start, and the message shown then.</summary>
		internal static List<string[]> StartRows;
		internal static string StartMessage;
		private static readonly object startLock = new object();

		internal static MainWindow Start()
		{
			lock (startLock)
			{
				if (Window != null)
				{
					return Window;
				}
				Directory.CreateDirectory(DataFolder);
				string iniDir = Path.Combine(Root, "config", "Brivivio", "WELBELIX-1000");
				Directory.CreateDirectory(iniDir);
				File.WriteAllText(Path.Combine(iniDir, "Brivivio.ini"), "[HajimeData]\nDataHJM=" + DataFolder + "\n");
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));

				Hajime.List = new List<Hajime.Data>();
				Hajime.HJM = new Hajime();
				Hajime.FolderPath = DataFolder;
				TestData.Import(TestData.WriteDat(Root, "12-0001", 30));
				TestData.Import(TestData.WriteDat(Root, "12-0002", 20));
				File.WriteAllBytes(Path.Combine(DataFolder, "99-9999_20240101.hjm"), new byte[] { 1, 2, 3 });

				Task<string> message = AnswerNextDialog(DialogResult.OK);
				Exception error = null;
				var ui = new Thread(() =>
				{
					try
					{
						typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
					}
					catch (Exception e)
					{
						error = e;
					}
				});
				ui.SetApartmentState(ApartmentState.STA);
				ui.IsBackground = true;
				ui.Start();
				while (!message.IsCompleted && ui.IsAlive)
				{
					Thread.Sleep(100);
				}
				Assert.Null(error);
				StartMessage = message.Result;
				Window = Application.OpenForms.OfType<MainWindow>().First();
				StartRows = Invoke(() => Window.Get_DataGridView().Rows.Cast<DataGridViewRow>()
					.Select(r => new[] { (string)r.Cells["InsNum"].Value, (string)r.Cells["Judgment"].Value }).ToList());
				return Window;
			}
		}

		internal static T Invoke<T>(Func<T> func)
		{
			return (T)Window.Invoke(func);
		}

		internal static void Invoke(Action action)
		{
			Window.Invoke(action);
		}

		/// <summary>
		/// Waits for the next modal dialog (a message box or a CheckDialog), closes it with result and
		/// gives its text; null when none opens within the time.
		/// </summary>
		internal static Task<string> AnswerNextDialog(DialogResult result, int seconds = 60)
		{
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			return Task.Run(() =>
			{
				for (int i = 0; i < seconds * 20; i++)
				{
					Thread.Sleep(50);
					Form dialog;
					try
					{
						dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f)
							&& (f is CheckDialog || f.GetType().FullName.EndsWith("MessageBoxForm")));
					}
					catch (InvalidOperationException)
					{
						continue;
					}
					if (dialog != null)
					{
						string text = (string)(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog)
							?? string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
						dialog.Invoke(new Action(() => dialog.DialogResult = result));
						return text;
					}
				}
				return null;
			});
		}
	}
}
