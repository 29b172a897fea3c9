using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("Tests.LastOrderer", "Tests")]

namespace Tests
{
	/// <summary>
	/// Reaches the private parts of the forms and controls, and answers the modal dialogs a call
	/// opens the way a user would.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object target, string field)
		{
			return (T)FindField(target.GetType(), field).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			FindField(target.GetType(), field).SetValue(target, value);
		}

		static FieldInfo FindField(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any);
				if (field != null)
					return field;
			}
			throw new MissingFieldException(name);
		}

		public static object Call(object target, string method, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethods(Any).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				if (info != null)
				{
					try
					{
						return info.Invoke(target, args);
					}
					catch (TargetInvocationException e)
					{
						throw e.InnerException;
					}
				}
			}
			throw new MissingMethodException(method);
		}

		/// <summary>
		/// Runs the action and answers each modal dialog it opens with the next answer: a
		/// DialogResult for a message box, a file path typed into a file dialog. Returns the
		/// captions of the dialogs seen; a dialog with no answer left is cancelled.
		/// </summary>
		public static List<string> Answering(Action action, params object[] answers)
		{
			List<string> captions = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Dictionary<Form, DateTime> shown = new Dictionary<Form, DateTime>();
			Queue<object> queue = new Queue<object>(answers);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Modal || !form.Visible || seen.Contains(form))
						continue;
					// Mono's file dialog makes thumbnails of the pictures it lists on another
					// thread, and closing it while that runs can deadlock: they are stopped, and
					// the dialog is given time to let the thread go first.
					FileDialog owner = Get<object>(form, "owner") as FileDialog;
					object thumbnails = owner == null ? null : Get<object>(Get<object>(owner, "mwfFileView"), "thumbCreator");
					if (thumbnails != null)
						Set(thumbnails, "stopped", true);
					if (!shown.ContainsKey(form))
						shown[form] = DateTime.Now;
					if (DateTime.Now - shown[form] < TimeSpan.FromMilliseconds(300))
						continue;
					seen.Add(form);
					captions.Add(form.Text);
					object answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
					if (answer is string)
					{
						// Posted, so the dialogs that the click opens in turn are answered too.
						Get<ComboBox>(owner, "fileNameComboBox").Text = (string)answer;
						form.BeginInvoke((Action)(() => Get<Button>(owner, "openSaveButton").PerformClick()));
					}
					else
					{
						form.DialogResult = (DialogResult)answer;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return captions;
		}

		/// <summary>
		/// The pixels of an image as 32bpp ARGB bytes.
		/// </summary>
		public static byte[] Pixels(Image image)
		{
			using (Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(copy))
					g.DrawImage(image, 0, 0, image.Width, image.Height);
				BitmapData data = copy.LockBits(new Rectangle(Point.Empty, copy.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				byte[] bytes = new byte[data.Stride * data.Height];
				Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
				copy.UnlockBits(data);
				return bytes;
			}
		}

		/// <summary>
		/// What a control paints, as a bitmap of its size.
		/// </summary>
		public static Bitmap Paint(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}
	}

	/// <summary>
	/// Runs a class's tests in name order, with Quit_EndsTheProgram after all others.
	/// </summary>
	public class LastOrderer : ITestCaseOrderer
	{
		public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
		{
			return testCases.OrderBy(t => t.TestMethod.Method.Name == "Quit_EndsTheProgram").ThenBy(t => t.DisplayName);
		}
	}
}
