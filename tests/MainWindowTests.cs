/*
 * Tests MainWindow through its controls. Three tests write a temporary folder, tick it in the
 * tree, set the checkbox, press the button and compare the sorted list. Find looks controls up
 * with Single, so the window must hold exactly one of each.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Windows.Forms;
using Xunit;
namespace MBOXConverterWizard
{
	public class MainWindowTests
	{
		// Makes a temporary folder with the given files (name, content, name, content, ...).
		static string Folder(params string[] files)
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			// Steps over name/content pairs, so an odd count throws at files[i + 1].
			for (int i = 0; i < files.Length; i += 2)
			{
				File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1]);
			}
			return folder;
		}

		// Expands the window's tree down to the folder, ticks it, sets the mode box, presses the button and reads the list.
		static string[] Find(string folder, bool anyMbox)
		{
			using (MainWindow window = new MainWindow())
			{
				window.Show();
				TreeNodeCollection nodes = window.Controls.OfType<TreeView>().Single().Nodes;
				TreeNode node = null;
				// A path like C:\Temp\x splits into "C:", "Temp" and "x", which match root nodes
				// named from drives with the separator trimmed.
				foreach (string part in folder.Split(Path.DirectorySeparatorChar))
				{
					node = nodes.Cast<TreeNode>().First(n => n.Text == part);
					node.Expand();
					nodes = node.Nodes;
				}
				node.Checked = true;
				window.Controls.OfType<CheckBox>().Single().Checked = anyMbox;
				window.Controls.OfType<Button>().Single().PerformClick();
				// The folder is gone before the list is read, so results come only from the click.
				Directory.Delete(folder, true);
				// Ordinal order puts uppercase first, so "B.IN" precedes "a.mbx".
				return window.Controls.OfType<ListBox>().Single().Items.Cast<string>().OrderBy(f => f, System.StringComparer.Ordinal).ToArray();
			}
		}

		[Fact]
		public void FindsMailboxesByName()
		{
			string folder = Folder("a.mbx", "x", "B.IN", "x", "c.txt", "From a");
			Assert.Equal(new[] { Path.Combine(folder, "B.IN"), Path.Combine(folder, "a.mbx") }, Find(folder, false));
		}

		[Fact]
		public void FindsMailboxesByContent()
		{
			// Only "mail" starts with a From line; a.mbx and the empty c.txt do not.
			string folder = Folder("mail", "From a@b Mon Dec 14 2026\nSubject: hi\n", "a.mbx", "not a mailbox", "c.txt", "");
			Assert.Equal(new[] { Path.Combine(folder, "mail") }, Find(folder, true));
		}

		[Fact]
		public void TrialLooksAtNoMoreThan25FilesOfAFolder()
		{
			// Writes 26 files, 0.mbx to 25.mbx, yet expects 25 results.
			string folder = Folder(Enumerable.Range(0, 26).SelectMany(i => new[] { i + ".mbx", "x" }).ToArray());
			Assert.Equal(25, Find(folder, false).Length);
		}

		[Fact]
		public void BypassCertificateErrorAcceptsUntrustedCertificates()
		{
			MainWindow.BypassCertificateError();
			Assert.True(ServicePointManager.ServerCertificateValidationCallback(null, null, null, SslPolicyErrors.RemoteCertificateChainErrors));
		}
	}
}
